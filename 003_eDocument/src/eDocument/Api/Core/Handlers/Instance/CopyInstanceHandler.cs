/*
 * Copies an existing instance, identified by its reference number, into a new instance owned by
 * the same hashed respondent, and saves it. The steps run in order: resolve the consumer, ask
 * CoreService to copy, load the returned model XML, fetch the template of the copied model's
 * version, then persist through SaveInstanceHandler's request builder. Any failed step throws
 * ApiException: 403 when the copy is refused, 400 for the other steps. The work is synchronous and
 * wrapped in a completed Task.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Instance
{
    public class CopyInstanceHandler : IApiService
    {
        private readonly CoreService _service;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly IDbFactory _dbFactory;

        public CopyInstanceHandler(CoreService service, GetTemplateHandler getTemplateHandler, IDbFactory dbFactory)
        {
            _service = service;
            _getTemplateHandler = getTemplateHandler;
            _dbFactory = dbFactory;
        }

        public Task<Result<JObject>> CopyInstance(string customerUsername, string id, ApiUser apiUser)
        {
            GetConsumerContextRequest getConsumerContextRequest =
                ServiceUtil.CreateRequest<GetConsumerContextRequest>(customerUsername);
            GetConsumerContextResponse consumerResponse = _service.GetConsumerContext(getConsumerContextRequest);
            if (!consumerResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(consumerResponse));

            // The hashed id, not the plain user id, becomes the owner of the copy and the submit
            // user of the saved model.
            string hashedRespondentId = apiUser.IdHashed;

            var request = ServiceUtil.CreateRequest<Server.Model.Requests.CopyInstanceRequest>(customerUsername);
            request.CopyReferenceNumber = id;
            request.SubmitUser = new global::eDocument.Server.Model.SubmitUser()
            {
                Username = hashedRespondentId,
            };
            request.SubscriberConsumerId = consumerResponse.ConsumerContext.Consumer.Id;
            // The new instance id is generated here, so each call creates a distinct instance even
            // for the same source.
            request.NewInstanceId = Guid.NewGuid();
            request.AuthorizeFor = Server.Model.Requests.CopyInstanceRequest.Authorization.SameUser;
            request.CopyToSameVersion = false;

            var response = _service.CopyInstance(request);

            // A refused copy, for example under the same-user authorization, is reported as 403
            // rather than 400.
            if (!response.IsSuccess)
                throw new ApiException(HttpStatusCode.Forbidden, JsonStatusResponse.FromResponse(response));

            var model = new CoreModel();
            model.LoadXml(response.ModelXml, true);

            model.SubmituserUsername = hashedRespondentId;

            // The template version comes from the copied model, not from the source request.
            GetEDocumentTemplateResponse templateResponse = _getTemplateHandler.GetTemplate(model.eDocumentTemplateVersionID.ToString(), customerUsername, id, false, false);
            if (!templateResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));
            var saveInstanceRequest = SaveInstanceHandler.CreatePersistRequest<SavevlaRenInstanceRequest>(templateResponse.Form, model, customerUsername, _dbFactory);

            var saveInstanceResponse = _service.SaveInstance(saveInstanceRequest);
            if (!saveInstanceResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(saveInstanceResponse));

            // Falls back to the model's reference number when the save response returns no updated
            // one.
            JProperty refId = new JProperty("refId", saveInstanceResponse.UpdatedReferenceNumber ?? model.ReferenceNumber);

            return Task.FromResult(new Result<JObject>(new JObject(refId)));
        }
    }
}
