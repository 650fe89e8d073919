/*
 * Serves a customer's encryption keys over HTTP: a customer fetches its active key, while super
 * users create keys and link or unlink them to a vapour client. Each action opens its own Db
 * context and authenticates through the base controller before any query reads Customer or
 * AdminUser. Key material comes only from Crypto, which returns an existing key for a key and
 * instance or makes a new one.
 */
using eDocument.Core.Web;
using static eDocument.Core.Web.ApiUser;
using eDocument.Core.Web.Filters;
using eDocument.Vault.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace eDocument.Vault.Controllers
{
    public class KeyController : BaseController
    {
        private static global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger<KeyController>();

        /// <summary>
        /// Carries no TokenAuthenticationFilter attribute, unlike the admin actions below, and
        /// returns the key value inside the instance JSON.
        /// </summary>
        [AcceptVerbs("GET")]
        [Route("{customerUsername}/key")]
        public HttpResponseMessage Get(string customerUsername)
        {
            Key key;
            KeyInstance instance;
            string keyAccessDeniedMessage;

            using (var db = new Db())
            {
                AuthenticateCustomer(customerUsername);

                // This lookup only decides the 404: when no key matches Customer.SaveResumeKeyId,
                // NotFound is returned before GetKeyAndInstance runs.
                key = db.Keys.Where(k => k.Id == Customer.SaveResumeKeyId).SingleOrDefault();
                if (key == null) return Request.CreateErrorResponse(HttpStatusCode.NotFound, "No key for given customer.");

                // The out parameters overwrite key, so the key and instance given to Crypto.GetKey
                // come from GetKeyAndInstance and not from the query above. A non-blank denial
                // message becomes a 403 with a JSON error body.
                GetKeyAndInstance(Customer.Id, out key, out instance, out keyAccessDeniedMessage);
                if (!string.IsNullOrWhiteSpace(keyAccessDeniedMessage)) {
                    return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.Error(keyAccessDeniedMessage));
                }

                var keyValue = Crypto.GetKey(key, instance);
                return Request.CreateResponse(HttpStatusCode.OK, instance.ToJson(keyValue));
            }
        }

        /// <summary>
        /// The body needs keyId and vapourClientId as GUID strings. If either field is missing or
        /// malformed, the Guid constructor throws instead of the action returning 400.
        /// </summary>
        [AcceptVerbs("PUT")]
        [Route("{customerUsername}/key/vapourAccess")]
        [TokenAuthenticationFilter(isRejectAnon: true, isAnonAllowed: false)]
        public HttpResponseMessage SetVapourAccess(string customerUsername, [FromBody] JObject request)
        {
            Log.Debug($"SetVapourAccess({request?.ToString(Formatting.Indented)})");
            using (var db = new Db())
            {
                AuthenticateAdminUser(customerUsername, Roles.SuperUser);

                var vapourClientId = new Guid(request.Value<string>("vapourClientId"));
                var keyId = new Guid(request.Value<string>("keyId"));
                // Single throws when the id is unknown or the key belongs to another customer, so
                // only this customer's keys can be relinked.
                var key = db.Keys.Single(k => k.Id == keyId && k.CustomerId == Customer.Id);

                // The client's existence is checked only through the admin's link row. A missing
                // row returns before SaveChanges, so the key keeps its old link.
                var adminUserOnClient = db.AdminUserOnVapourClients.Where(userOnClient => (userOnClient.AdminUserId == AdminUser.Id) && (userOnClient.VapourClientId == vapourClientId)).SingleOrDefault();
                if (adminUserOnClient == null) return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Admin user does not have access to vapour client");

                key.VapourClientId = vapourClientId;
                db.SaveChanges();
                return Request.CreateResponse(HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// Only keyId is read from the body, and unlike SetVapourAccess no admin-to-client link is
        /// required.
        /// </summary>
        [AcceptVerbs("DELETE")]
        [Route("{customerUsername}/key/vapourAccess")]
        [TokenAuthenticationFilter(isRejectAnon: true, isAnonAllowed: false)]
        public HttpResponseMessage DeleteVapourAccess(string customerUsername, [FromBody] JObject request)
        {
            Log.Debug($"DeleteVapourAccess({request?.ToString(Formatting.Indented)})");
            using (var db = new Db())
            {
                AuthenticateAdminUser(customerUsername, Roles.SuperUser);

                var keyId = new Guid(request.Value<string>("keyId"));
                var key = db.Keys.Single(k => k.Id == keyId && k.CustomerId == Customer.Id);
                key.VapourClientId = null;
                db.SaveChanges();
                return Request.CreateResponse(HttpStatusCode.OK);
            }
        }

        /// <summary>
        /// The body may be null or may omit vapourClientId, and in that case the new key is not
        /// linked to any client.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("{customerUsername}/key")]
        [TokenAuthenticationFilter(isRejectAnon: true, isAnonAllowed: false)]
        public HttpResponseMessage Create(string customerUsername, [FromBody] JObject request)
        {
            using (var db = new Db())
            {
                AuthenticateAdminUser(customerUsername, Roles.SuperUser);

                // ActiveKeyInstanceId is generated here and reused below as the instance Id, so
                // the key points at the instance saved with it. Both also share CreatedOn.
                var key = new Key
                {
                    CustomerId = Customer.Id,
                    Id = Guid.NewGuid(),
                    CreatedOn = DateTime.Now,
                    Status = KeyStatus.Active,
                    ActiveKeyInstanceId = Guid.NewGuid()
                };

                if (request != null && request["vapourClientId"] != null) {
                    var vapourClientId = new Guid(request.Value<string>("vapourClientId"));
                    var client = db.VapourClients.Where(vc => vc.Id == vapourClientId).SingleOrDefault();
                    if (client == null) return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "No vapour client with that id");

                    var adminUserOnClient = db.AdminUserOnVapourClients.Where(userOnClient => (userOnClient.AdminUserId == AdminUser.Id) && (userOnClient.VapourClientId == client.Id)).SingleOrDefault();
                    if (adminUserOnClient == null) return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Admin user does not have access to vapour client");

                    key.VapourClientId = client.Id;
                }

                var instance = new KeyInstance
                {
                    CreatedOn = key.CreatedOn,
                    KeyId = key.Id,
                    Id = key.ActiveKeyInstanceId,
                    Size = 3072,
                    Status = KeyStatus.Active
                };
                var adminUserOnKey = new AdminUserOnKey
                {
                    KeyId = key.Id,
                    AdminUserId = AdminUser.Id,
                    Roles = Roles.KeyCreator
                };
                db.Keys.Add(key);
                db.KeyInstances.Add(instance);
                db.AdminUsersOnKeys.Add(adminUserOnKey);
                // CreateKey runs after the rows are added but before SaveChanges, so if it throws,
                // nothing is stored.
                var privateKey = Crypto.CreateKey(key, instance);
                db.SaveChanges();
                return Request.CreateResponse(HttpStatusCode.OK, instance.ToJson(privateKey));
            }
        }
    }
}
