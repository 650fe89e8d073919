/*
 * Sends request bodies to the remote service over HTTP and turns the replies into typed results.
 * Each public method either converts its typed request with ToJson or takes a ready JObject, then
 * passes it with a fixed endpoint URL to SendContent. SendContent posts the JSON and throws on a
 * non-success HTTP status. It then deserializes the body into the expected Result subtype and
 * calls AssertSuccess, so a caller receives either a successful response or an exception. With
 * debug logging on, requests are logged with the key masked and file bytes replaced by a length
 * note.
 */
using Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace eDocument.Public360
{
    public sealed class SifService : ISifService
    {
        private static readonly ILog Log = LogManager.GetLogger<SifService>();

        private readonly string _createCaseUrl;
        private readonly string _createFileUrl;
        private readonly string _createDocumentUrl;
        private readonly string _synchronizePrivatePersonUrl;
        private readonly string _synchronizeEnterpriseUrl;
        private readonly string _getEnterprisesUrl;
        private readonly string _getPrivatePersonsUrl;

        /// <summary>
        /// Each endpoint URL is built once by appending a fixed path and the key as the authkey
        /// query parameter, so every stored URL carries the key; this is why SendContent masks it
        /// before logging.
        /// </summary>
        public SifService(string url, string key)
        {
            _createCaseUrl = url + "/Biz/v2/api/call/SI.Data.RPC/SI.Data.RPC/CaseService/CreateCase" + "?authkey=" + key;
            _createFileUrl = url + "/Biz/v2/api/call/SI.Data.RPC/SI.Data.RPC/FileService/Upload" + "?authkey=" + key;
            _createDocumentUrl = url + "/Biz/v2/api/call/SI.Data.RPC/SI.Data.RPC/DocumentService/CreateDocument" + "?authkey=" + key;
            _synchronizePrivatePersonUrl = url + "/Biz/v2/api/call/SI.Data.RPC/SI.Data.RPC/ContactService/SynchronizePrivatePerson" + "?authkey=" + key;
            _synchronizeEnterpriseUrl = url + "/Biz/v2/api/call/SI.Data.RPC/SI.Data.RPC/ContactService/SynchronizeEnterprise" + "?authkey=" + key;
            _getEnterprisesUrl = url + "/Biz/v2/api/call/SI.Data.RPC/SI.Data.RPC/ContactService/GetEnterprises" + "?authkey=" + key;
            _getPrivatePersonsUrl = url + "/Biz/v2/api/call/SI.Data.RPC/SI.Data.RPC/ContactService/GetPrivatePersons" + "?authkey=" + key;


        }

        private async Task<CreateCaseResponse> CreateCase(JObject request)
        {
            return await SendContent<CreateCaseResponse>(_createCaseUrl, request);
        }

        public async Task<CreateCaseResponse> CreateCase(CreateCaseRequest request)
        {
            return await CreateCase(request.ToJson());
        }

        private async Task<UploadFileResponse> UploadFile(JObject request)
        {
            return await SendContent<UploadFileResponse>(_createFileUrl, request);
        }

        public async Task<UploadFileResponse> UploadFile(UploadFileRequest uploadFileRequest)
        {
            return await UploadFile(uploadFileRequest.ToJson());
        }

        /// <summary>
        /// The typed request is serialized and routed through CreateDocumentWithUploadedFiles;
        /// documents have no public JObject overload.
        /// </summary>
        public async Task<DocumentOperationResponse> CreateDocument(CreateDocumentRequest createDocumentRequest)
        {
            return await CreateDocumentWithUploadedFiles(createDocumentRequest.ToJson());
        }

        public async Task<SynchronizePrivatePersonResponse> SynchronizePrivatePerson(SynchronizePrivatePersonRequest request)
        {
            return await SynchronizePrivatePerson(request.ToJson());
        }

        public async Task<SynchronizePrivatePersonResponse> SynchronizePrivatePerson(JObject request)
        {
            SynchronizePrivatePersonResponse synchronizePrivatePersonResponse = await SendContent<SynchronizePrivatePersonResponse>(_synchronizePrivatePersonUrl, request);

            return synchronizePrivatePersonResponse;
        }

        public async Task<SynchronizeEnterpriseResponse> SynchronizeEnterprise(SynchronizeEnterpriseRequest request)
        {
            return await SynchronizeEnterprise(request.ToJson());
        }

        public async Task<SynchronizeEnterpriseResponse> SynchronizeEnterprise(JObject request)
        {
            SynchronizeEnterpriseResponse response = await SendContent<SynchronizeEnterpriseResponse>(_synchronizeEnterpriseUrl, request);
            return response;
        }

        public async Task<GetEnterprisesResponse> GetEnterprises(GetEnterprisesRequest request)
        {
            return await GetEnterprises(request.ToJson());
        }

        public async Task<GetEnterprisesResponse> GetEnterprises(JObject request)
        {
            GetEnterprisesResponse response = await SendContent<GetEnterprisesResponse>(_getEnterprisesUrl, request);
            return response;
        }

        public async Task<GetPrivatePersonsResponse> GetPrivatePersons(GetPrivatePersonsRequest request)
        {
            return await GetPrivatePersons(request.ToJson());
        }

        public async Task<GetPrivatePersonsResponse> GetPrivatePersons(JObject request)
        {
            GetPrivatePersonsResponse response = await SendContent<GetPrivatePersonsResponse>(_getPrivatePersonsUrl, request);
            return response;
        }

        private async Task<DocumentOperationResponse> CreateDocumentWithUploadedFiles(JObject request)
        {
            return await SendContent<DocumentOperationResponse>(_createDocumentUrl, request);
        }

        /// <summary>
        /// Constrained to Result so RawResponse and AssertSuccess are available on the deserialized
        /// reply.
        /// </summary>
        private static async Task<TResponse> SendContent<TResponse>(string url, JObject request)
        where TResponse : Result
        {       
            if (Log.IsDebugEnabled)
            {
                // Runs only when debug logging is on, so the deep clone and regex cost nothing
                // otherwise.
                JToken logRequest = RemoveBinaryDataFromLoggableRequest(request);
                // Masks the key value up to the next & or the end, so ...authkey=abc&x=1 logs as
                // ...authkey=***&x=1.
                string logUrl = Regex.Replace(url, "authkey=[^&]*", "authkey=***");

                Log.Debug($"SendContent(url: {logUrl}, request: \n{logRequest.ToString(Newtonsoft.Json.Formatting.Indented)}\n)");
            }

            // Accepting gzip and deflate lets the handler decompress replies before
            // ReadAsStringAsync reads them.
            var handler = new HttpClientHandler()
            {
                AutomaticDecompression = System.Net.DecompressionMethods.Deflate | System.Net.DecompressionMethods.GZip
            };

            using HttpClient client = new HttpClient(handler);
            // Sets a five-minute limit per call; when it runs out, PostAsync throws a
            // TaskCanceledException instead of returning a response.
            client.Timeout = TimeSpan.FromSeconds(300);


            // The whole JObject, including any file data, is sent as UTF-8 JSON text; only the
            // logged copy is trimmed.
            StringContent requestcontent = new StringContent(request.ToString(), Encoding.UTF8, "application/json");
            using HttpResponseMessage result = await client.PostAsync(url, requestcontent).ConfigureAwait(false);
            // The body is read before the status check so it can be logged. On failure it is
            // dropped, and the exception carries only the status code and reason phrase.
            string content = await result.Content.ReadAsStringAsync().ConfigureAwait(false);

            if (Log.IsDebugEnabled)
            {
                if (result.IsSuccessStatusCode)
                {
                    // Only successful replies are parsed for the debug log.
                    Log.Debug("response:\n" + JObject.Parse(content).ToString(Newtonsoft.Json.Formatting.Indented));
                }
            }

            if (!result.IsSuccessStatusCode)
                throw new Exception($"SIF response: {result.StatusCode}: {result.ReasonPhrase}");

            // Json.NET fills the TResponse properties from matching keys; RawResponse is then set
            // from the text so AssertSuccess can report it.
            TResponse response = JsonConvert.DeserializeObject<TResponse>(content);
            response.RawResponse = content;

            // Throws if the body's Successful flag is false, even though the HTTP status was a
            // success.
            response.AssertSuccess();
            return response;
        }

        private static JToken RemoveBinaryDataFromLoggableRequest(JObject request)
        {
            // Presence is checked first, so a request without a parameter or FileData key passes
            // through as a plain clone.
            bool containsFile = request["parameter"] != null && request["parameter"]["FileData"] != null;

            // Clones the request so the copy actually sent keeps its file data.
            JToken logRequest = request.DeepClone();
            if (containsFile)
            {
                // The length is the byte count of the file data once converted to a byte array,
                // not the length of its JSON text.
                int length = logRequest["parameter"]["FileData"].Value<byte[]>().Length;

                // Replaces the data with a marker, so for example a 1024-byte file logs as
                // [snipped, length = 1024].
                logRequest["parameter"]["FileData"] = $"[snipped, length = {length}]";
            }

            return logRequest;
        }
    }
}
