/*
 * Serves Web API endpoints for vapour clients. Admin users look up or create clients scoped to
 * their own customer. A client identified by header tokens can download attachments and bundles;
 * these are fetched from the configured vault API and decrypted with its customer's key. The admin
 * actions authenticate first, and their later lines read Customer and AdminUser. The download
 * actions call AuthenticateVapourClient first, which yields the api token forwarded upstream and
 * the client whose CustomerId selects the decryption key.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Common.Logging;
using eDocument.Vault.Models;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Vault.Controllers
{
  public sealed class VapourController : BaseController
  {
    private static ILog Log = LogManager.GetLogger<VapourController>();

    [AcceptVerbs("GET")]
    [Route("{customerUsername}/vapour/client/{vapourClientId}")]
    [TokenAuthenticationFilter(true, false)]
    public HttpResponseMessage GetVapourClient(string customerUsername, string vapourClientId)
    {
      // Authentication runs before Customer is read; the query is filtered by that customer's id,
      // so a client of another customer gets the same 400 as an unknown id.
      AuthenticateAdminUser(customerUsername, "[vault-access]");

      VapourClient vc;

      using (var db = new Db())
      {
        var customerId = Customer.Id;
        // new Guid throws FormatException on a malformed id, and SingleOrDefault throws if more
        // than one row matches.
        vc = db.VapourClients.Where(vc2 => vc2.Id == new Guid(vapourClientId) && vc2.CustomerId == customerId).SingleOrDefault();
        if (vc == null)
        {
          return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Client with that id not found.");
        }

        return Request.CreateResponse(HttpStatusCode.OK, vc);
      }
    }

    [AcceptVerbs("POST")]
    [Route("{customerUsername}/vapour/client/create")]
    [TokenAuthenticationFilter(true, false)]
    public HttpResponseMessage CreateVapourClient(string customerUsername, [FromBody]Newtonsoft.Json.Linq.JObject request)
    {
      // Creation requires the "[sa]" role, while reading a client requires "[vault-access]".
      AuthenticateAdminUser(customerUsername, "[sa]");

      using (var db = new Db())
      {
        var vc = new VapourClient();
        vc.Id = Guid.NewGuid();
        vc.Name = request.Value<string>("name");
        vc.CustomerId = Customer.Id;
        // The token is a fresh random GUID string, which AuthenticateVapourClient later matches
        // against the X-priroro-vaultToken header.
        vc.Token = Guid.NewGuid().ToString();
        db.VapourClients.Add(vc);

        // Links the creating admin to the new client with the "[creator]" role; both rows are
        // saved together by the single SaveChanges call below.
        var auvc = new AdminUserOnVapourClient();
        auvc.AdminUserId = AdminUser.Id;
        auvc.VapourClientId = vc.Id;
        auvc.Roles = "[creator]";
        db.AdminUserOnVapourClients.Add(auvc);

        db.SaveChanges();

        // Only the new id is returned; the token is available through GetVapourClient.
        return Request.CreateResponse(HttpStatusCode.OK, new CreatedId<Guid>(vc.Id));
      }
    }

    [AcceptVerbs("GET")]
    [Route("vapour/attachment/download")]
    public HttpResponseMessage DownloadAttachment(string pendingProcessId)
    {
      VapourClient vapourClient;
      string apiToken;
      HttpResponseMessage errorResponse;
      // This route has no token filter; the vapour client's header tokens are its only
      // authentication.
      if (!AuthenticateVapourClient(out apiToken, out vapourClient, out errorResponse))
        return errorResponse;

      var response = new HttpResponseMessage(HttpStatusCode.OK);
      using (var db = new Db())
      {
        // Single throws if the client's customer row is missing.
        var customer = db.Customers.Where(c => c.Id == vapourClient.CustomerId).Single();
        // PushStreamContent runs the callback after this action has returned and the 200 status is
        // sent, so the db context is already disposed and any later failure cannot change the
        // status.
        response.Content = new PushStreamContent(OnDownloadAttachmentStreamAvailable(customer, apiToken, pendingProcessId), "application/octet-stream");
        return response;
      }
    }

    private Action<Stream, HttpContent, System.Net.TransportContext> OnDownloadAttachmentStreamAvailable(Customer customer, string apiToken, string pendingProcessId)
    {
      return
      (
        (Stream outputStream, HttpContent httpContext, System.Net.TransportContext transportContext)
        =>
        {
          StreamAttachmentContent(outputStream, customer, apiToken, pendingProcessId);
        }
      );
    }

    private void StreamAttachmentContent(Stream outputStream, Customer customer, string apiToken, string pendingProcessId)
    {
      // The attachment id comes from a header, not the query string; HttpHeaders.GetValues throws
      // InvalidOperationException when the header is absent.
      var attchmentId = Request.Headers.GetValues("x-priroro-attachmentId")?.FirstOrDefault();
      Key key;
      KeyInstance keyInstance;
      string error;
      // Any non-blank error aborts before the upstream request is made.
      GetKeyAndInstance(customer.Id, out key, out keyInstance, out error);
      if (!string.IsNullOrWhiteSpace(error))
        throw new Exception(error);

      // With ApiUrl "A", customer id 7, process "p" and attachment "a", this yields
      // "A/7/vault/download/attachments/p/a".
      var request = string.Format("{0}/{1}/vault/download/attachments/{2}/{3}"
                                  , ConfigurationSettings.AppSettings["belbeVex.Vault.ApiUrl"]
                                  , customer.Id
                                  , pendingProcessId
                                  , attchmentId
                                  );

      var req = WebRequest.Create(request);
      req.Headers.Add("x-priroro-apiToken", apiToken);
      req.Method = "GET";

      // Upstream bytes are decrypted as they arrive rather than buffered; GetResponse throws
      // WebException on an error status.
      using (var httpStream = req.GetResponse().GetResponseStream())
      using (var decryptedStream = Crypto.GetDecryptStream(httpStream, key, keyInstance))
      {
        decryptedStream.CopyTo(outputStream);
        // Closing the output stream is what ends the pushed response; without it the client keeps
        // waiting.
        outputStream.Close();
      }
    }

    private bool AuthenticateVapourClient(out string apiToken, out VapourClient vapourClient, out HttpResponseMessage errorResponse)
    {
      // Only the first value of each header is used; header names are matched case-insensitively.
      var vaultToken = (Request.Headers.TryGetValues("X-priroro-vaultToken", out var vaultTokens) ? vaultTokens.FirstOrDefault() : null);
      apiToken = (Request.Headers.TryGetValues("X-priroro-apiToken", out var apiTokens) ? apiTokens.FirstOrDefault() : null);

      vapourClient = null;
      // Checks run in order: vault token, then api token, then client lookup, and every failure is
      // a 403. apiToken is set even when false is returned.
      if (string.IsNullOrWhiteSpace(vaultToken))
      {
        errorResponse = Request.CreateResponse(HttpStatusCode.Forbidden, Core.Web.JsonStatusResponse.Error("vaultToken is not specified."));
        return false;
      }

      if (string.IsNullOrWhiteSpace(apiToken))
      {
        errorResponse = Request.CreateResponse(HttpStatusCode.Forbidden, Core.Web.JsonStatusResponse.Error("apiToken is not specified."));
        return false;
      }

      // Calls the private token overload, not the public action of the same name.
      vapourClient = GetVapourClient(vaultToken);

      if (vapourClient == null)
      {
        errorResponse = Request.CreateErrorResponse(HttpStatusCode.Forbidden, "No vapour client for that token.");
        return false;
      }

      errorResponse = null;
      return true;
    }

    private VapourClient GetVapourClient(string vaultToken)
    {
      using (var db = new Db())
      {
        // SingleOrDefault throws if two clients share a token.
        var vapourClient = db.VapourClients.Where(vc => vc.Token == vaultToken).SingleOrDefault();
        return vapourClient;
      }
    }

    [AcceptVerbs("GET")]
    [Route("vapour/bundles/download")]
    public async Task<HttpResponseMessage> DownloadBundle()
    {
      VapourClient vapourClient;
      string apiToken;
      HttpResponseMessage errorResponse;
      if (!AuthenticateVapourClient(out apiToken, out vapourClient, out errorResponse))
        return errorResponse;

      var response = new HttpResponseMessage(HttpStatusCode.OK);
      // The bundle token is checked after client authentication, so a missing vault token yields
      // 403 before a missing bundle token yields 400.
      var bundleToken = (Request.Headers.TryGetValues("X-priroro-bundleToken", out var bundleTokens) ? bundleTokens.FirstOrDefault() : null);
      if (string.IsNullOrWhiteSpace(bundleToken))
        return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Missing header X-priroro-bundleToken");

      var json = await GetBundleContents(vapourClient, apiToken, bundleToken);
      response.Content = new StringContent(json.ToString());
      response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
      return response;
    }

    /// <summary>
    /// Shape of the upstream bundle JSON. Model holds "model", base64 ciphertext, and an optional
    /// "taskModels" object mapping names to base64 ciphertext.
    /// </summary>
    public class BoxItem
    {
      [JsonProperty("instanceId")]
      public string InstanceId;

      [JsonProperty("formId")]
      public string FormId;

      [JsonProperty("customerId")]
      public string CustomerId;

      [JsonProperty("model")]
      public JObject Model;

      [JsonProperty("refId")]
      public string RefId;

      [JsonProperty("processing")]
      public string Processing;

      [JsonProperty("actionState")]
      public string ActionState;

      [JsonProperty("bundleId")]
      public string BundleId;

      [JsonProperty("modelMetaXml")]
      public string ModelMetaXml;

      [JsonProperty("customer")]
      public Core.Consumer Customer { get; set; }
    }

    private async Task<JObject> GetBundleContents(VapourClient vapourClient, string apiToken, string bundleToken)
    {
      Log.DebugFormat(string.Format("StreamBundleContent({0}) start", bundleToken));

      try
      {
        var apiUrl = ConfigurationSettings.AppSettings["belbeVex.Vault.ApiUrl"];
        // The trailing slash is needed because a relative URI replaces the last base segment: base
        // "A/api" with the relative path below would resolve to "A/vapour/bundles/download"
        // instead of "A/api/vapour/bundles/download".
        if (!apiUrl.EndsWith("/"))
          apiUrl += "/";

        using (var client = new HttpClient())
        {
          client.BaseAddress = new Uri(apiUrl);
          client.DefaultRequestHeaders.Accept.Clear();
          client.DefaultRequestHeaders.Add("X-priroro-bundleToken", bundleToken);
          client.DefaultRequestHeaders.Add("X-priroro-apiToken", apiToken);

          // Only the bundle and api tokens are forwarded; the vault token stays here.
          var response = await client.GetAsync("vapour/bundles/download");

          // A non-2xx status throws HttpRequestException, which the catch below logs and rethrows.
          response.EnsureSuccessStatusCode();
          if (response.IsSuccessStatusCode)
          {
            var boxItem = await response.Content.ReadAsAsync<BoxItem>();
            var boxItemModel = boxItem.Model;

            string base64encryptedBaseModel = boxItemModel["model"].Value<string>();

            var binaryEncryptedBaseModel = Convert.FromBase64String(base64encryptedBaseModel);

            Key key;
            KeyInstance keyInstance;
            string error;
            // The key is chosen by the client's customer, and the same key and instance decrypt
            // the base model and every task model.
            GetKeyAndInstance(vapourClient.CustomerId, out key, out keyInstance, out error);

            var decryptedBaseModelBytes = Crypto.Decrypt(binaryEncryptedBaseModel, key, keyInstance);
            // The decrypted bytes are read as UTF-8 text and stored as a JSON string value, not
            // parsed into objects.
            var decryptedBaseModel = Encoding.UTF8.GetString(decryptedBaseModelBytes);

            var vapourModel = new JObject();
            vapourModel.Add("base", decryptedBaseModel);

            // If "taskModels" is absent or not an object, the cast gives null and the output has
            // no taskModels property.
            JObject taskModels = boxItemModel["taskModels"] as JObject;
            if (taskModels != null)
            {
              var targetTaskModels = new JObject();
              vapourModel.Add("taskModels", targetTaskModels);

              foreach (var task in taskModels.Properties())
              {
                // A property whose value is null is skipped and left out of the output.
                var taskModel = taskModels[task.Name];
                if (taskModel == null)
                  continue;

                string base64EncryptedTaskModel = taskModel.Value<string>();
                var binaryEncryptedTaskModel = Convert.FromBase64String(base64EncryptedTaskModel);

                var decryptedTaskModelBytes = Crypto.Decrypt(binaryEncryptedTaskModel, key, keyInstance);
                var decryptedTaskModel = Encoding.UTF8.GetString(decryptedTaskModelBytes);

                targetTaskModels.Add(task.Name, decryptedTaskModel);
              }
            }

            // Flattens the BoxItem fields into PascalCase properties; Models holds "base" plus the
            // optional "taskModels" of decrypted strings.
            var json = new JObject(
                 new JProperty("Models", vapourModel)
                 ,
                 new JProperty("ModelMetaXml", boxItem.ModelMetaXml)
                 ,
                 new JProperty("InstanceId", boxItem.InstanceId)
                 ,
                 new JProperty("FormId", boxItem.FormId)
                 ,
                 new JProperty("RefId", boxItem.RefId)
                 ,
                 new JProperty("BundleId", boxItem.BundleId)
                 ,
                 new JProperty("CustomerId", boxItem.CustomerId)
                 ,
                 new JProperty("Processing", boxItem.Processing)
                 ,
                 new JProperty("ActionState", boxItem.ActionState)
                 ,
                 new JProperty("Customer", JObject.FromObject(boxItem.Customer))
             );

            return json;
          }
          else
          {
            throw new Exception(response.ReasonPhrase);
          }
        }
      }
      catch (Exception ex)
      {
        // throw; rethrows the original exception with its stack trace after logging it.
        Log.Error(ex.Message, ex);
        throw;
      }
    }
  } // Controller
}
