/*
 * Serves license information over HTTP, with behaviour split by installation type. Lookups by
 * license key are relayed to the master API and are allowed only on-premise, while the POST
 * endpoint that answers license requests from other installations is allowed only in the cloud.
 * The handler and the provider are resolved from the global service locator on every property
 * access, and each asynchronous call is waited on by blocking on Result. The methods ending in 2
 * expose the same actions under "licenses/..." routes and simply delegate.
 */
using eDocument.Api.Filters;
using eDocument.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using eDocument.Core.Web;

namespace eDocument.Api.Controllers
{
    public class LicenseController : ApiController
    {
        /// <summary>
        /// The licence handler and its provider of the API's container.
        /// </summary>
        private static LicenseHandler LicenseHandler => Global.State.ServiceLocator.Resolve<LicenseHandler>();
        /// <summary>
        /// Like LicenseHandler above, this is resolved anew on each access rather than cached.
        /// </summary>
        private static LicenseInfoProvider LicenseInfoProvider => Global.State.ServiceLocator.Resolve<LicenseInfoProvider>();

        #pragma warning disable 1591

        /// <summary>
        /// Alias route under licenses/ that returns exactly what AdminGetLicenseByCustomerId
        /// returns.
        /// </summary>
        [AcceptVerbs("GET")]
        [Route("licenses/licenseByCustomerId")]
        [CacheControl(false)]
        public HttpResponseMessage AdminGetLicenseByCustomerId2(Guid customerId, string adminUserEmail)
        {
            return AdminGetLicenseByCustomerId(customerId, adminUserEmail);
        }

        [AcceptVerbs("GET")]
        [Route("license")] // router doesn't seem to support parameters AND the word license at the same place :) 
        [CacheControl(false)]
        public HttpResponseMessage AdminGetLicenseByCustomerId(Guid customerId, string adminUserEmail)
        {
            // Result blocks the request thread until the handler's task completes, and a failure
            // surfaces as an AggregateException.
            var license = LicenseHandler.GetLicenseInfo(customerId, adminUserEmail, false).Result;

            return Request.CreateResponse(HttpStatusCode.OK, license);
        }

        [AcceptVerbs("GET")]
        [Route("licenses/licenseByKey")]
        [CacheControl(false)]
        public HttpResponseMessage AdminGetLicenseByKey2(string key, string adminUserEmail)
        {
            return AdminGetLicenseByKey(key, adminUserEmail);
        }

        [AcceptVerbs("GET")]
        [Route("license")] // router doesn't seem to support parameters AND the word license at the same place :) 
        [CacheControl(false)]
        public HttpResponseMessage AdminGetLicenseByKey(string key, string adminUserEmail)
        {
            var installationType = LicenseHandler.GetInstallationType();
            
            var request = LicenseHandler.CreateLicenseRequest(key, adminUserEmail);

            // Cloud installations reject key lookups with a plain exception, which reaches the
            // client as an unhandled error rather than the 400 that ApiGetLicense returns.
            if (installationType == LicenseHandler.InstallationType.Cloud)
            {
                throw new Exception(
                    "This method is only supported on-premise (not in cloud).");
            }

            var license = LicenseInfoProvider.GetLicenseFromMasterApi(key, adminUserEmail, false, request).Result;

            // Return proper LicenseRequest including identifier and hash-identifier. Unfortunately not included in response from master
            license.LicenseRequest = request;

            return Request.CreateResponse(HttpStatusCode.OK, license);
        }

        
        [AcceptVerbs("POST")]
        [Route("license")] 
        [CacheControl(false)]
        public HttpResponseMessage ApiGetLicense([FromBody] JObject request)
        {
            var installationType = LicenseHandler.GetInstallationType();

            // This is the counterpart rule: only the cloud API answers license requests, so an
            // on-premise installation gets 400 Bad Request.
            if (installationType == LicenseHandler.InstallationType.OnPremise)
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Can only retrieve license-info from cloud-api (not from another on-premise api).");

            // The JSON body is rendered back to text and then deserialized into the typed
            // LicenseRequest.
            var licenseRequest = JsonConvert.DeserializeObject<LicenseRequest>(request.ToString());
            
            var license = LicenseHandler.GetLicenseResponseFromRequest(licenseRequest).Result;

            return Request.CreateResponse(HttpStatusCode.OK, license);
        }

        #pragma warning restore 1591

        [AcceptVerbs("GET")]
        [Route("licenses/installationType")]
        [CacheControl(false)]
        public HttpResponseMessage GetInstallationType2()
        {
            return GetInstallationType();
        }

        [AcceptVerbs("GET")]
        [Route("license/installationType")]
        [CacheControl(false)]
        public HttpResponseMessage GetInstallationType()
        {
            var type = LicenseHandler.GetInstallationType();

            // The enum is sent as its integer value, not its name.
            return Request.CreateResponse(HttpStatusCode.OK, (int)type);
        }
    }
}
