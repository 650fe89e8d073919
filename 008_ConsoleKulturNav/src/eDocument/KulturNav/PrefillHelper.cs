/*
 * Looks up a concept in the registry API and returns its list of narrower concepts, which every
 * prefill integration here uses to build its options.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Web;

namespace eDocument.KulturNav
{
    class PrefillHelper
    {
        // The registry's API; the setting eDocument.KulturNav.Url points it at another address.
        private static readonly string ApiUrl = System.Configuration.ConfigurationManager.AppSettings["eDocument.KulturNav.Url"] ?? "https://kulturnav.org/api/";

        /// <summary>
        /// Inside an ASP.NET request, the parsed response is cached for 24 hours under the full
        /// request address, so later lookups of the same id reuse it. Outside a request, each call
        /// makes a blocking GET. The body must be a JSON object that contains a properties object.
        /// The result is null when concept.narrower is absent or is not an array.
        /// </summary>
        public static JArray GetArrayJson(string input, HttpClient client)
        {
            JObject resultJson = null;
            var requestString = $"{ApiUrl}{input}";

            if (HttpContext.Current != null && HttpContext.Current.Cache[requestString] != null)
            {
                resultJson = HttpContext.Current.Cache[requestString] as JObject;
            }
            else
            {
                var result = client.GetAsync(requestString).Result;
                var resultstring = result.Content.ReadAsStringAsync().Result;
                resultJson = JObject.Parse(resultstring);
                if (HttpContext.Current != null)
                    HttpContext.Current.Cache.Add(requestString, resultJson, null, DateTime.Now.AddHours(24),
                        System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            }

            var arrayJson = resultJson["properties"]["concept.narrower"] as JArray;

            return arrayJson;
        }
    }
}
