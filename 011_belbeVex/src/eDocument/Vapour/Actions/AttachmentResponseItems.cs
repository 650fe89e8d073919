/*
 * Response item that only lists attachments. GetAttachmentList asks the API client for the
 * metadata of the context's attachments. CopyToStreamAsync, and so the inherited GetData, throws
 * NotSupportedException.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using eDocument.Core.Actions;

namespace eDocument.Vapour.Actions
{
    public class AttachmentResponseItems : ResponseItem
    {
        private readonly IVapourApiClient _vapourApiClient;

        public AttachmentResponseItems(IVapourApiClient vapourApiClient)
        {
            _vapourApiClient = vapourApiClient;
        }

        public override Task CopyToStreamAsync(Stream destinationStream)
        {
            throw new System.NotSupportedException();
        }

        public async Task<IEnumerable<AttachmentMeta>> GetAttachmentList(ActionContext context)
        {
            return await _vapourApiClient.GetAttachmentList(context).ConfigureAwait(false);
        }
    }
}
