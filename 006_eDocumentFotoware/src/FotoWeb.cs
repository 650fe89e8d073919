/*
 * Uploads files to a FotoWeb server over HTTP after getting an OAuth2 access token.
 * UploadAttachment first calls the generic GetTokenAndExpireTime, which posts client credentials
 * as a form and deserializes the reply. It then passes that token to SendAttachment, which posts
 * each attachment with its JSON metadata as a separate multipart request. MergeResponseContent
 * stitches the reply bodies into one string before they are deserialized. Each call builds its own
 * HttpClient, and the only shared state is the base URL and destination set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Threading;
using System.Text;
using System.Configuration;

namespace eDocument.Fotoware
{
    public interface IFotoWebService
    {
        Task<UserTokenResponse> GetTokenAndExpireTime(TokenAndExpireTimeRequest request);
        /// <summary>
        /// attachments maps a file name to its content stream, and metadata maps the same name to a
        /// JSON string sent with it.
        /// </summary>
        Task<UploadedFilesResponse> UploadAttachment(TokenAndExpireTimeRequest request, Dictionary<string, Stream> attachments, Dictionary<string, string> metadata);
    }
    public sealed class FotoWebService : IFotoWebService
    {

        private static readonly ILog Log = LogManager.GetLogger<FotoWebService>();
        /// <summary>
        /// The token path and the destination name are joined to this by plain concatenation, so it
        /// needs a trailing slash.
        /// </summary>
        private readonly string _urlToFotoware;
        private string _uploadDestinationName;

        public FotoWebService(string urlToFotoware, string uploadDestinationName)
        {
            Log.Debug("FotoWebService() start");
            _urlToFotoware = urlToFotoware;
            _uploadDestinationName = uploadDestinationName;
        }

        /// <summary>
        /// Fetches a fresh token on every call. A reply without an access_token ends in the
        /// "Missing access token" exception from SendAttachment.
        /// </summary>
        public async Task<UploadedFilesResponse> UploadAttachment(TokenAndExpireTimeRequest request,
            Dictionary<string, Stream> attachments, Dictionary<string, string> metadata)
        {
            var userTokenAndExpireTimeResponse = await GetTokenAndExpireTime<UserTokenResponse>(request.ToJson());
            var response =
                await SendAttachment<UploadedFilesResponse>(null, userTokenAndExpireTimeResponse, attachments,
                    metadata);
            return response;
        }

        public async Task<UserTokenResponse> GetTokenAndExpireTime(TokenAndExpireTimeRequest request)
        {
            return await this.GetTokenAndExpireTime<UserTokenResponse>(request.ToJson());
        }

        /// <summary>
        /// Each usable attachment gets its own POST, in the dictionary's enumeration order. The
        /// first non-success status stops the loop with an exception, and uploads already sent stay
        /// on the server.
        /// </summary>
        public async Task<TResponse> SendAttachment<TResponse>(JObject request, UserTokenResponse tokenAndExpireTime, Dictionary<string, Stream> attachments, Dictionary<string, string> metadata)
            where TResponse : FotowareResult
        {
            string accept = "application/vnd.fotoware.upload-response+json";

            var handler = new HttpClientHandler()
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip
                                         | System.Net.DecompressionMethods.Deflate
            };
            var client = new HttpClient(handler);
            int timeoutminutes;
            // A missing or non-numeric timeoutMinutes setting falls back to 30. For example, "5"
            // gives each request a five-minute limit.
            if (!int.TryParse(ConfigurationManager.AppSettings["timeoutMinutes"], out timeoutminutes))
                timeoutminutes = 30;
            client.Timeout = TimeSpan.FromMinutes(timeoutminutes);
            client.DefaultRequestHeaders.Add("Accept", accept);
            // Without a token nothing is sent, and the method ends in the exception at the bottom.
            if (tokenAndExpireTime != null && tokenAndExpireTime.access_token != null)
            {
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + tokenAndExpireTime.access_token);
                string mergedResponseContent = "";
                int attchmentnr = 0;
                foreach (var attachment in attachments)
                {
                    Log.Debug("Processing attachment " + attachment.Key);
                    var requestContent = new MultipartFormDataContent();
                    // Null and zero-length streams are skipped without a request or an entry in
                    // the merged reply. Reading Length and the Seek below both need a seekable
                    // stream; otherwise NotSupportedException is thrown.
                    if (attachment.Value == null)
                    {
                        continue;
                    }

                    if (attachment.Value.Length == 0)
                    {
                        continue;
                    }
                    // Rewinds the stream so that one the caller has already read is still sent in
                    // full.
                    attachment.Value.Seek(0, SeekOrigin.Begin);
                    var imageContent = new StreamContent(attachment.Value);
                    imageContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/octet-stream");

                    requestContent.Add(imageContent, "Filedata", attachment.Key);

                    string metadatacontent;
                    StringContent stringcontent;
                    // Metadata is found by the file's key. If there is none, an empty JSON part is
                    // still sent, named after the file with .metadata.json appended.
                    if (metadata.TryGetValue(attachment.Key, out metadatacontent))
                    {
                        stringcontent = new StringContent(metadatacontent, Encoding.UTF8, "application/json");
                    }
                    else
                    {
                        Log.Debug("Exception: There was no metadata for file " + attachment.Key);
                        stringcontent = new StringContent("", Encoding.UTF8, "application/json");
                    }
                    requestContent.Add(stringcontent, "Metadata", attachment.Key + ".metadata.json");
                    HttpResponseMessage result = null;
                    var uploadurl = _urlToFotoware + _uploadDestinationName;

                    try
                    {
                        result = await client.PostAsync(uploadurl, requestContent).ConfigureAwait(false);
                    }
                    catch (TaskCanceledException tcex)
                    {
                        // HttpClient reports an elapsed Timeout as a TaskCanceledException. It is
                        // logged with a hint and rethrown unchanged.
                        Log.Debug("TaskCanceledException: " + tcex.CancellationToken.IsCancellationRequested +
                                  " Try to increase timeoutminutes in appsettings ");
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Log.Debug("Exception: " + ex);
                        throw;
                    }

                    Log.Debug("Status: " + result.StatusCode);
                    var content = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The reply is merged before the status check. Because content is passed by
                    // ref, the debug line below shows every reply after the first with its first
                    // six characters cut.
                    mergedResponseContent = MergeResponseContent<TResponse>(mergedResponseContent, ref content, ref attchmentnr);
                    if (Log.IsDebugEnabled)
                    { 
                       Log.Debug("response: " + content);
                    }
                    // The exception carries only the reason phrase, so the reply body appears only
                    // in the debug log.
                    if (!result.IsSuccessStatusCode) throw new Exception(result.ReasonPhrase);
                }

                // If every attachment was skipped, the merged text is empty and Json.NET returns
                // null.
                var response = JsonConvert.DeserializeObject<TResponse>(mergedResponseContent);

                return response;
            }

            throw new Exception("Missing access token");
        }

        /// <summary>
        /// Joins upload replies by editing the raw strings, not by parsing JSON. It drops the last
        /// three characters of the accumulated text and the first six of the new reply, then
        /// splices them with the literal ","href followed by the counter. The counter starts at 0
        /// and rises only on a merge, so the second reply gets href0 and the third href1. The
        /// result depends on the exact character layout of each reply.
        /// </summary>
        private static string MergeResponseContent<TResponse>(string mergedResponseContent, ref string content, ref int attchmentnr) where TResponse : FotowareResult
        {
            if (!string.IsNullOrEmpty(mergedResponseContent))
            {
                int i = mergedResponseContent.Length;
                mergedResponseContent = mergedResponseContent.Remove(i - 3, 3); //remove ]}]
                content = content.Remove(0, 6); //remove first { " data":
                mergedResponseContent = mergedResponseContent + "\",\"href" + attchmentnr + content;
                attchmentnr++;
            }
            else
            {
                mergedResponseContent += content;
            }
            Log.Debug("Merged Response Content " + mergedResponseContent);

            return mergedResponseContent;
        }

        /// <summary>
        /// Posts grant_type, client_id and client_secret as a form to fotoweb/oauth2/token and
        /// deserializes the reply without checking the HTTP status. Each key must be present in
        /// requestContent, because indexing a missing key gives null and ToString then throws.
        /// </summary>
        public async Task<TResponse> GetTokenAndExpireTime<TResponse>(JObject requestContent)
        where TResponse : FotowareResult
        {
            string accept = "application/json";
            string contenttype = "application/x-www-form-urlencoded";
            var url = _urlToFotoware + "fotoweb/oauth2/token";

            var handler = new HttpClientHandler()
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip
                | System.Net.DecompressionMethods.Deflate
            };
            var client = new HttpClient(handler);
            client.DefaultRequestHeaders.Add("Accept", accept);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(contenttype));

            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, url);

            httpRequestMessage.Content = new FormUrlEncodedContent(
                new List<KeyValuePair<string, string>>
                {
        new KeyValuePair<string, string>("grant_type", requestContent["grant_type"].ToString()), new KeyValuePair<string, string>("client_id", requestContent["client_id"].ToString()), new KeyValuePair<string, string>("client_secret",  requestContent["client_secret"].ToString())
                });

            httpRequestMessage.Content.Headers.Remove("Content-Type");
            httpRequestMessage.Content.Headers.Add("Content-Type", contenttype);
            var result = await client.SendAsync(httpRequestMessage).ConfigureAwait(false);
            var resultContent = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (Log.IsDebugEnabled)
            {
                // This parse is only for logging, with both tokens masked. When debug logging is
                // on, a reply that is not a JSON object makes it throw before deserialization.
                var loggableResponse = JObject.Parse(resultContent);
                if (loggableResponse["access_token"] != null) loggableResponse["access_token"] = "[redacted]";
                if (loggableResponse["refresh_token"] != null) loggableResponse["refresh_token"] = "[redacted]";
                Log.Debug("response:\n" + loggableResponse.ToString(Formatting.Indented));
            }
            var response = JsonConvert.DeserializeObject<TResponse>(resultContent);
            return response;

        }


        /// <summary>
        /// Deep-copies a request for logging and, when parameter.FileData exists, replaces the
        /// copy's bytes with their length. For example, 2048 bytes become "[snipped, length =
        /// 2048]".
        /// </summary>
        private static JToken RemoveBinaryDataFromLoggableRequest(JObject request)
        {
            var isUploadFile = request["parameter"]?["FileData"] != null;

            var loggableRequest = request.DeepClone();

            if (isUploadFile)
            {
                var byteCount = loggableRequest["parameter"]["FileData"].Value<byte[]>().Length;
                loggableRequest["parameter"]["FileData"] = $"[snipped, length = {byteCount}]";
            }

            return loggableRequest;
        }

    }
}
