/*
 * Decrypts data for vault callers: either a model plus its per-task models sent with a client
 * token, or a batch of Base64 map images for an authenticated customer. The model route resolves
 * the token to a VapourClients row and loads that client's customer. It then passes each Base64
 * string to the private DecryptModel overload, which authenticates the customer by username and
 * fetches its key and key instance before calling Crypto.Decrypt. The reply is a JObject whose
 * "model" and "taskModels" hold the decrypted text. Any failure on the model route is logged and
 * returned as 403 with the exception message.
 */
using Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web.Http;
using eDocument.Core.Web;
using eDocument.Vault.Models;
using eDocument.Core.Web.Filters;

namespace eDocument.Vault.Controllers
{
    public class PriroroApiController : BaseController
    {
        static ILog Log = LogManager.GetLogger(typeof(ApiController));

        [AcceptVerbs("POST")]
        [Route("{customerUsername}/api/decryptModel")]
        public HttpResponseMessage DecryptModel(string customerUsername, [FromBody] JObject json)
        {
            try
            {
                // vaultToken picks the client, and through it the customer; the route's
                // customerUsername is not passed on from here.
                var token = json["vaultToken"].Value<string>();
                // the encrypted model as its callers send it (CoreModel.JsonSerializeEncrypted: model, taskModels)
                var encryptionModel = json["model"] as JObject;
                Log.Debug($"encryptionModel - {encryptionModel}");

                return DecryptModels(encryptionModel, token);
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.Error(e.Message));
            }
        }

        [AcceptVerbs("POST")]
        [Route("{customerUsername}/api/decryptMapImages")]
        public HttpResponseMessage DecryptMapImages(string customerUsername, [FromBody] JArray encryptedMapImages)
        {
            AuthenticateCustomer(customerUsername);
            var response = new JObject();
            // Each item needs "base64" and "id", and the result keys are "map_" plus the id: ids 3
            // and 7 give map_3 and map_7, and a repeated id overwrites the earlier entry.
            foreach (JObject obj in encryptedMapImages)
            {
                var encryptedImage = obj.GetValue("base64").ToString();
                
                var decrypted = CaseController.DecryptImage(Convert.FromBase64String(encryptedImage), Customer.Id);
                var id = obj.GetValue("id");
                response[$"map_{id}"] = System.Convert.ToBase64String(decrypted);
            }
            return Request.CreateResponse(HttpStatusCode.OK, response);
        }

        private HttpResponseMessage DecryptModels(JObject json, string token)
        {
            
            using (var db = new Db())
            {
                // Single throws when no client, or more than one, has this token.
                var client = db.VapourClients.Single(c => c.Token == token);
                Log.Debug($"DecryptModel customerId: {client.CustomerId}");

                Key key;
                KeyInstance instance;
                string keyError;
                var customer = db.Customers.AsNoTracking().Single(x => x.Id == client.CustomerId);
                // A non-blank keyError stops the request before any decryption.
                GetKeyAndInstance(client.CustomerId, out key, out instance, out keyError);
                if (!String.IsNullOrWhiteSpace(keyError))
                {
                    Log.Error($"KeyError {keyError}");
                    throw new Exception(keyError);
                }

                // json is the inner "model" object, so it carries its own "model" string and an
                // optional "taskModels" object.
                var encryptedModel = json["model"].Value<string>();
                var decryptedModel = DecryptModel(customer.Username, encryptedModel);
                var responseObj = new JObject(new JProperty("model", decryptedModel));


                var encryptedTaskModels = json["taskModels"] as JObject;
                // A missing or empty taskModels object leaves that key out of the reply instead of
                // returning an empty object.
                if (encryptedTaskModels != null && encryptedTaskModels.Properties().Count() != 0)
                {
                    var decrypteTaskModels = new JObject();
                    responseObj["taskModels"] = decrypteTaskModels;

                    foreach (JProperty property in encryptedTaskModels.Properties())
                    {

                        // Task ids become property names in the output, mapping each task id to
                        // its decrypted text.
                        var taskId = property.Name;

                        var encryptedTaskModel = encryptedTaskModels[taskId];
                        string encryptedStr = encryptedTaskModel.Value<string>();
                        var decrypteTaskModel = DecryptModel(customer.Username, encryptedStr);
                        decrypteTaskModels.Add(taskId, decrypteTaskModel);
                    }
                }
                return Request.CreateResponse(HttpStatusCode.OK, responseObj);
            }
        }

        private string DecryptModel(string customerUsername, string encryptedModelString)
        {
            // Every call authenticates the customer and looks up the key again, so a request with
            // n task models does n+1 lookups.
            var customer = AuthenticateCustomer(customerUsername);
            Key key;
            KeyInstance instance;
            string error;
            GetKeyAndInstance(customer.Id, out key, out instance, out error);

            if (!String.IsNullOrWhiteSpace(error))
                throw new Exception(error);
            var encryptedModel = Convert.FromBase64String(encryptedModelString);

            var model = Crypto.Decrypt(encryptedModel, key, instance);
            // The decrypted bytes are read as UTF-8, so each model goes back as a string, not as
            // parsed JSON.
            var modelString = Encoding.UTF8.GetString(model);
            return modelString;
        }
    }
}
