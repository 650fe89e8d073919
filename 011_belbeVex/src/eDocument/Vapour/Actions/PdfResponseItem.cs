/*
 * Produces the PDF for the current document. It posts a JSON payload to the API client and copies
 * the returned content into a stream. The payload carries the context's FieldsXml and, for each
 * visible Map field with a value, that field's vault attachment as base64 under "map_" plus the
 * field id. Load must run first, because CopyToStreamAsync reads the stored context. GetData wraps
 * the copy in a blocking call into a memory buffer.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Common.Logging;
using Newtonsoft.Json.Linq;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Controls;
using IField = eDocument.Core.Model.IField;

namespace eDocument.Vapour.Actions
{
    [ResponseItem(FileName = "PdfResponse", FileExtension = "pdf", MimeType = "application/pdf")]
    public class PdfResponseItem : Core.Actions.PdfResponseItem
    {
        private static readonly ILog Log = LogManager.GetLogger<PdfResponseItem>();

        private ActionContext _context;
        private readonly IVapourApiClient _vapourApiClient;
        private readonly IVaultClient _vaultClient;

        public PdfResponseItem(IVapourApiClient vapourApiClient, IVaultClient vaultClient)
        {
            _vapourApiClient = vapourApiClient;
            _vaultClient = vaultClient;
        }

        public override Result Load(IActionContext context)
        {
            _context = context as ActionContext;
            return Result.Ok;
        }

        public override byte[] GetData(IActionContext context)
        {
            using (Util.CreateSynchronizationContext())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    CopyToStreamAsync(memoryStream).GetAwaiter().GetResult();

                    return memoryStream.ToArray();
                }
            }
        }

        public override async Task CopyToStreamAsync(Stream destinationStream)
        {
            // Collects the document's fields whose control type is Map, keeping only those whose
            // visibility evaluates true against the core model.
            IField[] mapFields = FieldSearcher.GetFieldsOfType(
                _context.Document,
                _context.CoreModel,
                typeof(Map),
                (field, model, container) => field.EvaluateVisible(model, container, true, true));

            JObject items = new JObject();
            items["FieldsXml"] = _context.FieldsXml;

            if (mapFields != null)
            {
                foreach (IField map in mapFields)
                {
                    // Fields with a blank value are skipped, so no download is tried for them.
                    if (string.IsNullOrWhiteSpace(map.Value))
                    {
                        continue;
                    }

                    // A failed download is logged and its key left out, and the PDF is still
                    // requested without that map.
                    try
                    {
                        MemoryStream mapStream = new MemoryStream();
                        await _vaultClient.DownloadAttachment(mapStream, _context, map.FieldIdentificator.Id);
                        // Example: a field with id 42 adds the key "map_42" holding the downloaded
                        // bytes as base64.
                        items["map_" + map.FieldIdentificator.Id] = System.Convert.ToBase64String(mapStream.ToArray());
                    }
                    catch (System.Exception e)
                    {
                        Log.Error($"Failed to get map-attachment for mapField '{map.FieldIdentificator}', value == '{map.Value}'", e);
                    }
                }
            }

            var response = await _vapourApiClient.GetPdf(_context, items).ConfigureAwait(false);
            // The response is checked before any bytes are copied into destinationStream.
            Util.VerifyResponseOk(response);
            await response.Content.CopyToAsync(destinationStream).ConfigureAwait(false);
        }
    }
}
