using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// Action filter that signs in the owning user when a valid submit token accompanies form data
    /// for an instance not yet submitted. Every failed check returns without changing the request's
    /// user, so the action still runs.
    /// </summary>
    public class SubmitTokenFilterAttribute : ActionFilterAttribute
    {
        public bool AllowMultiple { get; }

        private readonly CoreService _service;
        private readonly RSACryptoServiceProvider _privateKey;

        public SubmitTokenFilterAttribute()
        {
            _service = new CoreService();
            // The same key is passed to both deserializing the model and verifying the token, so
            // it is loaded once per attribute instance.
            _privateKey = CoreModelKeyStore.GetKey();
        }

        public override Task OnActionExecutingAsync(HttpActionContext context, CancellationToken cancellationToken)
        {
            ApiUser apiUser = null;

            // Bail if no SubmitToken
            if (!context.Request.Headers.Contains("x-priroro-submitToken"))
            {
                return Task.CompletedTask;
            }

            // Attempt to get and decrypt submitToken
            var encryptedSubmitToken = context.Request.Headers
                .GetValues("x-priroro-submitToken")
                .FirstOrDefault();

            // Bail if this doesn't work
            if (string.IsNullOrWhiteSpace(encryptedSubmitToken))
            {
                return Task.CompletedTask;
            }

            // The filter only applies to actions that bind a "json" argument; the cast below
            // assumes that argument is a JObject.
            if (!context.ActionArguments.ContainsKey("json"))
            {
                return Task.CompletedTask; // Bail if the "json" parameter isn't there.
            }

            var json = (JObject)context.ActionArguments["json"];

            var customerId = (string)context.RequestContext.RouteData.Values["customerId"];

            var templateId = InstancesBaseController.GetTemplateVersionIdFromJsonModel(json);

            var refId = InstancesBaseController.GetRefIdFromJsonModel(json);

            // We need these in order to verify that the instance is not submitted, and to find the customer (=apiUser).
            var templateResponse = TemplatesController.GetTemplate(
                _service, templateId, customerId, out priroRo priroro,
                refId);

            // Without the template and priroro the model cannot be deserialized or the customer
            // found, so nothing is signed in.
            if (!templateResponse.IsSuccess)
                return Task.CompletedTask;

            // Deserializing and verifying run inside the scope of the template's endpoint.
            using (eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                CoreModel model = CoreModel.JsonDeserialize(json, priroro,
                    _privateKey);

                var submitTokenIsValid = CoreModel.VerifySubmitToken(
                    model.eDocumentInstanceID, json,
                    out apiUser, _privateKey, encryptedSubmitToken, DateTime.Now);

                if (!submitTokenIsValid) // Bail if submitToken is not valid
                    return Task.CompletedTask;

                // A missing instance counts as not submitted, so a valid token still signs the
                // user in.
                using (var db = new PriroroContext())
                {
                    // Make sure the instance isn't already submitted, this only matters on submit
                    // We dont have to confirm that its unlocked since submittime = null natively confirms this.
                    if ((db.Instances.SingleOrDefault(i =>
                             i.Id == model.eDocumentInstanceID)?.IsSubmitted ?? false))
                    {
                        return Task.CompletedTask; // Bail if instance is already submitted
                    }
                }

                // Verification can succeed without yielding a user; in that case the principal is
                // left as it was.
                if (apiUser == null)
                {
                    return Task.CompletedTask;
                }

                // Sets the principal on the current HttpContext, so later stages in this request
                // see the owning user.
                HttpContext.Current.User = apiUser.ToPrincipal();
            }

            return Task.CompletedTask;
        }

        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}
