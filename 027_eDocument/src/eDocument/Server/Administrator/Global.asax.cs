using System;
using System.Net.Http;
using System.Reflection;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator
{
    /// <summary>
    /// Code-behind of Global.asax: the application's shared client of the REST API, whose address
    /// is the eDocument.Server.Url setting, and the version that the case and designer pages put on
    /// their script URLs.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        private static readonly Lazy<HttpClient> apiClient = new Lazy<HttpClient>(() => new HttpClient
        {
            BaseAddress = ApiBaseAddress,
            Timeout = TimeSpan.FromMilliseconds(ConfigurationSettings.Instance.ApiTimeoutMilliseconds)
        });

        /// <summary>
        /// The API's address with a trailing "/", so that relative paths such as
        /// "licenses/installationType" are resolved below it.
        /// </summary>
        private static Uri ApiBaseAddress
        {
            get
            {
                string url = ConfigurationSettings.Instance.ApiUrl;
                if (string.IsNullOrEmpty(url))
                    throw new ConfigurationException("Configuration is missing: " + Constants.CONFIG_API_URL);
                return new Uri(url.EndsWith("/") ? url : url + "/");
            }
        }

        public static HttpClient ApiClient => apiClient.Value;

        /// <summary>True when the API is reached over https; the API cookie is then marked secure.</summary>
        public static bool IsApiHttps => ApiBaseAddress.Scheme == Uri.UriSchemeHttps;

        public static string PriroroVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
