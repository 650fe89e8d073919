/*
 * Serves HTTP endpoints for a vapour client: it fetches the data behind a pending (aborted)
 * process and reports back whether that process succeeded or failed. The client proves who it is
 * with the token from the X-priroro-apiToken header, which AuthenticateVapourClient matches
 * against the stored VapourClient rows. Most endpoints then walk the same chain. They load the
 * aborted process row, use its instance's subscription to find the form box, and call
 * AuthorizeVapourClientOnBox so the box's VapourClientId must equal the client's Id before any
 * data is served. The download endpoints mostly hand off to static helpers on VaultController and
 * TemplatesController, passing the shared CoreService. Confirm turns the aborted row into an
 * executed-process record, while reject updates the row and sends a mail. CreateVapourClient is
 * guarded by Authorize and the token filter instead, and it issues the token the other endpoints
 * expect.
 */
using Autofac;
using Common.Logging;
using eDocument.Api.Filters;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Processing;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Common;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.Responses;
using Ionic.Zip;
using Microsoft.AspNet.Identity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Xml;
using AbortedProcess = eDocument.Server.DAL.AbortedProcess;
using Action = eDocument.Server.DAL.Action;
using Customer = eDocument.Model.Customer;
using Process = eDocument.Server.DAL.Process;

namespace eDocument.Api.Controllers
{
    [CacheControl(false)]
    public class VapourController : BaseController
    {
        /// <summary>
        /// Logger used by DownloadXml to trace the start and completion of a call and to record any
        /// exception before it is rethrown.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger<VapourController>();
        /// <summary>
        /// CoreService instance handed to the VaultController and TemplatesController helpers by
        /// the download endpoints.
        /// </summary>
        private readonly CoreService _service;
        private readonly RSACryptoServiceProvider _privateKey;

        /// <summary>
        /// Builds the CoreService used by the helper calls and loads a key from CoreModelKeyStore
        /// when the controller is constructed.
        /// </summary>
        public VapourController()
        {
            _service = new CoreService();
            _privateKey = CoreModelKeyStore.GetKey();

            bool.TryParse(ConfigurationManager.AppSettings["eDocument.Api.IsDebug"], out _);
        }

        /// <summary>
        /// Registers a new vapour client for the customer named in the route and links the calling
        /// admin user to it. The caller must pass Authorize for the "vapourClient-create" right,
        /// otherwise a 403 carrying Error is returned. The random Token created here is the value
        /// the client later sends in X-priroro-apiToken.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("{customerUsername}/vapour/client/create")]
        [TokenAuthenticationFilter(true, false)]
        public HttpResponseMessage CreateVapourClient(string customerUsername, [FromBody] JObject request)
        {
            if (!Authorize(customerUsername, "vapourClient-create"))
            {
                return Request.CreateResponse(HttpStatusCode.Forbidden, Error);
            }

            using (var db = new PriroroContext())
            {
                // new Guid throws if "vaultVapourClientId" is missing (null) or is not a GUID
                // string. That happens before anything is added to the context, so a bad request
                // stores nothing.
                var vapourClient = new VapourClient
                {
                    Id = Guid.NewGuid(),
                    Name = request.Value<string>("name"),
                    VaultVapourClientId = new Guid(request.Value<string>("vaultVapourClientId")),
                    CustomerId = Customer.Id,
                    Token = Guid.NewGuid().ToString(),
                };
                db.VapourClients.Add(vapourClient);

                // The link row gives the calling admin user the "[creator]" role on the new
                // client.
                var userOnServer = new AdminUserOnVapourClient
                {
                    AdminUserId = AdminUser.Id,
                    VapourClientId = vapourClient.Id,
                    Roles = "[creator]"
                };
                db.AdminUserOnVapourClients.Add(userOnServer);

                // The client and its admin link are saved in one SaveChanges call, so Entity
                // Framework commits both rows or neither.
                db.SaveChanges();

                // The response body is the new entity, including its Token, which the client needs
                // for every token-authenticated endpoint below.
                return Request.CreateResponse(HttpStatusCode.OK, vapourClient);
            }
        }

