/*
 * Maps the form-instance routes onto the helpers inherited from InstancesBaseController and
 * returns the HttpResponseMessage of each helper's result. New and resume routes carry a customer
 * username, and save, submit and prefills carry a customer id. The attribute filters run before
 * each body: token authentication on every action, template context on all but prefills, instance
 * context on resume, and a submit-token check on submit. Only Prefills does its own work. It
 * converts the id to a username and loads the template named inside the posted model. Within that
 * template's endpoint scope it then deserializes the model, runs its prefills and serializes it
 * back.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.DOM;
using eDocument.Server.BLL;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// A form's instance over HTTP: new, resume, save, submit and the prefill run, each handed on to the
    /// helper of InstancesBaseController. New and resume name the customer by username, save, submit and the
    /// prefills by id or username (as the filters read them).
    /// </summary>
    public class InstancesController : InstancesBaseController
    {
        [HttpGet]
        [Route("{customerUsername}/instances/new/{formId}")]
        [TokenAuthenticationFilter]
        [TemplateContextFilter]
        public async Task<HttpResponseMessage> NewGet(string customerUsername, string formId, bool isPreview = false, bool logIn = false, string viewerUrl = null, NewMode? newMode = null)
        {
            // GET passes null as the new data, so NewHelper starts without posted values; NewPost
            // differs only in handing over the request body.
            return (await NewHelper(null, customerUsername, formId, isPreview, logIn, viewerUrl, newMode)).HttpResponseMessage;
        }

        [HttpPost]
        [Route("{customerUsername}/instances/new/{formId}")]
        [TokenAuthenticationFilter]
        [TemplateContextFilter]
        public async Task<HttpResponseMessage> NewPost(string customerUsername, string formId, [FromBody] JObject newData, bool isPreview = false, bool logIn = false, string viewerUrl = null, NewMode? newMode = null)
        {
            return (await NewHelper(newData, customerUsername, formId, isPreview, logIn, viewerUrl, newMode)).HttpResponseMessage;
        }

        [HttpGet]
        [Route("{customerUsername}/instances/resume/{id}")]
        [TokenAuthenticationFilter]
        [TemplateContextFilter]
        [InstanceContextFilter]
        public async Task<HttpResponseMessage> ResumeGet(string customerUsername, string id, bool getLock = false, int? sessionDurationMinutes = null)
        {
            // Resume gets the request, the user taken from the principal and the service, key and
            // debug flag held by the base controller; getLock and sessionDurationMinutes are
            // passed through unchanged.
            return (await ResumeHelper(customerUsername, id, Request, GetApiUserFromRequestContextPrincipal(), _service, _privateKey, _debug,
                sessionDurationMinutes: sessionDurationMinutes, getLock: getLock)).HttpResponseMessage;
        }

        [HttpPost]
        [Route("{customerUsername}/instances/resume/{id}")]
        [TokenAuthenticationFilter]
        [TemplateContextFilter]
        [InstanceContextFilter]
        public async Task<HttpResponseMessage> ResumePost(string customerUsername, string id, [FromBody] JObject resumeData, bool getLock = false, int? sessionDurationMinutes = null)
        {
            // Same call as ResumeGet, plus the posted body as resumeData.
            return (await ResumeHelper(customerUsername, id, Request, GetApiUserFromRequestContextPrincipal(), _service, _privateKey, _debug,
                resumeData: resumeData, sessionDurationMinutes: sessionDurationMinutes, getLock: getLock)).HttpResponseMessage;
        }

        [HttpPost]
        [Route("{customerId}/instances/save")]
        [TokenAuthenticationFilter]
        [TemplateContextFilter]
        public HttpResponseMessage Save(string customerId, [FromBody] JObject json)
        {
            // Save is synchronous, so the helper's response is returned directly.
            return SaveHelper(json, customerId, GetApiUserFromRequestContextPrincipal(), Request, _service, _privateKey);
        }

        [HttpPost]
        [Route("{customerId}/instances/submit")]
        [TokenAuthenticationFilter]
        [TemplateContextFilter]
        [SubmitTokenFilter]
        public Task<HttpResponseMessage> Submit(string customerId, [FromBody] JObject json, bool logIn = false, string viewerUrl = null, string paymentId = null, string signJobToken = null)
        {
            // The task from SubmitHelper is returned as is, without await; the optional query
            // values logIn, viewerUrl, paymentId and signJobToken are passed on.
            return SubmitHelper(json, customerId, logIn, viewerUrl, paymentId, signJobToken);
        }

        [HttpPost]
        [Route("{customerId}/instances/prefills")]
        [TokenAuthenticationFilter]
        public async Task<HttpResponseMessage> Prefills(string customerId, [FromBody] JObject json, ExecutionMode executionMode = ExecutionMode.Resume)
        {
            // The route value is turned into a username here because the template lookup and the
            // prefill run below are given this converted value.
            customerId = GetUsernameFromId(customerId);
            priroRo form;
            // Template version id and reference id are read from the posted JSON model;
            // GetTemplate fills form through its out parameter.
            var templateResponse = TemplatesController.GetTemplate(_service, GetTemplateVersionIdFromJsonModel(json), customerId, out form, GetRefIdFromJsonModel(json));
            // A failed lookup ends the request with 400 and the lookup's status as JSON, so form
            // is never used then.
            if (!templateResponse.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));

            // The scope stays open until the reply is built, so deserializing, running prefills
            // and serializing all use the template's endpoint.
            using (ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                var model = CoreModel.JsonDeserialize(json, form, _privateKey);
                // executionMode is Resume unless the query string gives another value.
                await ExecutePrefills(form, model, customerId, GetApiUserFromRequestContextPrincipal(), _service, executionMode);
                // The model goes back in the same JSON shape it was posted in, now carrying the
                // prefill results, serialized with the same key and debug flag.
                return Request.CreateResponse(HttpStatusCode.OK, model.JsonSerialize(form, _privateKey, _debug, false));
            }
        }
    }
}
