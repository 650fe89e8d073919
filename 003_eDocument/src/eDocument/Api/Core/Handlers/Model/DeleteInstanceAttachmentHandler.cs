/*
 * Deletes one stored attachment of a document instance. The instance id is read from the
 * "modelMeta" form field of the current HTTP request, using the key fetched once from the key
 * store. An empty id is rejected with 400; otherwise the repository deletes the file and the
 * method returns {"isSuccess": true} as an already completed task.
 */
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

namespace eDocument.Api.Core.Handlers.Model
{
    internal class DeleteInstanceAttachmentHandler : IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(DeleteInstanceAttachmentHandler));
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly IAttachmentRepository _attachmentRepository;

        public DeleteInstanceAttachmentHandler(ICoreModelKeyStore coreModelKeyStore, IAttachmentRepository attachmentRepository)
        {
            _attachmentRepository = attachmentRepository;
            _privateKey = coreModelKeyStore.GetKey();
        }

        public Task<Result<JObject>> DeleteAttachment(string attachmentId, string customerId)
        {
            Log.Debug($"Received request to delete attachment '{attachmentId}'");

            var modelMetaJson = HttpContext.Current.Request.Form["modelMeta"];

            // An empty priroRo is enough here because only the instance id is read from the model.
            var model = CoreModel.JsonDeserialize(modelMetaJson, new priroRo(), _privateKey);
            var instanceId = model.eDocumentInstanceID;

            // Guid.Empty means the model carried no instance id, so there is no instance to delete
            // from.
            if (model.eDocumentInstanceID == global::System.Guid.Empty)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.Error("InstanceId er null."));

            _attachmentRepository.DeleteFile(instanceId, attachmentId);
            var json = new JObject(new JProperty("isSuccess", true));
            return Task.FromResult(new Result<JObject>(json));
        }
    }
}