        /// <summary>
        /// The agent asks whether the API still holds its hub connection (the agent renews it when not).
        /// </summary>
        [AcceptVerbs("GET")]
        [Route("vapour/ping")]
        public HttpResponseMessage Ping(string connectionId)
        {
            // No client token is checked here. A blank or missing connectionId gets 400, a live
            // connection gets 200 and an unknown one gets 404.
            if (string.IsNullOrWhiteSpace(connectionId))
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "no connectionId");
            var isAlive = new eDocument.Server.Hubs.VapourHub().IsConnectionAlive(connectionId);
            return Request.CreateResponse(isAlive ? HttpStatusCode.OK : HttpStatusCode.NotFound);
        }

        /// <summary>
        /// Looks up the calling client by the X-priroro-apiToken header. On failure it returns
        /// false with a 401 response in errorResponse, and on success it returns true with the
        /// matching client. The header is read from HttpContext.Current, so the method needs an
        /// active ASP.NET request; the request argument is used only to build the error response.
        /// </summary>
        internal static bool AuthenticateVapourClient(PriroroContext db, out VapourClient client, out HttpResponseMessage errorResponse, HttpRequestMessage request)
        {
            var apiToken = HttpContext.Current.Request.Headers["X-priroro-apiToken"];

            // Both out values are cleared first so that each return path leaves them defined. A
            // caller that gets false sees client as null, or as the failed lookup result.
            client = null;
            errorResponse = null;

            if (string.IsNullOrWhiteSpace(apiToken))
            {
                errorResponse = request.CreateErrorResponse(HttpStatusCode.Unauthorized, "no apiToken header");
                return false;
            }

            // SingleOrDefault returns null for an unknown token but throws if two clients share
            // one, so tokens have to stay unique.
            client = db.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();

            if (client == null)
            {
                errorResponse = request.CreateErrorResponse(HttpStatusCode.Unauthorized, "invalid apiToken");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overload called by the endpoints: it returns true or lets an exception escape, so
        /// callers ignore the result.
        /// </summary>
        public static bool AuthorizeVapourClientOnBox(FormBox box, VapourClient client)
        {
            HttpResponseMessage response;
            if (!AuthorizeVapourClientOnBox(box, client, out response))
            {
                throw new Exception(response.ReasonPhrase);
            }

            return true;
        }

        /// <summary>
        /// Passes only when the box is set up for vapour and its VapourClientId equals the client's
        /// Id. Each failing case throws a plain Exception rather than filling authorizeError, so
        /// the caller gets the framework's unhandled-exception response instead of a 403.
        /// </summary>
        public static bool AuthorizeVapourClientOnBox(FormBox box, VapourClient client, out HttpResponseMessage authorizeError)
        {
            if (box.VapourClientId == null)
            {
                throw new Exception("box is not configured to use vapour.");
            }
            if (box.VapourClientId != client.Id)
            {
                throw new Exception("vapour client not authorized on given box.");
            }

            // The error is cleared only on the success path, since both failing paths leave by
            // throwing.
            authorizeError = null;
            return true;
        }

        /// <summary>
        /// Lets the client report that a pending process failed. The JSON body may carry "log" and
        /// "actionState". The stored row is updated, marked pending or not from the isPending query
        /// value, and a notification mail is sent.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/pendingProcesses/{pendingProcessId}/reject")]
        public async Task<HttpResponseMessage> RejectPendingProcess(Guid pendingProcessId, bool isPending = false)
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                // Loads the aborted process through the Entity Framework context so that its
                // changes can be saved with db.SaveChanges below.
                var abortedProcess = db.AbortedProcesses.SingleOrDefault(a => a.Id == pendingProcessId);

                if (abortedProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                var subscription = new Server.BLL.Subscription().GetByInstanceId(abortedProcess.InstanceId);

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                // The body is read only after the client has been authenticated and authorised on
                // the box.
                var jsonString = await Request.Content.ReadAsStringAsync();
                var result = JObject.Parse(jsonString);

                // The null-conditional operator turns a missing "log" or "actionState" key into
                // null rather than an exception.
                abortedProcess.Description = result["log"]?.Value<string>();
                abortedProcess.ActionState = result["actionState"]?.Value<string>();
                abortedProcess.IsPending = isPending;

                // A blank or missing log is replaced with a fixed message, so the stored
                // description and the mail never carry an empty text.
                if (String.IsNullOrWhiteSpace(abortedProcess.Description)) abortedProcess.Description = "Vapour returned no log-message";

                // The update is saved before the mail is sent, so a failure while mailing does not
                // lose the new state.
                db.SaveChanges();

                var instance = db.Instances.Single(i => i.Id == abortedProcess.InstanceId);
                var customerModel = db.Customers.Single(c => c.Id == instance.CustomerId);

                // isPending is passed along so the mail can tell a process still pending apart
                // from one that was rejected.
                Global.State.ServiceLocator.Resolve<DatabaseProcessResultPersistor>().SendAbortedProcessMail(instance.RefId, customerModel, abortedProcess.ProcessId, isPending);
            }

            return Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// Lets the client report that a pending process succeeded. The raw request body becomes
        /// the text of a new ExecutedProcess row, and the aborted process row is deleted.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/pendingProcesses/{pendingProcessId}/confirm")]
        public async Task<HttpResponseMessage> ConfirmPendingProcess(Guid pendingProcessId)
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }
                
                // Reads the aborted process through the typed DataSet layer; the row's own DataSet
                // is used again at the end to commit its deletion.
                AbortedProcess dal = new AbortedProcess();
                eDocumentDataSet.AbortedProcessRow AbortedProcess = dal.GetByAbortedProcessID(pendingProcessId);

                if (AbortedProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                // The subscription links the instance to its form box, which is needed to
                // authorise the client.
                var subscription = new Server.BLL.Subscription().GetByInstanceId(AbortedProcess.eDocumentInstanceID);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {AbortedProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                }
                
                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                var jsonString = await Request.Content.ReadAsStringAsync();

                // A fresh DataSet holds only the new executed-process row, so the Update below
                // inserts just that row.
                var executedDataSet = new eDocumentDataSet();
                eDocumentDataSet.ExecutedProcessRow ExecProcess = executedDataSet.ExecutedProcess.NewExecutedProcessRow();
                var Process = new Process().GetByProcessID(AbortedProcess.ProcessID);

                ExecProcess.ExecutedProcessID = Guid.NewGuid();
                // Every start and end timestamp gets the same moment, so each recorded phase shows
                // a duration of zero.
                ExecProcess.ResponseItemLoadingStartedOn = ExecProcess.ResponseItemLoadingEndedOn = ExecProcess.ProcessStartedOn = ExecProcess.ProcessEndedOn = ExecProcess.ActionExecutionStartedOn = ExecProcess.ActionExecutionEndedOn = DateTime.Now;
                ExecProcess.ExecutionRequestedByConsumerID = AbortedProcess.InvokerConsumerID;
                ExecProcess.ProcessID = AbortedProcess.ProcessID;
                ExecProcess.ProcessName = Process.Name;
                ExecProcess.ProcessOwnerConsumerID = Process.ConsumerID;
                // The body is stored as it arrives, without parsing, so any text the client posts
                // becomes the execution record.
                ExecProcess.Text = jsonString;
                ExecProcess.eDocumentInstanceID = AbortedProcess.eDocumentInstanceID;

                executedDataSet.ExecutedProcess.AddExecutedProcessRow(ExecProcess);

                var executedProcess = new Server.DAL.ExecutedProcess();

                // The executed row is written before the aborted row is deleted. If the insert
                // throws, the pending process remains and can be confirmed again.
                executedProcess.Update(executedDataSet);

                // Delete only marks the row; the change reaches the database when the DAL's Update
                // is given the DataSet that owns the row.
                AbortedProcess.Delete();
                dal.Update((eDocumentDataSet)AbortedProcess.Table.DataSet);
            }

            return Request.CreateResponse(HttpStatusCode.OK);
        }


