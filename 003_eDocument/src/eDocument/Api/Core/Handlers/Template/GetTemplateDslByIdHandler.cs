/*
 * Returns a template's form as text produced by FormBuilderGenerator, given a template version ID
 * or short form ID. It loads the template with subscription validation off and resources on. It
 * then gives the generator a URL built from the incoming request.
 */
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Fluent;
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using eDocument.Core;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using Microsoft.IdentityModel.Tokens;

namespace eDocument.Api.Core.Handlers.Template
{
    public class GetTemplateDslByIdHandler : IApiService
    {

        private readonly GetTemplateHandler _getTemplateHandler;

        public GetTemplateDslByIdHandler(GetTemplateHandler getTemplateHandler)
        {
            _getTemplateHandler = getTemplateHandler;
        }

        public Task<Result<string>> GetTemplateDslById(string customerId, string id, Uri requestUri)
        {
            var response = _getTemplateHandler.GetTemplate(id, customerId, null, false, true);
            if (!response.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(response));

            var g = new FormBuilderGenerator();
            var url = requestUri.Scheme + "://" + requestUri.Host + requestUri.AbsolutePath;
            var result = g.Get(response.Form, url);
            return Task.FromResult(new Result<string>(result));
        }
    }
}
