/*
 * Works out which form a request targets and tells the client, through response headers, what it
 * needs before it may continue. The form's short name and the customer username are found per
 * action: route values for new forms, an instance lookup for resume, and a query parameter or the
 * JSON body for save and submit. A GUID short name that matches a stored preview, or a customer
 * allowed anonymous access, ends early with a header saying no prompt is needed. Otherwise the
 * service is asked for the form's required security level and identity providers, which go back as
 * headers. No principal or error result is set on the context; failures surface as exceptions.
 */
using Common.Logging;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace eDocument.Api.Controllers
{
    public class TemplateContextFilterAttribute : Attribute, IAuthenticationFilter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(TemplateContextFilterAttribute).FullName);
        /// <summary>
        /// Getter-only and never assigned, so this always reports false.
        /// </summary>
        public bool AllowMultiple { get; }

        /// <summary>
        /// Created once per attribute instance and passed to every TemplatesController lookup
        /// below.
        /// </summary>
        private readonly CoreService _service;

        public TemplateContextFilterAttribute()
        {
            _service = new CoreService();
        }

        public async Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            // Stays "0" and is still sent as a header when the service gives no level.
            string requiredSecurityLevel = "0";
            string shortname = "";

            string customerUsername = "";

            var actionName = context.ActionContext.ActionDescriptor.ActionName;
            // Used only in the security level lookup.
            var culture = HttpContext.Current.Request.Params["culture"];

            // New. Interesting here is that its the RouteParam "FormId" which holds the ShortName.
            if (actionName == "NewGet" || actionName == "NewPost")
            {
                shortname = (string)context.ActionContext.RequestContext.RouteData.Values["formId"];

                // Echoes the resolved short name back to the client.
                HttpContext.Current.Response.Headers.Add("X-priroro-ShortName", shortname);

                customerUsername = (string)context.ActionContext.RequestContext.RouteData.Values["customerUsername"];
            }
            // Resume
            else if (actionName == "ResumeGet" || actionName == "ResumePost" ||
                     actionName == "GetModel")
            {
                customerUsername = (string)context.ActionContext.RequestContext.RouteData.Values["customerUsername"];
                var refId = (string)context.ActionContext.RequestContext.RouteData.Values["id"];

                // Echoes the instance reference back to the client.
                HttpContext.Current.Response.Headers.Add("X-priroro-RefId", refId);

                // Here we resolve the ShortName from the Instance.
                var instanceMetaResponse = TemplatesController.GetInstanceMeta(_service, refId, customerUsername);

                shortname = instanceMetaResponse.Instance.FormId;
            }
            else if (actionName == "Save" || actionName == "Submit")
            {
                // Hent querystring øverst for shortname fra query param, fordi dette finnesikke i post:
                shortname = HttpContext.Current.Request.Params["meta[shortname][v]"];

                // Add check for jsonBody if shortname is not set, neeeded for forms where no eDocuments are connected, because renderer set query param to null if null
                if (string.IsNullOrWhiteSpace(shortname))
                {
                    // The body is read only when the query parameter gave nothing; JObject.Parse
                    // throws on a body that is not valid JSON.
                    var jsonString = await context.Request.Content.ReadAsStringAsync();
                    var json = JObject.Parse(jsonString);
                    // Each step is null-conditional, so a missing meta, shortName or v node gives
                    // null and reaches the exception below instead of throwing here.
                    shortname = json["meta"]?["shortName"]?["v"]?.Value<string>();
                }

                if (string.IsNullOrWhiteSpace(shortname))
                {
                    throw new Exception("Unable to resolve shortName from the request, neither as a request param, nor as a value in the JSON-model.");
                }

                var customerId = (string)context.ActionContext.RequestContext.RouteData.Values["customerId"];
                // Save and Submit routes carry the customer id, which is turned into the username
                // the checks below need.
                customerUsername = InstancesBaseController.GetUsernameFromId(customerId);
            }

            // See whether we are dealing with a preview (shortname is a GUID), which we allow access to.
            var isGuid = Guid.TryParse(shortname, out var newGuid);
            var isPreview = false;

            // Only a short name that parses as a GUID costs a database query; ordinary short names
            // skip it.
            if (isGuid)
            {
                using (var db = new PriroroContext())
                {
                    isPreview = db.Previews.Any(p => p.Id == newGuid);
                }
            }

            // Reflect back at the Client if its a Preview. And then bail.
            if (isPreview)
            {
                Log.DebugFormat("Form preview, id={0}.", shortname);
                HttpContext.Current.Response.Headers.Add("X-priroro-gotoPrompt",
                    "false");
                // Previews return before the username check, so a preview needs no
                // customerUsername.
                return;
            }

            // Actions outside the three branches leave both names empty, fail the GUID test and
            // stop here.
            if (string.IsNullOrWhiteSpace(customerUsername))
                throw new Exception(string.Format(
                    "{0} was unable to find 'customerUsername' in RouteData {1}, {2} may have been applied to an unsupported Route?",
                    GetType().Name, context.Request.RequestUri.PathAndQuery, GetType().Name
                ));

            // customerUsername not found in appsettings, return allowAnonymous
            if (TokenAuthenticationFilter.AllowAnon(customerUsername))
            {
                Log.DebugFormat("Anon resume.");
                HttpContext.Current.Response.Headers.Add(
                    "X-priroro-gotoPrompt", "false");
                // This return comes before the short name check, so an anonymous customer passes
                // even with no short name.
                return;
            }

            if (string.IsNullOrWhiteSpace(shortname))
                throw new Exception(string.Format(
                    "{0} was unable to find 'shortname' in RouteData {1}, {2} may have been applied to an unsupported Route?",
                    GetType().Name, context.Request.RequestUri.PathAndQuery, GetType().Name
                ));

            // 2. Server: Now that we know the name of the form, ask the server what the "required security level" of this form is.
            var requiredSecurityLevelResponse =
                TemplatesController.GetRequiredSecurityLevel(
                    _service, shortname, customerUsername, culture);

            // The default is replaced only when the call succeeds and has a value, e.g. a level of
            // 3 sends "3".
            if (requiredSecurityLevelResponse.IsSuccess && requiredSecurityLevelResponse.RequiredSecurityLevel
                    .HasValue)
                requiredSecurityLevel =
                    requiredSecurityLevelResponse.RequiredSecurityLevel.ToString();

            HttpContext.Current.Response.Headers.Add("X-priroro-requiredSecurityLevel",
                requiredSecurityLevel);

            // Pass along required IdentityProviders
            if (!string.IsNullOrWhiteSpace(
                    requiredSecurityLevelResponse.RequiredIdentityProviders))
            {
                // Read without checking IsSuccess, so this header depends only on the field being
                // non-blank.
                HttpContext.Current.Response.Headers.Add(
                    "X-priroro-requiredIdentityProviders",
                    requiredSecurityLevelResponse.RequiredIdentityProviders);
            }

            Log.DebugFormat("Required securityLevel is {0} for {1}: ",
                requiredSecurityLevel,
                shortname);
        }

        /// <summary>
        /// No challenge is added to the response.
        /// </summary>
        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}