        /// <summary>
        /// Returns everything the client needs to run a pending process: instance data, encrypted
        /// model, customer details and the serialised process definition. The pending process id
        /// comes from the X-priroro-bundleToken header; new Guid throws when that header is missing
        /// or not a GUID.
        /// </summary>
        [AcceptVerbs("GET")]
        [Route("vapour/bundles/download")]
        public HttpResponseMessage DownloadBundle()
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                var bundleId = new Guid(HttpContext.Current.Request.Headers["X-priroro-bundleToken"]);

                var dalPendingProcess = new AbortedProcess();
                eDocumentDataSet.AbortedProcessRow pendingProcess = dalPendingProcess.GetByAbortedProcessID(bundleId);

                if (pendingProcess == null)
                {
                    throw new Exception($"No pending process with id {bundleId}");
                }

                var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {pendingProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes
                    .SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {bundleId}.");
                }

                // Sets the controller's Customer to the box owner, unlike the other endpoints,
                // which use client.CustomerId. That customer's fields fill the "customer" object
                // in the response.
                Customer = db.Customers
                    .Single(c => c.Id == box.CustomerId);

                AuthorizeVapourClientOnBox(box, client);

                var instance = db.Instances.Single(x => x.Id == pendingProcess.eDocumentInstanceID);

