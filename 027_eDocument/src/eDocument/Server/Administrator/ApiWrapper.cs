/*
 * Wraps calls to a licensing web API through the shared Global.ApiClient, and every request URI
 * here is relative to that client's base address. The principal-based GetLicenseInfo overloads
 * look up the signed-in admin user's email in the database and delegate to the customer-id
 * overload. HasValidLicense turns that lookup into a boolean. Each call blocks on the asynchronous
 * HTTP result, so non-success responses surface as exceptions on the calling thread, except the
 * 404 case handled in GetLicenseChangeRequest.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using eDocument.Core.Web;
using eDocument.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.Administrator
{
    public class ApiWrapper
    {
        public enum InstallationType
        {
            /// <summary>
            /// These values match the integer the installationType endpoint returns: 0 is Cloud,
            /// and OnPremise gets 1 by implicit numbering.
            /// </summary>
            Cloud = 0,
            OnPremise
        }

        public static LicenseInfo GetLicenseInfo(IPrincipal user, Guid customerId)
        {
            using (var context = new PriroroContext())
            {
                // Single throws if no admin user, or more than one, has the identity's name. An
                // anonymous user gives a null email, which the interpolated URL then carries as an
                // empty value.
                var adminUserEmail = user.Identity.IsAuthenticated ? context.AdminUsers.Single(u => u.Username == user.Identity.Name).Email : null;
                string fullUrl;
                return GetLicenseInfo(customerId, adminUserEmail, out fullUrl);
            }
        }

        public static LicenseInfo GetLicenseInfo(IPrincipal user)
        {
            using (var context = new PriroroContext())
            {
                var adminUserEmail = user.Identity.IsAuthenticated ? context.AdminUsers.Single(u => u.Username == user.Identity.Name).Email : null;
                string fullUrl;
                return GetLicenseInfo(SessionData.ConsumerID, adminUserEmail, out fullUrl);
            }
        }


        public static LicenseInfo GetLicenseInfo(Guid customerId, string adminUserEmail, out string fullUrl)
        {
            var requestUri = $"licenses/licenseByCustomerId?customerId={customerId}&adminUserEmail={adminUserEmail}";
            // fullUrl is only handed back to the caller, and the request itself uses the relative
            // URI. With no base address set, the '?.' makes fullUrl just the relative part.
            fullUrl = Global.ApiClient.BaseAddress?.ToString() + requestUri;

            var request = new HttpRequestMessage(HttpMethod.Get, requestUri);
            var response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();
            // The body is parsed to a JObject and then re-serialized before typed deserialization,
            // so a body that is not a JSON object throws here.
            JObject o = JObject.Parse(response.Content.ReadAsStringAsync().Result);
            LicenseInfo k = JsonConvert.DeserializeObject<LicenseInfo>(o.ToString());
            return k;
        }

        public static LicenseInfo GetLicenseInfo(string licenseKey, string adminUserEmail)
        {
            var requestUri = $"licenses/licenseByKey?key={licenseKey}&adminUserEmail={adminUserEmail}";

            var request = new HttpRequestMessage(HttpMethod.Get, requestUri);
            var response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();
            LicenseInfo k = JsonConvert.DeserializeObject<LicenseInfo>(response.Content.ReadAsStringAsync().Result);
            return k;
        }

        public static InstallationType GetInstallationType()
        {
            var response = Global.ApiClient.GetAsync("licenses/installationType").Result;
            if(!response.IsSuccessStatusCode)
                throw new Exception(
                    $"Ex from ApiUrl '{Global.ApiClient.BaseAddress}/licenses/installationType':\n\n {response.Content.ReadAsStringAsync().Result}");
            // The body is expected to be a bare integer, for example 1, which casts to OnPremise.
            // A non-numeric body makes Convert.ToInt32 throw FormatException.
            return (InstallationType) Convert.ToInt32(response.Content.ReadAsStringAsync().Result);
        }

        public static bool HasValidLicense(IPrincipal user, Guid customerId)
        {
            // Any exception counts as no valid license, whether it comes from a missing admin
            // user, an HTTP failure or unparsable JSON. The returned info itself is not inspected.
            try
            {
                GetLicenseInfo(user, customerId);
                return true;

            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// The true flag makes any call to this method a compile error.
        /// </summary>
        [Obsolete("Forutsetter at det bare finnes 1 request per kunde, mulighet til å opprette request i wizard forandrer muligens på dette...", true)]
        public static LicenseChangeRequest GetLicenseChangeRequest(Guid customerId)
        {
            var requestUri = $"licenseChangeRequest?customerId={customerId}";
            var request = new HttpRequestMessage(HttpMethod.Get, requestUri);
            var response = Global.ApiClient.SendAsync(request).Result;
            // A 404 means no change request exists and yields null instead of an exception.
            if (response.StatusCode == HttpStatusCode.NotFound) return null;
            response.EnsureSuccessStatusCode();
            LicenseChangeRequest k = JsonConvert.DeserializeObject<LicenseChangeRequest>(response.Content.ReadAsStringAsync().Result);
            return k;
        }

        public static void SetLicenseChangeRequest(LicenseChangeRequest changeRequest)
        {
            var requestUri = $"adminSetLicenseChangeRequest";
            var request = new HttpRequestMessage(HttpMethod.Post, requestUri)
            {
                Content = new StringContent(JsonConvert.SerializeObject(changeRequest), Encoding.UTF8, "application/json")
            };
            // Only the status is checked, and the response body is ignored.
            var response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();
        }
    }
}
