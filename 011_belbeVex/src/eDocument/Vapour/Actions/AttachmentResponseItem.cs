/*
 * Response item for a single attachment. Meta supplies its name, extension and id, and
 * CopyToStreamAsync streams the file from the vault client into the caller's stream, using the
 * Context set by Load.
 */
using System.IO;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Core.Actions;

namespace eDocument.Vapour.Actions
{
    public class AttachmentResponseItem : ResponseItem, IAttachmentResponseItem
    {
        private readonly IVaultClient _vaultClient;

        public AttachmentMeta Meta { get; set; }
        /// <summary>
        /// Meta must be set before FileName or FileExtension is read.
        /// </summary>
        public string FileName => Meta.Name;

        public string FileExtension => Meta.Extension;

        public AttachmentResponseItem(IVaultClient vaultClient)
        {
            _vaultClient = vaultClient;
        }

        public override async Task CopyToStreamAsync(Stream destinationStream)
        {
            await _vaultClient.DownloadAttachment(destinationStream, Context, Meta.Id).ConfigureAwait(false);
        }
    }
}