                var repo = Global.State.ServiceLocator.Resolve<ICoreModelRepository>();
                // The core model is loaded with ApplyTasks.None.
                var coreModel = repo.GetCoreModelAsObject(instance.Id, ApplyTasks.None);
                var coreModelEncrypted = coreModel.EncryptedModel;
                var vaultUrl = Global.State.ConfigurationSettings.VaultUrl;

                var abortedProcess = db.AbortedProcesses.Single(a => a.Id == pendingProcess.AbortedProcessID);

                // "model" holds the serialisation produced by JsonSerializeEncrypted with the
                // configured vault URL. "bundleId" echoes the pending process id from the header,
                // and "actionState" repeats what was stored for the process.
                var json = new JObject(
                    new JProperty("instanceId", instance.Id),
                    new JProperty("modelMetaXml", coreModel.GetMetaXmlDocument().OuterXml),
                    new JProperty("model", coreModel.JsonSerializeEncrypted(vaultUrl)),
                    new JProperty("formId", coreModel.FormId),
                    new JProperty("customerId", instance.CustomerId),
                    new JProperty("bundleId", pendingProcess.AbortedProcessID),
                    new JProperty("refId", coreModel.ReferenceNumber),
                    new JProperty("actionState", abortedProcess.ActionState),
                    new JProperty("customer", new JObject(
                        new JProperty("Id", Customer.Id),
                        new JProperty("EmailAddress", Customer.EmailAddress),
                        new JProperty("Username", Customer.Username),
                        new JProperty("Name", Customer.Name),
                        new JProperty("OrgNo", Customer.OrgNo),
                        new JProperty("JsonProperties", Customer.JsonProperties))));

                string ignore = null;
                var processFactory = Global.State.ServiceLocator.Resolve<IProcessFactory>();
                // Builds a process context for the instance in Execute mode; it is used to resolve
                // the pending process's definition and to initialise its XSL actions.
                var processRequest = new ProcessRequest(instance, null, ProcessModes.Execute);
                var processContext = Global.State.ServiceLocator.Resolve<IProcessContextFactory>().Create(processRequest, out ignore);
                var process = processFactory.GetProcess(pendingProcess.ProcessID, processContext, out ignore);

                // XSL transform actions are initialised with the same context before the process
                // is serialised below.
                InitializePotentialXslTransformAction(process, processContext);

                var processJson = process.JsonSerialize();

                // processJson is serialised again into a string, so "processing" carries JSON text
                // inside the JSON response and the client must parse it a second time.
                var serializedProcess = JsonConvert.SerializeObject(processJson, Newtonsoft.Json.Formatting.None);

                json.Add(new JProperty("processing", serializedProcess));

