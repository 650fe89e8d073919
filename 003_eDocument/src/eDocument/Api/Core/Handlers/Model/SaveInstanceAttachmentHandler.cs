/*
 * Saves an uploaded attachment for a document instance. It first works out the instance id,
 * encryption mode and encryption key, then calls the caller-supplied save delegate with whether to
 * encrypt, the instance id and the key. When modelMetaJson is given, these values come from that
 * model; otherwise they are read from the "X-priroro-api-meta2" header of the current request.
 * Success is decided by the file system: the path returned by the delegate must exist, otherwise
 * the method logs and throws an ApiException with status 500.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using System.IO.Abstractions;
using JsonValue = eDocument.Core.Model.JsonValue;

namespace eDocument.Api.Core.Handlers.Model
{
    internal class SaveInstanceAttachmentHandler : IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SaveInstanceAttachmentHandler));
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly IFileSystem _fileSystem;

        public SaveInstanceAttachmentHandler(ICoreModelKeyStore coreModelKeyStore, IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
            _privateKey = coreModelKeyStore.GetKey();
        }

        public async Task<Result> SaveAttachment(string attachmentId, Func<bool, Guid, string, Task<string>> save, string modelMetaJson)
        {
            Log.Debug($"Received request to save attachment '{attachmentId}'");

            // A blank or whitespace-only id is rejected before any model or header is read.
            if (string.IsNullOrWhiteSpace(attachmentId))
                throw new ArgumentException("attachmentId must be specified");

            //---------------------------------------
            // Start find Instance data
            //---------------------------------------

            var instanceId = Guid.Empty;
            // -1 marks the mode as not yet read, and encryptionKey stays null unless a key is
            // read.
            var encryptionMode = -1;
            string encryptionKey = null;

            /* Only In Preview mode. Model will be in modelMeta OR header */
            if (!string.IsNullOrWhiteSpace(modelMetaJson))
            {
                // Only the instance id and the encryption settings are taken from this model, so
                // an empty priroRo serves as the form.
                var model = CoreModel.JsonDeserialize(modelMetaJson, new priroRo(), _privateKey);
                if (model.eDocumentInstanceID == Guid.Empty)
                    throw new ArgumentException("instanceId must be specified");
                instanceId = model.eDocumentInstanceID;
                encryptionKey = model.EncryptionKey;
                encryptionMode = (int) model.EncryptionMode;
            }
            else /* Live Instance. Model in header */
            {
                var meta2 = HttpContext.Current.Request.Headers["X-priroro-api-meta2"];
                if (string.IsNullOrWhiteSpace(meta2))
                {
                    throw new ArgumentException(
                        "'X-priroro-api-meta' OR 'X-priroro-api-meta2' header must be specified");
                }

                // The header value must be JSON, since JObject.Parse throws on anything else. The
                // instance id is read through ReadSalt and the encryption mode through Read, and
                // the same reader is reused below for the key.
                var meta2Json = JObject.Parse(meta2);
                var reader = new JsonValue(meta2Json, _privateKey)
                    .ReadSalt(
                        "instanceId",
                        value => { instanceId = new Guid(value); })
                    .Read("encryptionMode", JsonValue.AccessLevel.ReadAccess, true,
                        value => { encryptionMode = Convert.ToInt32(value); });

                if (encryptionMode != (int) Encrypt.Nothing)
                {
                    // When encryption is on, a missing encryptionKey property raises an error
                    // instead of passing a null key to the delegate.
                    if (meta2Json["encryptionKey"] == null)
                        throw new Exception("Encryption enabled, but no encryptionKey found in model.");

                    reader.Read(
                        "encryptionKey",
                        JsonValue.AccessLevel.ReadAccess, true,
                        value => { encryptionKey = value; });
                }
            }

            //---------------------------------------
            // End find instance data
            //---------------------------------------


            if(instanceId == Guid.Empty)
            {
                // Both paths end here, so any request that arrives without an instance id is
                // rejected before the delegate runs.
                throw new ArgumentException("Unable to determine instanceId.");
            }

            // Only the Attachments and All modes encrypt the saved file. Any other mode value saves
            // it unencrypted.
            bool encryptAttachments =
                encryptionMode == (int) Encrypt.Attachments ||
                encryptionMode == (int) Encrypt.All;

            // The delegate does the actual writing and returns the path it wrote to, which is then
            // checked for existence.
            var filePath = await save(encryptAttachments, instanceId, encryptionKey);

            if (_fileSystem.File.Exists(filePath))
            {
                Log.DebugFormat($"{instanceId}_{attachmentId}: DONE Request.Content.ReadAsMultipartAsync");

                Log.Warn($"{instanceId}_{attachmentId}: Attachment saved OK at '{filePath}'");
                return new Result {IsSuccess = true};
            }

            Log.Error($"{instanceId}_{attachmentId}: Attachment file does NOT exist at '{filePath}'");
            throw new ApiException(HttpStatusCode.InternalServerError, $"File not saved: '{filePath}'");
        }
    }
}
