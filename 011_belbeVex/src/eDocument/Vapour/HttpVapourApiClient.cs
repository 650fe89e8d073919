/*
 * Wraps the document service's HTTP API for the action pipeline: each public method builds a fresh
 * HttpClient through CreateApiClient, sends one request and disposes the client when that request
 * ends. No connection or header state is shared between calls. Most requests identify the bundle
 * by context.Contents.BundleId in the query and post context.FieldsXml as the body. Some methods
 * check the status and return parsed content or copy it into a stream. GetPdf, GetXsltArgs, GetXsl
 * and GetXml hand back the raw HttpResponseMessage, leaving the status check and reading to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using Common.Logging;
using eDocument.DOM;
using eDocument.Vapour.Actions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Vapour
{
    /// <summary>
    /// Implements IVapourApiClient over HTTP using the ApiUrl and ApiToken from the settings passed
    /// in.
    /// </summary>
    public class HttpVapourApiClient : IVapourApiClient
    {
        private static readonly ILog Log = LogManager.GetLogger<HttpVapourApiClient>();
        private readonly VapourConfigurationSettings _configurationSettings;

        public HttpVapourApiClient(VapourConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        private HttpClient CreateApiClient()
        {
            return CreateApiClient(true);
        }

        /// <summary>
        /// Relative request paths used below resolve against BaseAddress, so ApiUrl must be an
        /// absolute URI; new Uri throws otherwise. Only Ping passes false, so it is the one call
        /// sent without the API token header.
        /// </summary>
        private HttpClient CreateApiClient(bool addTokenHeader)
        {
            var client = new HttpClient { BaseAddress = new Uri(_configurationSettings.ApiUrl) };

            if (addTokenHeader)
            {
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Add("X-priroro-apiToken", _configurationSettings.ApiToken);
            }

            return client;
        }

        /// <summary>
        /// The text travels URL-encoded in the query string while the field XML goes in the body,
        /// so text containing characters such as &amp; or = cannot break the query. The replaced
        /// text is returned as the raw response body.
        /// </summary>
        public async Task<string> GetReplacedText(string text, ActionContext context)
        {
            using (HttpClient client = CreateApiClient())
            {
                HttpResponseMessage response = await client.PostAsync(
                    $"vapour/util/replaceText?customerId={context.Contents.CustomerId}&pendingProcessId={context.Contents.BundleId}&text={HttpUtility.UrlEncode(text)}",
                    new StringContent(context.FieldsXml)).ConfigureAwait(false);
                Util.VerifyResponseOk(response);
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        public async Task<priroRo> GetForm(Guid instanceId)
        {
            using (HttpClient client = CreateApiClient())
            {
                // alwaysReturnBinary=false lets the server answer with either a binary or a JSON
                // form, so the branch below must handle both content types.
                HttpResponseMessage response = await client.GetAsync($"vapour/download/form?instanceId={instanceId}&alwaysReturnBinary=false").ConfigureAwait(false);
                Util.VerifyResponseOk(response);
                string contentType = response.Content.Headers.ContentType.MediaType;
                if (contentType == "application/octet-stream")
                {
                    // Received binary serialized data
                    using (var memoryStream = new MemoryStream())
                    {
                        // The whole body is buffered in memory because BinaryDeserialize takes a
                        // byte array rather than a stream.
                        await response.Content.CopyToAsync(memoryStream).ConfigureAwait(false);
                        return priroRo.BinaryDeserialize(memoryStream.ToArray());
                    }
                }
                else if (contentType == "application/json")
                {
                    // Received JSON
                    string jsonString = await response.Content.ReadAsStringAsync();
                    return priroRo.JsonDeserialize(JObject.Parse(jsonString));
                }
                else
                {
                    // Not serialized at all, something is wrong
                    throw new Exception($"Neither binary nor JSON returned for instanceId {instanceId}");
                }
            }
        }

        /// <summary>
        /// The bundleId is concatenated into the path as given, without escaping. The log is sent
        /// as compact single-line JSON. Any 2xx status counts as success; anything else raises
        /// ResponseException.
        /// </summary>
        public async Task ConfirmBundle(string bundleId, JObject log)
        {
            using (HttpClient client = CreateApiClient())
            {
                HttpResponseMessage response = await client.PostAsync("vapour/pendingProcesses/" + bundleId + "/confirm", new StringContent(log.ToString(Formatting.None))).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new ResponseException(response);
            }
        }

        /// <summary>
        /// Unlike ConfirmBundle, only exactly 200 OK is accepted here, so a 204 or other 2xx still
        /// throws ResponseException. The interpolated bool becomes "True" or "False" in the query.
        /// </summary>
        public async Task RejectPendingProcess(Guid pendingProcessId, string log, string actionState, bool isPending)
        {
            using (HttpClient client = CreateApiClient())
            {
                var jsonResult = new JObject();
                jsonResult["log"] = log;
                jsonResult["actionState"] = actionState;
                var content = new StringContent(jsonResult.ToString());
                HttpResponseMessage response = await client.PostAsync($"vapour/pendingProcesses/{pendingProcessId}/reject?isPending={isPending}",
                    content).ConfigureAwait(false);
                if (response.StatusCode != HttpStatusCode.OK)
                    throw new ResponseException(response);
            }
        }

        /// <summary>
        /// A non-success status is logged and reported as false rather than thrown. Exceptions from
        /// GetAsync itself, such as a failed connection, still propagate to the caller. The
        /// connectionId is appended unencoded.
        /// </summary>
        public async Task<bool> Ping(string connectionId)
        {
            using (HttpClient client = CreateApiClient(false))
            {
                Log.Debug($"Pinging api with connectionId '{connectionId}'");

                HttpResponseMessage response = await client.GetAsync("vapour/ping?connectionId=" + connectionId).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    Log.Info($"Ping reply for connectionId '{connectionId}' is NOT successful '{response.StatusCode}' '{response.ReasonPhrase}'");
                    return false;
                }

                Log.Debug($"Ping reply for connectionId '{connectionId}' is successful");
                return true;
            }
        }

        public async Task<IEnumerable<AttachmentMeta>> GetAttachmentList(ActionContext context)
        {
            using (HttpClient client = CreateApiClient())
            {
                HttpResponseMessage response = await client.PostAsync(
                    $"vapour/download/attachmentList?pendingProcessId={context.Contents.BundleId}&actionId={context.CurrentActionId}",
                    new StringContent(context.FieldsXml)).ConfigureAwait(false);
                Util.VerifyResponseOk(response);

                // ReadAsAsync picks a formatter from the response content type to build the
                // AttachmentMeta list.
                return await response.Content.ReadAsAsync<IEnumerable<AttachmentMeta>>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The body is streamed into the caller's stream, which stays open and is not rewound. The
        /// caller owns and disposes it.
        /// </summary>
        public async Task GetJson(Stream destinationStream, ActionContext context)
        {
            using (HttpClient client = CreateApiClient())
            {
                HttpResponseMessage response = await client.PostAsync(
                    $"vapour/download/json?pendingProcessId={context.Contents.BundleId}",
                    new StringContent(context.FieldsXml)).ConfigureAwait(false);
                Util.VerifyResponseOk(response);
                await response.Content.CopyToAsync(destinationStream).ConfigureAwait(false);
            }
        }

        public async Task<HttpResponseMessage> GetPdf(ActionContext context, JObject postData)
        {
            using (HttpClient client = CreateApiClient())
            {
                // The query always asks for endpoint version 2. The returned response has not been
                // status-checked.
                return await client.PostAsync("vapour/download/pdf?" +
                                              "apiEndpointVersion=2" +
                                              $"&pendingProcessId={context.Contents.BundleId}",
                    new StringContent(postData.ToString(Formatting.Indented))).ConfigureAwait(false);
            }
        }

        public async Task<HttpResponseMessage> GetXsltArgs(ActionContext context)
        {
            using (HttpClient client = CreateApiClient())
            {
                return await client.PostAsync(
                    $"vapour/download/xslParams?pendingProcessId={context.Contents.BundleId}&actionId={context.CurrentActionId}",
                        new StringContent(context.FieldsXml))
                    .ConfigureAwait(false);
            }
        }

        public async Task<HttpResponseMessage> GetXsl(Guid xslId)
        {
            using (HttpClient client = CreateApiClient())
            {
                return await client.GetAsync($"vapour/download/xsl?xslId={xslId}")
                    .ConfigureAwait(false);
            }
        }

        public async Task<HttpResponseMessage> GetXml(ActionContext context)
        {
            using (HttpClient client = CreateApiClient())
            {
                return await client.PostAsync($"vapour/download/xml?pendingProcessId={context.Contents.BundleId}&actionId={context.CurrentActionId}",
                        new StringContent(context.FieldsXml))
                    .ConfigureAwait(false);
            }
        }
    }
}
