/*
 * Supplies LicenseInfo to LicenseHandler from one of two sources, chosen by installation type. In
 * cloud mode it reads the customer row in the local database; on premise it posts the
 * LicenseRequest as JSON to the license endpoint under the master URL. Answers from the master API
 * are kept in the ASP.NET cache for one hour per license-key prefix whenever an HTTP context
 * exists, and useCache decides only whether that cache is read. Either way, the request that
 * produced the result is attached to the returned LicenseInfo.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using eDocument.Api.Common;
using eDocument.Core;
using eDocument.Core.Web;
using eDocument.Model;
using Newtonsoft.Json;

namespace eDocument.Server
{
    public class LicenseInfoProvider : ILicenseInfoProvider, IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IClock _clock;

        public LicenseInfoProvider(IDbFactory dbFactory, IConfigurationSettings configurationSettings, IClock clock)
        {
            _dbFactory = dbFactory;
            _configurationSettings = configurationSettings;
            _clock = clock;
        }

        /// <summary>
        /// The license key always comes from licenseRequest; adminUserEmail is used only on the
        /// master-API path.
        /// </summary>
        public async Task<LicenseInfo> GetLicenseInfo(LicenseRequest licenseRequest, LicenseHandler.InstallationType installation, string adminUserEmail, bool useCache)
        {
            LicenseInfo licenseInfo;
            if (installation == LicenseHandler.InstallationType.Cloud)
            {
                licenseInfo = this.GetLicenseFromDb(licenseRequest.LicenseKey);
            }
            else
            {
                licenseInfo = await this.GetLicenseFromMasterApi(licenseRequest.LicenseKey, adminUserEmail, useCache, licenseRequest).ConfigureAwait(false);
            }
            // The originating request, with its usage counts, is set on the result whichever
            // source supplied it.
            licenseInfo.LicenseRequest = licenseRequest;
            return licenseInfo;
        }

        public LicenseInfo GetLicenseFromDb(string key)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                Guid guidKey;
                // The key must parse as a Guid, otherwise this throws before any query runs.
                if(!Guid.TryParse(key, out guidKey)) throw new Exception("License-key has invalid format.");

                Customer customer = db.Customers.AsNoTracking().SingleOrDefault(c => c.LicenseKey != null && c.LicenseKey.Value == guidKey);
                // An unknown key throws rather than returning null, so callers never receive an
                // empty license from this path.
                if (customer == null) throw new Exception("License-key is not found.");

                // RetrievedOn is stamped with the current clock time on every call, because this
                // path does not use the cache.
                LicenseInfo licenseInfo = new LicenseInfo()
                {
                    Modules = customer.AdditionalModules,
                    MachineName = customer.LicenseKeyActivatedOnMachineName,
                    MaxActiveFormsCount = customer.LicenseMaxActiveFormsCount,
                    MaxAdminUserCount = customer.LicenseMaxAdminUserCount,
                    MaxDesignerAdminUserCount = customer.LicenseMaxDesignerAdminUserCount,
                    MaxDesigner2AdminUserCount = customer.LicenseMaxDesigner2AdminUserCount,
                    MaxPriroroCaseAdminUserCount = customer.LicenseMaxPriroroCaseAdminUserCount,
                    MaxCustomerCount = customer.LicenseMaxCustomerCount,
                    OperationModel = customer.OperationModel,
                    RetrievedOn = _clock.Now,
                };
                return licenseInfo;
            }
        }

        public async Task<LicenseInfo> GetLicenseFromMasterApi(string key, string adminUserEmail, bool useCache, LicenseRequest licenseRequest)
        {
            // The cache key is the prefix, an underscore and the first 8 characters of the license
            // key; Substring throws for a key shorter than 8 characters.
            string cacheLicenseKey = LicenseHandler.PRIRORO_LICENSEKEY_CACHE_KEY + "_" + licenseRequest.LicenseKey.Substring(0, 8);

            // The cache is read only when useCache is true and the code runs inside an HTTP
            // request; outside a request, every call goes to the master API.
            if (useCache && HttpContext.Current != null)
            {
                LicenseInfo cachedLicense = HttpContext.Current.Cache[cacheLicenseKey] as LicenseInfo;
                if (cachedLicense != null)
                {
                    return cachedLicense;
                }
            }

            string url = _configurationSettings.MasterUrl;
            // "license" is appended directly to MasterUrl, so MasterUrl must end with a slash for
            // the path to come out right.
            url += "license";
            var apiClient = new HttpClient { BaseAddress = new Uri(url) };

            apiClient.DefaultRequestHeaders.Accept.Clear();
            apiClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            var message = new HttpRequestMessage(HttpMethod.Post, url);
            message.Content = new StringContent(JsonConvert.SerializeObject(licenseRequest), Encoding.UTF8, "application/json");

            HttpResponseMessage response = await apiClient.SendAsync(message).ConfigureAwait(false);
            // throws exceptions when the status is bad.
            response.EnsureSuccessStatusCode();
            string content = response.Content.ReadAsStringAsync().Result;
            LicenseHandler.LicenseResponse licenseResponse = JsonConvert.DeserializeObject<LicenseHandler.LicenseResponse>(content);

            // RetrievedOn is overwritten with local clock time, replacing any value the master
            // sent.
            licenseResponse.LicenseInfo.RetrievedOn = _clock.Now;

            // The entry is stored with an absolute one-hour expiry and no sliding expiry. It is
            // written even when useCache was false, so a later call that does read the cache can
            // find it.
            if (HttpContext.Current != null)
                HttpContext.Current.Cache.Insert(cacheLicenseKey, licenseResponse.LicenseInfo, null, _clock.Now.AddHours(1), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            return licenseResponse.LicenseInfo;
        }
    }
}
