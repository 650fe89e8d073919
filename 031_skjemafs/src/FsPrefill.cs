/*
 * Shared base for the prefills. It holds the request namespace, the length message and Post, which
 * sends one XML select request and returns the parsed XML answer. On every call Post reads the
 * base address and Basic credentials from the consumer's JSON properties and creates its own
 * HttpClient, so several Post calls from one trigger can be in flight together. Subclasses build
 * their queries with ns, await or batch their Post calls, and read the response elements with the
 * same ns.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Common.Logging;
using eDocument.Controls;
using Newtonsoft.Json.Linq;

namespace skjema.fs
{
    /// <summary>
    /// T is each subclass's output enum, the type its OutputFields are keyed by.
    /// </summary>
    [Serializable]
    public abstract class FsPrefill<T> : SingleInputPrefillIntegrationBase<T> 
        where T : struct
    {
        private static readonly HttpClientHandler handler = new HttpClientHandler
        {
            
        };
        /// <summary>
        /// Every request and response element in the subclasses is qualified with this namespace;
        /// an element looked up without it is not found.
        /// </summary>
        protected static readonly XNamespace ns = "http://fsws.usit.no/schemas/crud";
        /// <summary>
        /// A relative path resolved against baseUri; by standard Uri resolution, a baseUri without
        /// a trailing slash has its last path segment replaced rather than extended.
        /// </summary>
        private static readonly string Uri = $"fsrest/rest/crud/selectMany";
        private static readonly ILog Log = LogManager.GetLogger<FsPrefill<T>>();
        /// <summary>
        /// Shown on an identity number that is not 11 characters long.
        /// </summary>
        protected const string LengthMessage = "Fødsels og personnummeret er ikke 11 siffer";
        protected FsPrefill()
        {
        }

        protected async Task<XDocument> Post(XDocument xmlQuery, PrefillIntegrationContext context)
        {
            if (xmlQuery == null)
                throw new ArgumentNullException(nameof(xmlQuery));
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            
            // Expects an fs object holding baseUri, username and password; a missing Consumer,
            // empty text or any absent key throws before anything is sent.
            var jsonPropertiesString = context.Consumer?.JsonProperties;
            if (string.IsNullOrWhiteSpace(jsonPropertiesString))
                throw new Exception("context.Consumer is missing json-properties.");

            // Text that is not valid JSON makes Parse throw here.
            JObject jsonProperties = JObject.Parse(jsonPropertiesString);
            if (jsonProperties["fs"] == null)
                throw new Exception("context.Consumer.JsonProperties['fs'] is missing.");
            if (jsonProperties["fs"]["username"] == null)
                throw new Exception("context.Consumer.JsonProperties['fs']['username'] is missing.");
            if (jsonProperties["fs"]["password"] == null)
                throw new Exception("context.Consumer.JsonProperties['fs']['password'] is missing.");
            if (jsonProperties["fs"]["baseUri"] == null)
                throw new Exception("context.Consumer.JsonProperties['fs']['baseUri'] is missing.");

            var baseUri = jsonProperties["fs"]["baseUri"].ToString();
            var username = jsonProperties["fs"]["username"].ToString();
            var password = jsonProperties["fs"]["password"].ToString();

            // A fresh id ties this request's debug log to its response log or its error log.
            Guid requestId = Guid.NewGuid();
            if (Log.IsDebugEnabled)
                Log.Debug($"Request {requestId} to '{baseUri} + {Uri}': \n{xmlQuery}");
            using (HttpClient httpClient = new HttpClient())
            {
                // The body is a form post with a single field, xml, holding the compact query
                // escaped, so a space becomes %20.
                var query = new StringContent("xml=" + System.Uri.EscapeDataString(xmlQuery.ToString(SaveOptions.DisableFormatting)), Encoding.UTF8,
                    "application/x-www-form-urlencoded");
                
                // Basic authorization: the ASCII bytes of username:password, Base64-encoded into
                // the header below.
                byte[] authToken = Encoding.ASCII.GetBytes($"{username}:{password}");

                // Blank credentials are refused here, since the presence checks above let empty
                // strings through.
                if (string.IsNullOrWhiteSpace(username))
                    throw new Exception("Prefill.Username not set");

                if (string.IsNullOrWhiteSpace(password))
                    throw new Exception("Prefill.Password not set");

                httpClient.BaseAddress = new System.Uri(baseUri);
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(authToken));
                
                // Uri here is the class's relative path field, not System.Uri.
                var response = await httpClient.PostAsync(Uri, query);
                
                // A non-success status is logged with the request id and turned into an exception
                // carrying the status code and reason, which the shown triggers do not catch.
                if (!response.IsSuccessStatusCode)
                {
                    if(Log.IsErrorEnabled)
                    {
                        Log.Error($"Response failed with {response.ReasonPhrase} for request {requestId}: \n{query}");
                    }
                    throw new Exception($"{response.StatusCode}: {response.ReasonPhrase}");
                }


                var content = await response.Content.ReadAsStringAsync();

                // A response body that is not XML makes Parse throw.
                var xDoc = XDocument.Parse(content);

                if (Log.IsDebugEnabled)
                    Log.Debug($"Response for {requestId}: \n{xDoc}");

                return xDoc;
            }
        }
    }
}
