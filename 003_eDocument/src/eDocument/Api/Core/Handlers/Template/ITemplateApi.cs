/*
 * Declares asynchronous template operations for a customer: fetching template JSON, publishing a
 * form, listing active templates, and producing a template as PDF bytes or as DSL text.
 */
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using static eDocument.Api.Core.Handlers.Template.GetActiveTemplatesForCustomerHandler;

namespace eDocument.Api.Core.Handlers.Template
{
    public interface ITemplateApi
    {
        /// <summary>
        /// Every parameter after formId is optional. Preview defaults to false, and property layer,
        /// refId and culture default to null.
        /// </summary>
        Task<Result<JObject>> GetTemplateJson(string customerUsername, string formId, bool isPreview = false, string propertylayer = null, string refId = null, string culture = null);
        Task<Result<JObject>> PublishTemplate(string customerUsername, string formId, string formName, string categoryName, eDocument.DOM.priroRo form);
        Task<GetActiveTemplatesForCustomerHandler.Result> GetActiveTemplates(string customerUsername, string culture);
        Task<AttachmentResult<byte[]>> GetTemplatePdf(string customerUsername, string formId, string culture);
        /// <summary>
        /// The request URI is passed alongside the form id.
        /// </summary>
        Task<Result<string>> GetTemplateDsl(string customerUsername, string formId, Uri requestUri);
    }
}
