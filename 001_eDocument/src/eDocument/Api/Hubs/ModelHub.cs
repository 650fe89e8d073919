/*
 * A SignalR hub that keeps a browser client's JSON model in AutosaveStorage, keyed by user id and
 * autosave guid, and writes that model to the database when the client goes away. On connect or
 * reconnect the hub tells the caller either needModel or serverConnected. After needModel the
 * client calls InitModel to seed storage, and it then sends single field or meta edits through
 * SetValue. When the connection drops or the session times out, PersistAutosavedModel turns the
 * JSON into a core model and saves it, and Discard then removes the stored entry. Abort removes
 * the entry without saving.
 */
using eDocument.Core.Model;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using eDocument.Core.Web;
using System.Runtime.CompilerServices;
using eDocument.Core.Web.Filters;
using System.Security.Cryptography.X509Certificates;
using eDocument.Api.Controllers;
using eDocument.Server.Model.Responses;
using eDocument.Server;
using eDocument.DOM;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Model;

namespace eDocument.Api.Hubs
{
    public class ModelHub : Hub
    {
        /// <summary>
        /// SignalR creates a hub instance per call, so the key is loaded on every call. Only
        /// PersistAutosavedModel uses it, to deserialize the JSON model.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly bool _debug;
        public ModelHub()
        {
            _privateKey = CoreModelKeyStore.GetKey();
            // TryParse leaves the flag false when the setting is missing or is not a boolean.
            bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["eDocument.Api.IsDebug"], out bool isDebug);
            _debug = isDebug;
        }
        public override Task OnConnected()
        {
            // Client side will request a client for a given entityId if it doesn't alrady have one and if an entityId is available.
            string autosaveId = Context.QueryString["autosaveId"];
            // Without an autosave id the client is not editing an autosaved model, so the
            // connection goes ahead with no messages.
            if (string.IsNullOrWhiteSpace(autosaveId))
                return base.OnConnected();

            // The Guid constructor throws FormatException on a malformed id.
            Guid autosaveIdT = new Guid(autosaveId);
            string userId = this.GetUserId();
            // An anonymous caller has no storage key, so nothing is looked up.
            if (string.IsNullOrWhiteSpace(userId))
                return base.OnConnected();

            string key = AutosaveStorage.GetAutosaveKey(userId, autosaveIdT);
            // Interning maps equal key strings to one object, so every connection with the same
            // key shares this lock. OnDisconnected takes the same lock, so a new connection cannot
            // read an entry while a disconnect is persisting or removing it.
            lock (String.Intern(key))
            {
                var wro = AutosaveStorage.Get(userId, autosaveIdT);
                if (wro == null || wro.Model == null)
                {
                    // Asks the client to send its whole model through InitModel.
                    Clients.Caller.needModel();
                }
                else
                {
                    // The disconnect and reconnect handlers only know the connection id, so they
                    // find the entry through this association.
                    AutosaveStorage.AssociateWithConnectionId(userId, autosaveIdT, Context.ConnectionId);
                    Clients.Caller.serverConnected();
                }
            }
            return base.OnConnected();
        }

