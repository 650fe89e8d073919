/*
 * Two endpoints turn a client's encrypted case data into plaintext requests for a backend vault
 * API whose base address comes from the "belbeVex.Vault.ApiUrl" app setting. Both start in
 * CreateGetModelRequest, which decrypts the model and any task models with the customer's key via
 * DecryptModel. Unlock forwards that request to the model endpoint and relays the JSON reply.
 * GeneratePdf makes two backend calls. The first fetches encrypted map images, which DecryptImage
 * turns back into plain bytes. The second posts the model with those images added and returns the
 * reply bytes as a PDF attachment.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Vault.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;

namespace eDocument.Vault.Controllers
{
    public class CaseController : BaseController
    {
        [HttpPost]
        [Route("{customerUsername}/case/unlock")]
        [TokenAuthenticationFilter]
        public async Task<HttpResponseMessage> Unlock(string customerUsername, [FromBody] JObject json)
        {
            // Any exception, whether from parsing, decryption or authentication, is reported as
            // 403 with its message.
            try
            {
                // The backend gets plaintext, so decryption happens here, not upstream.
                var getModel = CreateGetModelRequest(json, customerUsername);
                return await SendGetModelRequest(getModel, customerUsername);
            }
            catch (Exception ex)
            {
                // Failures from the backend call itself come back as 500 from SendGetModelRequest,
                // not through this catch.
                return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.Error(ex.Message));
            }
        }

        [HttpPost]
        [Route("{customerUsername}/case/pdf")]
        [TokenAuthenticationFilter]
        public async Task<HttpResponseMessage> GeneratePdf(string customerUsername, [FromBody] JObject encryptedModel)
        {
            try
            {
                // The same decrypted request object is sent to the image endpoint, then extended
                // with images and sent again for the PDF.
                var modelWithImages = CreateGetModelRequest(encryptedModel, customerUsername);
                var apiUrl = System.Configuration.ConfigurationSettings.AppSettings["belbeVex.Vault.ApiUrl"];
                // Without a trailing slash, a relative path would replace the last segment of the
                // base URI instead of being appended to it.
                if (!apiUrl.EndsWith("/")) apiUrl += "/";
                // Read before the images are added, since it goes into the PDF query string rather
                // than the body.
                var instanceId = modelWithImages["instanceId"].ToString();
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(apiUrl);
                    var downloadUrl = $"vault/download/mapImagesList/{customerUsername}";
                    var response = await client.PostAsync(downloadUrl, new StringContent(modelWithImages.ToString()));
                    var responseContent = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.InternalServerError, responseContent);
                    }

                    // Each array element is expected to be an object with "base64" and "id"
                    // properties.
                    var mapImages = JArray.Parse(responseContent);
                    foreach (JObject imageObject in mapImages)
                    {
                        var mapImageBase64 = imageObject.GetValue("base64").ToString();
                        var decryptedImage = DecryptImage(Convert.FromBase64String(mapImageBase64), Customer.Id);
                        var mapImageId = imageObject.GetValue("id");
                        // The image is stored under a key built from its id, so an image with id 7
                        // becomes "map_7" beside "user", "instanceId" and "model".
                        modelWithImages[$"map_{mapImageId}"] = Convert.ToBase64String(decryptedImage);
                    }
                }
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(apiUrl);
                    var response = await client.PostAsync($"vault/download/pdf/{customerUsername}?instanceId={instanceId}", 
                        new StringContent(modelWithImages.ToString(Formatting.Indented)));
                    // A failed PDF call throws here, and the outer catch turns that into a 403.
                    response.EnsureSuccessStatusCode();
                    var encryptedPdf = await response.Content.ReadAsByteArrayAsync();
                    // The reply bytes are returned unchanged.
                    var pdfContent = encryptedPdf;
                    var pdf = new HttpResponseMessage(HttpStatusCode.OK);
                    pdf.Content = new ByteArrayContent(pdfContent);
                    pdf.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
                    pdf.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
                    return pdf;
                }
            }
            catch (Exception ex)
            {
                return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.Error(ex.Message));
            }
        }
        /// <summary>
        /// Decrypts one image using the key that GetKeyAndInstance resolves for customerId, and
        /// throws that method's error text when it reports one.
        /// </summary>
        public static byte[] DecryptImage(Byte[] encryptedMapImage, Guid customerId)
        {
            Key key;
            KeyInstance keyInstance;
            string error;
            GetKeyAndInstance(customerId, out key, out keyInstance, out error);
            if (!String.IsNullOrWhiteSpace(error))
                throw new Exception(error);

            var encryptedImageStream = new MemoryStream();
            encryptedImageStream.Write(encryptedMapImage, 0, encryptedMapImage.Length);
            // Rewinds the stream after writing so the decrypt stream reads from the first byte.
            encryptedImageStream.Position = 0;
            using (var decryptedImageStream = new MemoryStream())
            {
                // Both source streams are disposed before ToArray, so all decrypted output has
                // been copied by the time it is read.
                using (encryptedImageStream)
                using (var decryptStream = Crypto.GetDecryptStream(encryptedImageStream, key, keyInstance))
                {
                    decryptStream.CopyTo(decryptedImageStream);
                }
                return decryptedImageStream.ToArray();
            }
        }
        /// <summary>
        /// Authenticates the customer from the route username on every call, then base64-decodes
        /// the string, decrypts it with that customer's key and reads the result as UTF-8 text.
        /// </summary>
        private String DecryptModel(string customerUsername, string encryptedModelString)
        {
            Key key;
            KeyInstance keyInstance;
            string error;
            var customer = AuthenticateCustomer(customerUsername);
            GetKeyAndInstance(customer.Id, out key, out keyInstance, out error);
            if (!String.IsNullOrWhiteSpace(error))
                throw new Exception(error);

            byte[] modelString = System.Convert.FromBase64String(encryptedModelString);
            byte[] decryptedModel = Crypto.Decrypt(modelString, key, keyInstance);
            var modelStr = System.Text.Encoding.UTF8.GetString(decryptedModel);
            return modelStr;
        }
        /// <summary>
        /// Posts the request to the path from GetUrl and returns the backend's JSON object with
        /// 200. A non-success status becomes a 500 carrying the backend's body.
        /// </summary>
        private async Task<HttpResponseMessage> SendGetModelRequest(JObject json, string customerUsername)
        {
            var apiUrl = System.Configuration.ConfigurationSettings.AppSettings["belbeVex.Vault.ApiUrl"];
            if (!apiUrl.EndsWith("/")) apiUrl += "/";
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(apiUrl);
                var url = GetUrl(customerUsername);
                var response = await client.PostAsync(url, new StringContent(json.ToString()));
                var responseContent = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    return Request.CreateErrorResponse(HttpStatusCode.InternalServerError, responseContent);
                }

                var result = JObject.Parse(responseContent);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
        }
        /// <summary>
        /// Overridable target path; for "acme" the default is "acme/vault/model".
        /// </summary>
        protected virtual string GetUrl(string customerUsername)
        {
            return $"{customerUsername}/vault/model";
        }
        /// <summary>
        /// Turns {"instanceId", "model", "taskModels"?} with encrypted strings into {"user",
        /// "instanceId", "model", "taskModels"?} with plaintext. The user comes from the
        /// authenticated principal and includes its roles.
        /// </summary>
        private JObject CreateGetModelRequest(JObject json, string customerUsername)
        {
            // A missing or malformed instanceId throws here, before anything is decrypted.
            var instanceId = new Guid(json["instanceId"].Value<string>());
            var encryptedModelString = json["model"].Value<string>();
            var modelString = DecryptModel(customerUsername, encryptedModelString);
            // The cast requires the principal set by the token filter to be an ApiUserPrincipal.
            var apiUser = ((ApiUser.ApiUserPrincipal)RequestContext.Principal).ApiUser;
            var request = new JObject(
                new JProperty("user", apiUser.ToJson(includeRoles: true)),
                new JProperty("instanceId", instanceId.ToString()),
                new JProperty("model", modelString)
            );
            var taskModels = json["taskModels"] as JObject;
            // A missing, non-object or empty taskModels leaves the key out of the request
            // entirely.
            if (taskModels != null && taskModels.Properties().Count() > 0)
            {
                var obj = new JObject();
                request["taskModels"] = obj;
                foreach (JProperty prop in taskModels.Properties())
                {
                    string name = prop.Name;
                    JToken token = taskModels[name];
                    var taskModelString = token.Value<string>();
                    // Each task model is decrypted separately, so every one repeats the customer
                    // authentication and key lookup.
                    var tasModelStr = DecryptModel(customerUsername, taskModelString);
                    obj.Add(name, tasModelStr);
                }
            }
            return request;
        }
    }
}