                return Request.CreateResponse(HttpStatusCode.OK, json);
            }
        }

        /// <summary>
        /// Calls Init with the context on each action of the process whose Action is an
        /// XslTransformAction. Other action types are left alone, and a process whose Actions is
        /// null is skipped.
        /// </summary>
        private static void InitializePotentialXslTransformAction(IRunningProcess process, ProcessContext context)
        {
            if (process.Actions != null)
            {
                foreach (var process2Action in process.Actions)
                {
                    if (process2Action.Action is XslTransformAction)
                    {
                        var transformAction =
                            (XslTransformAction)process2Action.Action;

                        transformAction.Init(context);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the attachment list for one action of a pending process, built by
        /// VaultController's helper under the client's customer username.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/download/attachmentList")]
        public HttpResponseMessage GetAttachmentList(Guid pendingProcessId, Guid actionId)
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                var dal = new AbortedProcess();
                eDocumentDataSet.AbortedProcessRow pendingProcess = dal.GetByAbortedProcessID(pendingProcessId);

                if (pendingProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {pendingProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes
                    .SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                // The customer comes from the client's own CustomerId, which names the account
                // whose username the helper runs under.
                var customer = db.Customers
                    .Where(c => c.Id == client.CustomerId)
                    .Single();

                // A typed DataSet row throws when a null column is read directly, so
                // IsEndpointNameNull is checked first and a null endpoint name is passed as null.
                return VaultController.GetAttachmentListHelper(customer.Username, Request, _service, pendingProcess.ProcessID, pendingProcess.eDocumentInstanceID, actionId, (!pendingProcess.IsEndpointNameNull()) ? pendingProcess.EndpointName : null);
            }
        }

        /// <summary>
        /// Returns the binary form template for an instance. This endpoint is keyed by instance id
        /// rather than by a pending process, and Single throws if no instance has that id.
        /// </summary>
        [AcceptVerbs("GET")]
        [Route("vapour/download/form")]
        public HttpResponseMessage DownloadForm(Guid instanceId)
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                var customer = db.Customers
                    .Where(c => c.Id == client.CustomerId)
                    .Single();

                var instance = db.Instances
                    .Single(i => i.Id == instanceId);

                var subscription = new Server.BLL.Subscription().GetByInstanceId(instance.Id);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {instance.Id}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for instance {instance.Id}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                eDocument.DOM.priroRo priroRo;

                // Fetches the template version that the instance was created from, passing the
                // instance's RefId. The DOM comes back through priroRo but is not used here.
                var response = TemplatesController.GetTemplate(_service, instance.TemplateVersionId.ToString(), customer.Username, out priroRo, instance.RefId, true, true);
                // A failed template lookup becomes a 400 whose ReasonPhrase carries the service
                // message.
                if (!response.IsSuccess)
                {
                    return new HttpResponseMessage(HttpStatusCode.BadRequest)
                    {
                        ReasonPhrase = response.Message
                    };
                }

                // A successful lookup is returned as raw bytes with the generic octet-stream
                // content type.
                var retVal = new HttpResponseMessage(HttpStatusCode.OK);
                retVal.Content = new ByteArrayContent(response.Binary);
                retVal.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

                return retVal;
            }
        }

        /// <summary>
        /// Returns the XML for one action of a pending process through
        /// VaultController.DownloadXmlHelper, with debug logging around the call.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/download/xml")]
        public HttpResponseMessage DownloadXml(Guid pendingProcessId, Guid actionId)
        {
            try
            {
                Log.Debug($"DownloadXml(pendingProcessId={pendingProcessId}, actionId={actionId}) start");

                using (var db = new PriroroContext())
                {
                    if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                    {
                        return errorResponse;
                    }

                    var customer = db.Customers
                        .Where(c => c.Id == client.CustomerId)
                        .Single();

                    AbortedProcess dal = new AbortedProcess();
                    eDocumentDataSet.AbortedProcessRow pendingProcess = dal.GetByAbortedProcessID(pendingProcessId);

                    if (pendingProcess == null)
                    {
                        throw new Exception($"No pending process with id {pendingProcessId}");
                    }

                    var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                    if (subscription == null)
                    {
                        throw new Exception($"No subscription found for instance {pendingProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                    }

                    var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                    if (box == null)
                    {
                        throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                    }

                    AuthorizeVapourClientOnBox(box, client);

                    var response = VaultController.DownloadXmlHelper(customer.Username, Request, _service, pendingProcess, actionId);

                    Log.Debug($"DownloadXml(pendingProcessId={pendingProcessId}, actionId={actionId}) done");

                    return response;
                }
            }
            catch (Exception e)
            {
                // Each exception is logged and rethrown with throw; which keeps its original stack
                // trace.
                Log.Error(e.Message, e);
                throw;
            }
            
        }

        /// <summary>
        /// Returns the XSL document with the given id as text/xml; no vapour client token is read
        /// here.
        /// </summary>
        [AcceptVerbs("GET")]
        [Route("vapour/download/xsl")]
        public HttpResponseMessage DownloadXsl(Guid xslId)
        {
            var xsl = Global.State.ServiceLocator.Resolve<IXslRepository>();
            var xslXml = xsl.GetXslFileAsXmlDocument(xslId);

            var response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Content = new StringContent(xslXml.OuterXml);
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("text/xml");

            return response;
        }

        /// <summary>
        /// Works out the XSLT parameters for an action against field values posted by the client.
        /// The body is fields XML and the result is a JSON object mapping each parameter name to
        /// its string value.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/download/xslParams")]
        public HttpResponseMessage DownloadXslParams(Guid pendingProcessId, Guid actionId)
        {            
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                var dal = new AbortedProcess();
                eDocumentDataSet.AbortedProcessRow pendingProcess = dal.GetByAbortedProcessID(pendingProcessId);

                if (pendingProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {pendingProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                // Result blocks on the body read, since this action is synchronous.
                var fieldsXml = Request.Content.ReadAsStringAsync().Result;
                ICoreModel coreModel = Global.State.ServiceLocator.Resolve<ICoreModelRepository>().GetCoreModelAsObject(pendingProcess.eDocumentInstanceID, ApplyTasks.None);
                coreModel.LoadFieldsXml(fieldsXml);

                var instance = db.Instances
                    .Single(i => i.Id == pendingProcess.eDocumentInstanceID);

                string ignore = null;
                var processRequest = new ProcessRequest(instance, null, ProcessModes.Execute);
                var processContext = Global.State.ServiceLocator.Resolve<IProcessContextFactory>().Create(processRequest, out ignore);
                // The context's core model is replaced by one loaded with the posted fields, so
                // the parameters reflect the client's values rather than only those stored with
                // the instance.
                processContext.CoreModel = coreModel;

                Dictionary<string, string> parameters = new Dictionary<string, string>();

                var actionRow = db.Actions.Single(a => a.Id == actionId);
                var factory = Global.State.ServiceLocator.Resolve<ActionFactory>();
                // If no decorator is built or its action is not an XslTransformAction, action is
                // null and a null XslParameter is passed on.
                XslTransformAction action = factory.GetActionDecorator(actionRow, out ignore, null, processContext, true)?.Action as XslTransformAction;
                XslTransformAction.CreateXsltArgumentList(processContext, parameters, action?.XslParameter, processContext.AttachmentRepository);
                
                // Dictionary keys are unique, so every parameter becomes exactly one JSON
                // property.
                var json = new JObject();
                foreach (var key in parameters.Keys)
                {
                    json[key] = parameters[key];
                }

                return Request.CreateResponse(HttpStatusCode.OK, json);
            }            
        }

        /// <summary>
        /// Replaces placeholders in the query-string text using the pending process's model, with
        /// field values taken from the fields XML posted in the body. The replaced text is returned
        /// as UTF-8 plain text.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/util/replaceText")]        
        public HttpResponseMessage ReplaceWithFieldValues(string customerId, Guid pendingProcessId, string text)
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                var dal = new AbortedProcess();
                eDocumentDataSet.AbortedProcessRow pendingProcess = dal.GetByAbortedProcessID(pendingProcessId);

                if (pendingProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {pendingProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                // The posted fields are loaded over the stored model before any replacement runs.
                var fieldsXml = Request.Content.ReadAsStringAsync().Result;
                ICoreModel coreModel = Global.State.ServiceLocator.Resolve<ICoreModelRepository>().GetCoreModelAsObject(pendingProcess.eDocumentInstanceID, ApplyTasks.None);
                coreModel.LoadFieldsXml(fieldsXml);

                var customerModel = db.Customers.Single(c => c.Id == client.CustomerId);

                priroRo priroRo;

                // Loads the template version recorded on the core model; its DOM comes back
                // through priroRo for the field-value pass.
                var response = TemplatesController.GetTemplate(_service, coreModel.eDocumentTemplateVersionID.ToString(), customerModel.Username, out priroRo, null, true, true);
                if (!response.IsSuccess)
                {
                    return Request.CreateErrorResponse(HttpStatusCode.BadRequest, response.Message);
                }

                // When a UI culture is set, the template is renamed for that culture before it
                // goes into the ActionContext, so the replacer sees the culture's name.
                if (response.eDocumentTemplate != null && !string.IsNullOrWhiteSpace(coreModel.EffectiveUICulture))
                {
                    var service = Global.State.ServiceLocator.Resolve<ITemplateNameRepository>();
                    response.eDocumentTemplate.Name = service.GetTemplateName(response.eDocumentTemplate, coreModel.EffectiveUICulture);
                }

                bool ignore = false;
                var actionTextReplacer = new ActionTextReplacer();
                // First pass: placeholders answered from the consumer, the template and the model.
                var textReplaced = actionTextReplacer.Replace(text, new ActionContext { InvokerConsumer = customerModel, Template = response.eDocumentTemplate, CoreModel = coreModel });
                // Second pass: runs on the output of the first and fills in field values using the
                // template DOM.
                textReplaced = actionTextReplacer.ReplaceWithFieldValues(textReplaced, priroRo, coreModel, false, out ignore);

                var retVal = new HttpResponseMessage(HttpStatusCode.OK);
                retVal.Content = new StringContent(textReplaced, Encoding.UTF8, "text/plain");

                return retVal;
            }                
        }

        /// <summary>
        /// Renders the PDF for a pending process from fields posted by the client.
        /// apiEndpointVersion chooses the body format: 1 is raw fields XML, and 2 is a JSON object
        /// whose "FieldsXml" holds the XML and whose content also feeds the attachment repository.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/download/pdf")]
        public HttpResponseMessage DownloadPdf(Guid pendingProcessId, int apiEndpointVersion = 1)
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                var customer = db.Customers
                    .Where(c => c.Id == client.CustomerId)
                    .Single();

                var dal = new AbortedProcess();
                eDocumentDataSet.AbortedProcessRow pendingProcess = dal.GetByAbortedProcessID(pendingProcessId);

                if (pendingProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {pendingProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                string fieldsXml;
                IAttachmentRepository attachmentRepo;

                // Version 1 reads attachments through the default AttachmentRepository.
                if (apiEndpointVersion == 1)
                {
                    fieldsXml = Request.Content.ReadAsStringAsync().Result;
                    attachmentRepo = new AttachmentRepository();
                }
                else if (apiEndpointVersion == 2)
                {
                    // Version 2 reads attachments from the posted JSON through
                    // MapAttachmentRepository.
                    var requestBody = Request.Content.ReadAsStringAsync().Result;
                    var model = JObject.Parse(requestBody);
                    fieldsXml = model["FieldsXml"].Value<string>();
                    attachmentRepo = new MapAttachmentRepository(model);
                }
                else
                {
                    // Any other version, such as 3, is rejected before the model is loaded.
                    throw new NotSupportedException($"Unknown apiEndpointVersion for DownloadPdfHelper(): {apiEndpointVersion}");
                }

                ICoreModel coreModel = Global.State.ServiceLocator.Resolve<ICoreModelRepository>().GetCoreModelAsObject(pendingProcess.eDocumentInstanceID, ApplyTasks.None);
                // The chosen repository is set on the model before the fields are loaded and
                // before the model reaches the PDF helper.
                coreModel.AttachmentRepository = attachmentRepo;
                coreModel.LoadFieldsXml(fieldsXml);

                // The endpoint name is passed as null when its column is null, for the same
                // typed-row reason as in GetAttachmentList.
                var response = VaultController.DownloadPdfHelper(customer.Username, coreModel, _service, (!pendingProcess.IsEndpointNameNull()) ? pendingProcess.EndpointName : null);

                return response;
            }
        }

        /// <summary>
        /// Returns the JSON form of the pending process's instance through
        /// VaultController.DownloadJsonHelper, run under the client's customer username.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vapour/download/json")]
        public HttpResponseMessage DownloadJson(Guid pendingProcessId)
        {
            using (var db = new PriroroContext())
            {
                if (!AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                {
                    return errorResponse;
                }

                var customer = db.Customers
                    .Where(c => c.Id == client.CustomerId)
                    .Single();

                var dal = new AbortedProcess();
                eDocumentDataSet.AbortedProcessRow pendingProcess = dal.GetByAbortedProcessID(pendingProcessId);

                if (pendingProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                if (subscription == null)
                {
                    throw new Exception($"No subscription found for instance {pendingProcess.eDocumentInstanceID}, therefore unable to determine FormBoxId.");
                }

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                AuthorizeVapourClientOnBox(box, client);

                var response = VaultController.DownloadJsonHelper(customer.Username, Request, _service, pendingProcess.eDocumentInstanceID, (!pendingProcess.IsEndpointNameNull()) ? pendingProcess.EndpointName : null);

                return response;
            }
        }
    }
}