        public void InitModel(string customerUsername, string autosaveId, string jsonString)
        {
            string userId = this.GetUserId();
            if (string.IsNullOrWhiteSpace(userId))
                return;

            // DateParseHandling.None keeps date strings as plain strings instead of turning them
            // into DateTime tokens, so they are stored as the client sent them.
            JObject jsonModel = (JObject)JsonConvert.DeserializeObject(jsonString, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            // A fresh model counts as changed, so PersistAutosavedModel saves it even if the
            // client never edits it.
            bool markAsDirty = true;
            using (var entities = new PriroroContext())
            {
                // A row with this autosave id means the model was already saved as an instance.
                var instance = entities.Instances.FirstOrDefault(i => i.AutosaveId == new Guid(autosaveId));
                // If jsonModel sent to this function contains a guid that is already used as an instance, we don't want to save it as an instance!
                if (instance != null)
                {
                    markAsDirty = false;      // The client already has a finished instance, thus it does not need to "save" it again.
                    // If an instance is already saved, also delete any instance that might exist because of an autosave.
                    if (instance.IsCreatedByAutosave)
                    {
                        // The delete uses the customer's request context, with the hub user as
                        // submitter, and also removes the stored core model.
                        var coreService = new CoreService();
                        var request = coreService.CreateRequest<DeleteInstanceRequest>(customerUsername);
                        request.eDocumentInstanceID = instance.Id;
                        request.DeleteCoreModel = true;
                        request.SubmitUser = new eDocument.Server.Model.SubmitUser { Username = userId };
                        DeleteInstanceResponse response = coreService.DeleteInstance(request);
                        if (!response.IsSuccess)
                        {
                            // We don't really care about the result of this - an instance will be recreated upon saving.
                        }
                    }
                }
            }

            Guid autosaveIdT = new Guid(autosaveId);
            // Storage is seeded first, because AssociateWithConnectionId links to an existing
            // entry. This matches the success path of OnConnected.
            AutosaveStorage.Initialize(customerUsername, userId, autosaveIdT, jsonModel, markAsDirty);
            AutosaveStorage.AssociateWithConnectionId(userId, autosaveIdT, Context.ConnectionId);
            Clients.Caller.serverConnected();
        }
        /// <summary>
        /// Client explicitly informs the server that its session has timed out.
        /// </summary>
        public void ClientSessionTimeout()
        {
            // Persisting comes first because PersistAutosavedModel finds the model by connection
            // id, and Discard removes that link.
            PersistAutosavedModel();
            this.Discard(Context.ConnectionId);
        }
        /// <summary>
        /// Client explicitly frees all data
        /// </summary>
        public void Abort()
        {
            // Discard memoized data, but do not persist changes
            this.Discard(Context.ConnectionId);
        }
        public string GetUserId()
        {
            string userId = null;
            // In AD mode the user is the authenticated Windows or AD principal. Otherwise the user
            // comes from the token cookie, decoded with the shared symmetric key, and is
            // identified by its hashed id.
            if (TokenAuthenticationFilter.IsAd)
            {
                if (Context.User.Identity.IsAuthenticated)
                    userId = Context.User.Identity.Name;
            }
            else
            {
                string token = null;
                if (Context.Request.Cookies.TryGetValue("token", out Cookie tokenCookie) && tokenCookie != null)
                    token = tokenCookie.Value;
                if (!string.IsNullOrEmpty(token))
                {
                    var user = ApiUser.FromToken(token, TokenAuthenticationFilter.SymmetricKey);
                    if (user != null)
                        userId = user.IdHashed;
                }
            }
            // Null means no user. Callers treat a blank id as "do nothing".
            return userId;
        }
        /// <summary>
        /// Client requests that value with specified ID is set.
        /// </summary>
        /// <param name="autosaveId"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        public void SetValue(string autosaveId, string id, string value, string type)
        {
            var userId = this.GetUserId();
            var model = AutosaveStorage.Get(userId, new Guid(autosaveId));
            if (model == null || model.Model == null)
            {
                Clients.Caller.needModel();
            }
            else
            {
                // Only field edits set IsDirty, so meta edits alone never make a new model worth
                // persisting. Any other type value still updates storage with the model unchanged
                // and sends the confirmation.
                if (type == "field")
                {
                    model.IsDirty = true;
                    SetFieldValue(id, value, model.Model);
                }
                else if (type == "meta")
                {
                    SetMetaValue(id, value, model.Model);
                }
                AutosaveStorage.Update(userId, new Guid(autosaveId), model.Model);
                // The confirmation is sent as a plain text message, for example "saved f1 = 5".
                Clients.Caller.broadcastMessage("saved " + id + " = " + value);
            }
        }
        /// <summary>
        /// Creates missing parents and then sets meta[name].v. For example, ("title","A") on {}
        /// gives {"meta":{"title":{"v":"A"}}}.
        /// </summary>
        private static void SetMetaValue(string name, string value, JObject model)
        {
            if (model["meta"] == null)
                model["meta"] = new JObject();
            if (model["meta"][name] == null)
                model["meta"][name] = new JObject();
            // The placeholder object is overwritten on the next line, so v always ends up a
            // string.
            if (model["meta"][name]["v"] == null)
                model["meta"][name]["v"] = new JObject();

            model["meta"][name]["v"] = value;
        }
        /// <summary>
        /// Builds fields[fieldId].value.v the same way. For example, ("f1","5") gives
        /// {"fields":{"f1":{"value":{"v":"5"}}}}, and the value is stored as a string whatever the
        /// field type.
        /// </summary>
        private static void SetFieldValue(string fieldId, string value, JObject model)
        {
            if (model["fields"] == null)
                model["fields"] = new JObject();
            if (model["fields"][fieldId] == null)
                model["fields"][fieldId] = new JObject();
            if (model["fields"][fieldId]["value"] == null)
                model["fields"][fieldId]["value"] = new JObject();
            if (model["fields"][fieldId]["value"]["v"] == null)
                model["fields"][fieldId]["value"]["v"] = new JObject();
            model["fields"][fieldId]["value"]["v"] = value;
        }
        public override Task OnReconnected()
        {
            var userId = this.GetUserId();
            if (string.IsNullOrWhiteSpace(userId))
                return base.OnReconnected();


            // The lookup uses the connection id, not the query string, because the association was
            // made when the client connected or initialized. If storage no longer holds it, the
            // client is asked to resend.
            var model = AutosaveStorage.GetByConnectionId(Context.ConnectionId);
            if (model == null || model.Model == null)
            {
                Clients.Caller.needModel();
            }
            else
            {
                Clients.Caller.serverConnected();
            }
            return base.OnReconnected();
        }
        public override Task OnDisconnected(bool stopCalled)
        {
            string key = AutosaveStorage.GetAutosaveKeyByConnectionId(Context.ConnectionId);
            // No key means this connection was never associated with an entry, so there is nothing
            // to save.
            if (string.IsNullOrWhiteSpace(key))
            {
                return base.OnDisconnected(stopCalled);
            }
            lock (String.Intern(key))
            {
                // Saving and removal happen under the key's lock so a new connection with the same
                // key cannot see a half-finished state.
                this.PersistAutosavedModel();
                this.Discard(Context.ConnectionId);
                return base.OnDisconnected(stopCalled);
            }
        }
        private void PersistAutosavedModel()
        {
            var model = AutosaveStorage.GetByConnectionId(Context.ConnectionId);
            if (model == null)
                return;
            // A new model that was never changed would only create an instance that is later
            // thrown away.
            if (model.IsNew && !model.IsDirty)
            {
                // There is no point in creating a new model only for it to be discarded, since it was never changed.
                return;
            }
            var coreService = new CoreService();
            var jsonModel = model.Model;
            // The template version and reference id are read from the JSON itself and used to
            // fetch the template needed for deserialization. A failed fetch throws.
            string templateVersionId = InstancesBaseController.GetTemplateVersionIdFromJsonModel(jsonModel);
            string refId = InstancesBaseController.GetRefIdFromJsonModel(jsonModel);
            priroRo template;
            GetEDocumentTemplateResponse templateResponse = TemplatesController.GetTemplate(
                coreService,
                templateVersionId,
                model.CustomerUsername,
                out template,
                refId: refId);
            if (!templateResponse.IsSuccess)
                throw new Exception(templateResponse.Message);
            // The scope carries the endpoint returned with the template for the deserialization
            // and saving inside it.
            using (eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                var coreModel = eDocument.Core.Model.CoreModel.JsonDeserialize(jsonModel, template, _privateKey);
                coreModel.SubmituserUsername = model.Username;

                // Persist...
                if (coreModel.TaskId == null || coreModel.TaskId == Guid.Empty)
                {
                    var request = InstancesBaseController.CreatePersistRequest<SavevlaRenInstanceRequest>(template, coreModel, model.CustomerUsername);
                    var response = coreService.SaveInstance(request);
                    if (response.IsSuccess && response.CreatedNewInstance)
                    {
                        // Set instance as created by autosave so that its eventual deletion does not generate error messages.
                        using (var db = new PriroroContext())
                        {
                            // Single throws if the saved instance row is missing. The autosave
                            // flags let InitModel find this instance later and delete it once the
                            // client has a finished one.
                            var instance = db.Instances.Single(i => i.Id == coreModel.eDocumentInstanceID);
                            instance.IsCreatedByAutosave = true;
                            instance.AutosaveId = coreModel.AutosaveId;
                            db.SaveChanges();
                        }
                    }
                    if (!response.IsSuccess)
                        throw new Exception(response.Message);
                }
                else
                {
                    using (var db = new PriroroContext())
                    {
                        // Single throws when no task has this id, so the exception reaches the
                        // caller of PersistAutosavedModel.
                        InstanceTask task = db.InstanceTasks.Single(t => t.Id == coreModel.TaskId);
                        InstancesBaseController.SaveModel(task.Id, coreModel.ExtractChanges(null));
                        // Uses local server time.
                        task.UpdatedOn = DateTime.Now;
                        db.SaveChanges();
                    }
                }
            }
        }
        private void Discard(string connectionId)
        {
            AutosaveStorage.RemoveByConnectionId(connectionId);
        }
        /// <summary>
        /// Uses the hub context from outside a hub call to send notifyDisconnected to every
        /// connected client, without persisting or discarding any stored models.
        /// </summary>
        internal static void DisconnectAll()
        {
            var connectionContext = GlobalHost.ConnectionManager.GetHubContext<ModelHub>();
            connectionContext.Clients.All.notifyDisconnected();
        }
    }
}
