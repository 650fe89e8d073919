using System;
using System.Web.Http;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Api.Core.Handlers.Template;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// The template lookups the instance controllers, filters and the model hub share: a template (with its
    /// form) by version id or form id, its required security level, and an instance's meta data by
    /// reference number or external reference.
    /// </summary>
    public class TemplatesController : ApiController
    {
        /// <summary>
        /// The form is null when the lookup fails; the response tells why.
        /// </summary>
        public static GetEDocumentTemplateResponse GetTemplate(CoreService service, string id, string customerUsername, out priroRo form, string refId, bool ignoreSubscriptionValidation = false, bool loadResources = false)
        {
            var response = new eDocument.Api.Core.Handlers.Template.GetTemplateHandler(service, new DefaultDbFactory()).GetTemplate(id, customerUsername, refId, ignoreSubscriptionValidation, loadResources);
            form = response.IsSuccess ? response.Form : null;
            return response;
        }

        public static GetRequiredSecurityLevelResponse GetRequiredSecurityLevel(CoreService service, string formId, string customerUsername, string culture = null)
        {
            var request = service.CreateRequest<GetRequiredSecurityLevelRequest>(customerUsername);
            request.TemplateFormId = formId;
            request.SubscriberUsername = customerUsername;
            if (!string.IsNullOrWhiteSpace(culture))
                request.UiCultureString = culture;
            return service.GetRequiredSecurityLevel(request);
        }

        /// <summary>
        /// A GUID is an external reference; anything else a reference number, less a trailing "-start".
        /// </summary>
        public static GetInstanceMetaResponse GetInstanceMeta(CoreService service, string refId, string customerUsername)
        {
            var request = service.CreateRequest<GetInstanceMetaRequest>(customerUsername);
            if (Guid.TryParse(refId, out _))
                request.ExternalReferenceID = refId;
            else
                request.ReferenceNumber = refId.EndsWith("-start") ? refId.Substring(0, refId.Length - "-start".Length) : refId;
            return service.GetInstanceMeta(request);
        }
    }
}
