/*
 * Vapour form of the JSON response item. Load stores the context, and CopyToStreamAsync has the
 * API client write the JSON into the given stream. GetData runs that async copy to completion into
 * a memory buffer and returns its bytes.
 */
using System.IO;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Core.Actions;

namespace eDocument.Vapour.Actions
{
    [ResponseItem(FileName = "JsonResponse", FileExtension = "json", MimeType = "text/json")]
    public class JsonResponseItem : Core.Actions.JsonResponseItem
    {
        private ActionContext _context;
        private readonly IVapourApiClient _vapourApiClient;

        public JsonResponseItem(IVapourApiClient vapourApiClient)
        {
            _vapourApiClient = vapourApiClient;
        }

        public override Result Load(IActionContext context)
        {
            // The `as` cast leaves _context null for any context that is not an ActionContext, and
            // that null is then passed to the API client.
            _context = context as ActionContext;
            return Result.Ok;
        }

        public override byte[] GetData(IActionContext context)
        {
            // The blocking wait runs inside the synchronization context from Util, which is
            // disposed afterwards. GetAwaiter().GetResult() rethrows the original exception rather
            // than an AggregateException.
            using (Util.CreateSynchronizationContext())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    CopyToStreamAsync(memoryStream).GetAwaiter().GetResult();
                    return memoryStream.ToArray();
                }
            }
        }

        public override Task CopyToStreamAsync(Stream destinationStream)
        {
            return _vapourApiClient.GetJson(destinationStream, _context);
        }
    }
}
