/*
 * Publishes a form as a new template. It serializes the form to binary and wraps it with the form
 * ID, name, category caption and a freshly generated template ID. The request is sent to the
 * server-side PublishTemplateHandler through ServiceUtil.GenericService2. A failed response
 * becomes a BadRequest ApiException; on success the template ID is returned inside a result
 * object.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Fluent;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Template
{
    class PublishTemplateHandler : IApiService
    {
        private readonly ServiceUtil _serviceUtil;

        public PublishTemplateHandler(ServiceUtil serviceUtil)
        {
            _serviceUtil = serviceUtil;
        }

        public Task<Result<JObject>> PublishTemplate(string customerUsername, string formId, string formName,
            string categoryName, priroRo form)
        {
            // A new GUID is generated on each call, so publishing the same form twice sends two
            // different TemplateId values.
            var req = new PublishTemplateRequest()
            {
                // This is not clean nor safe where implementation of authentication changes. 
                Credentials = new Credentials { Username = customerUsername },
                Document = form.BinarySerialize(),
                FormID = formId,
                Name = formName,
                Category = new eDocumentTemplateCategory() { Caption =  categoryName },
                TemplateId = Guid.NewGuid()
            };

            var response = _serviceUtil.GenericService2<PublishTemplateRequest, PublishTemplateResponse,
                Server.BLL.AbstractionLayer.PublishTemplateHandler>(req);

            // On success, the response's TemplateId is nested as result.templateId, matching the
            // sample shape shown below.
            if (!response.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(response));

            /*
                {
                  "result": {
                    "templateId": "0c2e8bef-c082-423e-9fcc-16c8013de2ca"
                  }
                }
            */

            return Task.FromResult(new Result<JObject>(new JObject(new JProperty("result", new JObject(new JProperty("templateId", response.TemplateId))))));
        }
    }
}
