/*
 * Deletes one of the user's instances through the core service, looking the instance up first so
 * its submitted state decides whether the core model is removed as well. Control runs from the
 * lookup to the delete request to a JSON object holding only isSuccess, and a failure in either
 * service call ends in a 400 ApiException.
 */
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using eDocument.Api.Common;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Threading.Tasks;


namespace eDocument.Api.Core.Handlers.Instance
{
    public class DeleteInstanceHandler : IApiService
    {
        private readonly Server.CoreService _service;

        public DeleteInstanceHandler(Server.CoreService service)
        {
            _service = service;
        }
        public Task<Result<JObject>> Delete(string customerId, ApiUser apiUser, string id)
        {
            string username = apiUser.IdHashed;

            var instanceRequest = _service.CreateRequest<GetInstanceRequest>(customerId);
            instanceRequest.ReferenceNumber = id;
            var instanceResponse = _service.GetInstance(instanceRequest);
            // A failed lookup throws before any delete is sent, so an unknown reference number
            // never reaches DeleteInstance.
            if (!instanceResponse.IsSuccess)
            {
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(instanceResponse));
            }

            var isSubmitted = instanceResponse.Instance.IsSubmitted;

            var request = ServiceUtil.CreateRequest<DeleteInstanceRequest>(customerId);

            request.ReferenceNumber = id;
            request.SubmitUser = new global::eDocument.Server.Model.SubmitUser { Username = username };
            request.SkipAuthorization = false;
            // DeleteCoreModel is the inverse of IsSubmitted: a saved, unsubmitted instance gets
            // true and loses its model, while a submitted one keeps its model.
            request.DeleteCoreModel = !isSubmitted;
            var response = _service.DeleteInstance(request);

            if (!response.IsSuccess)
            {
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(response));
            }

            dynamic jsonResult = new JObject();
            jsonResult.isSuccess = true;

            return Task.FromResult(new Result<JObject>(jsonResult));
        }
    }
}
