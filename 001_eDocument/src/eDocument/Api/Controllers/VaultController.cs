using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using eDocument.Api.Core.Handlers.Instance;
using eDocument.Api.Core.Handlers.Vapour;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Processing;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;
using AbortedProcess = eDocument.Server.DAL.AbortedProcess;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// The documents of a pending process that VapourController hands the Vapour agent: the form's data as
    /// XML and JSON, its PDF, and the list of its attachments, each made from the instance's stored model
    /// with the field values the agent posts (the request's body), under the endpoint the process ran for;
    /// and the attachments themselves, which the agent's vault fetches here. For the vault's case unlock and
    /// case PDF: the instance's model with the fields the vault decrypted, its map images for the vault to
    /// decrypt, and its PDF.
    /// </summary>
    public class VaultController : ApiController
    {
        /// <summary>
        /// An attachment of the pending process's instance as stored (the vault decrypts it), for the agent's client
        /// of the process's box (its API token); the customer of the address is the vault's id of it.
        /// </summary>
        [AcceptVerbs("GET")]
        [Route("{customerId}/vault/download/attachments/{pendingProcessId}/{attachmentId}")]
        public HttpResponseMessage DownloadAttachment(string customerId, Guid pendingProcessId, string attachmentId)
        {
            using (var db = new PriroroContext())
            {
                if (!VapourController.AuthenticateVapourClient(db, out var client, out var errorResponse, Request))
                    return errorResponse;
                var pendingProcess = new AbortedProcess().GetByAbortedProcessID(pendingProcessId) ?? throw new Exception($"No pending process with id {pendingProcessId}");
                var subscription = new Server.BLL.Subscription().GetByInstanceId(pendingProcess.eDocumentInstanceID);
                VapourController.AuthorizeVapourClientOnBox(db.FormBoxes.Single(x => x.Id == subscription.FormBoxId), client);

                var response = new HttpResponseMessage(HttpStatusCode.OK);
                response.Content = new StreamContent(new AttachmentRepository().GetStream(pendingProcess.eDocumentInstanceID, attachmentId));
                response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                return response;
            }
        }

        /// <summary>
        /// The instance's model with the field values the vault decrypted for the signed-in user (the body:
        /// user, instanceId, model, taskModels), serialized with its form as the instance's model is read.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("{customerUsername}/vault/model")]
        public HttpResponseMessage UnlockedModel(string customerUsername)
        {
            return UnlockedModelHelper(customerUsername, false);
        }

        /// <summary>
        /// The same for an administrator (the user's adminUserId, or else its id), who reads the instance
        /// as the administrator of its case.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("{customerUsername}/vault/adminModel")]
        public HttpResponseMessage UnlockedAdminModel(string customerUsername)
        {
            return UnlockedModelHelper(customerUsername, true);
        }

        /// <summary>
        /// The stored (encrypted) images of the unlocked model's map fields, { id, base64 }, for the vault to
        /// decrypt.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vault/download/mapImagesList/{customerUsername}")]
        public HttpResponseMessage MapImagesList(string customerUsername)
        {
            var json = JObject.Parse(Request.Content.ReadAsStringAsync().Result);
            var errorResponse = GetUnlockedModel(customerUsername, json, new Guid(json["instanceId"].Value<string>()), false, out var model, out var templateResponse);
            if (errorResponse != null)
                return errorResponse;
            using (ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                var images = Global.State.ServiceLocator.Resolve<GetPdfHandler>().GetEncryptedMapImages(templateResponse.Form, model);
                return Request.CreateResponse(HttpStatusCode.OK, images ?? new JArray());
            }
        }

        /// <summary>
        /// The PDF of the unlocked model, its map images those the vault decrypted (map_&lt;id&gt; of the body).
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("vault/download/pdf/{customerUsername}")]
        public async Task<HttpResponseMessage> DownloadCasePdf(string customerUsername, Guid instanceId)
        {
            var json = JObject.Parse(await Request.Content.ReadAsStringAsync());
            var errorResponse = GetUnlockedModel(customerUsername, json, instanceId, false, out var model, out var templateResponse);
            if (errorResponse != null)
                return errorResponse;
            JObject jsonModel;
            using (ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
                jsonModel = model.JsonSerialize(templateResponse.Form, Global.State.GetCoreModelKey());
            var pdf = await Global.State.ServiceLocator.Resolve<GetPdfHandler>().GetPdfDraft(jsonModel, customerUsername, ApiUser.FromJson((JObject)json["user"]), new MapAttachmentRepository(json));
            var response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Content = new ByteArrayContent(pdf.Content);
            response.Content.Headers.ContentType = new MediaTypeHeaderValue(pdf.ContentType);
            return response;
        }

        private HttpResponseMessage UnlockedModelHelper(string customerUsername, bool asAdmin)
        {
            var json = JObject.Parse(Request.Content.ReadAsStringAsync().Result);
            var errorResponse = GetUnlockedModel(customerUsername, json, new Guid(json["instanceId"].Value<string>()), asAdmin, out var model, out var templateResponse);
            if (errorResponse != null)
                return errorResponse;
            using (ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
                return Request.CreateResponse(HttpStatusCode.OK, model.JsonSerialize(templateResponse.Form, Global.State.GetCoreModelKey(), Global.State.ConfigurationSettings.IsDebug));
        }

        /// <summary>
        /// The instance's stored model, read as the body's user (the core service's check of who may read
        /// it), with the decrypted fields and task models of the body loaded; and its template.
        /// </summary>
        private HttpResponseMessage GetUnlockedModel(string customerUsername, JObject json, Guid instanceId, bool asAdmin, out CoreModel model, out GetEDocumentTemplateResponse templateResponse)
        {
            model = null;
            templateResponse = null;
            var apiUser = ApiUser.FromJson((JObject)json["user"]);
            var request = BaseController.CreateRequest<ResumevlaRenInstanceRequest>(customerUsername);
            request.SubmitUser = new eDocument.Server.Model.SubmitUser { Username = apiUser.IdHashed };
            request.ApiUser = apiUser;
            request.IgnoreIsSubmitted = true;
            request.IgnoreSubscription = true;
            request.eDocumentInstanceID = instanceId;
            var service = new CoreService();
            using (var db = new PriroroContext())
            {
                if (Guid.TryParse(asAdmin ? apiUser.AdminUserId ?? apiUser.Id : apiUser.AdminUserId, out var adminUserId) && db.AdminUsers.Any(u => u.Id == adminUserId))
                    request.AdminUserId = adminUserId;
                var response = service.GetModel(request);
                if (!response.IsSuccess)
                    return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.FromResponse(response));

                model = response.Model;
                model.LoadFieldsXml(json["model"].Value<string>());
                GetPdfHandler.ApplyTaskModels(db, model, json["taskModels"] as JObject);
            }
            templateResponse = TemplatesController.GetTemplate(service, model.eDocumentTemplateVersionID.ToString(), customerUsername, out _, model.ReferenceNumber, true);
            if (!templateResponse.IsSuccess)
                return Request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));
            return null;
        }

        /// <summary>
        /// The attachments of the form (as the attachments response item loads them) that the agent fetches
        /// one by one from the vault: name, extension, id, and the file name the action saves it under.
        /// </summary>
        public static HttpResponseMessage GetAttachmentListHelper(string customerUsername, HttpRequestMessage request, CoreService service, Guid processId, Guid instanceId, Guid actionId, string endpointName)
        {
            var fieldsXml = request.Content.ReadAsStringAsync().Result;
            using (ServerPropertyLayerManager.CreateScope(endpointName))
            {
                var context = CreateContext(processId, instanceId, actionId, fieldsXml);
                var attachments = new AttachmentResponseItems();
                var result = attachments.Load(context);
                if (!result.IsSuccess)
                    return request.CreateErrorResponse(HttpStatusCode.InternalServerError, result.Message);

                var list = attachments.GetData(context).OfType<IAttachmentResponseItem>().Select(item =>
                {
                    var id = (item as AttachmentResponseItem)?.FileId ?? (item as AttachmentResponseItems.BinaryResponseItem)?.FileId;
                    var persistedAs = item.FileName + "." + item.FileExtension;
                    if (!string.IsNullOrEmpty(context.AttachmentFilenameFormat))
                    {
                        persistedAs = FileBox.GetFilePersistedAs(context.AttachmentFilenameFormat, context.CoreModel, context.Document, item.FileName, item.FileExtension, id);
                        var number = (item as AttachmentResponseItem)?.FileNumber;
                        if (number != null) persistedAs = persistedAs.Replace("{File.Number}", number.ToString());
                        persistedAs = new ActionTextReplacer().Replace(persistedAs, context);
                    }
                    return new { Name = item.FileName, Extension = item.FileExtension, Id = id, FilePersistedAs = persistedAs };
                }).ToList();
                return request.CreateResponse(HttpStatusCode.OK, list);
            }
        }

        /// <summary>
        /// The form's data as the XML response item writes it.
        /// </summary>
        public static HttpResponseMessage DownloadXmlHelper(string customerUsername, HttpRequestMessage request, CoreService service, eDocumentDataSet.AbortedProcessRow pendingProcess, Guid actionId)
        {
            var fieldsXml = request.Content.ReadAsStringAsync().Result;
            using (ServerPropertyLayerManager.CreateScope(!pendingProcess.IsEndpointNameNull() ? pendingProcess.EndpointName : null))
            {
                var context = CreateContext(pendingProcess.ProcessID, pendingProcess.eDocumentInstanceID, actionId, fieldsXml);
                var xml = new XmlResponseItem();
                var result = xml.Load(context);
                if (!result.IsSuccess)
                    return request.CreateErrorResponse(HttpStatusCode.InternalServerError, result.Message);

                var response = new HttpResponseMessage(HttpStatusCode.OK);
                response.Content = new ByteArrayContent(((IResponseItem<byte[]>)xml).GetData(context));
                response.Content.Headers.ContentType = new MediaTypeHeaderValue("text/xml");
                return response;
            }
        }

        /// <summary>
        /// The PDF of the model (its field values already loaded) on its template version.
        /// </summary>
        public static HttpResponseMessage DownloadPdfHelper(string customerUsername, ICoreModel coreModel, CoreService service, string endpointName)
        {
            var pdf = Global.State.ServiceLocator.Resolve<VaultVapourDownloadHandler>().DownloadPdfHelper(customerUsername, (CoreModel)coreModel, endpointName);
            var response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Content = new ByteArrayContent(pdf);
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
            return response;
        }

        /// <summary>
        /// The form's data as JSON, with the posted field values.
        /// </summary>
        public static HttpResponseMessage DownloadJsonHelper(string customerUsername, HttpRequestMessage request, CoreService service, Guid instanceId, string endpointName)
        {
            var fieldsXml = request.Content.ReadAsStringAsync().Result;
            var json = Global.State.ServiceLocator.Resolve<VaultVapourDownloadHandler>().DownloadJsonHelper(customerUsername, instanceId, endpointName, fieldsXml, out _);
            var response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Content = new StringContent(json, Encoding.UTF8, "application/json");
            return response;
        }

        /// <summary>
        /// The process's context on the instance, as the process runs it, with the posted field values in
        /// its model; a file system send action among the process's actions gives the attachments' file
        /// name pattern, as when the process loads its response items.
        /// </summary>
        private static ProcessContext CreateContext(Guid processId, Guid instanceId, Guid actionId, string fieldsXml)
        {
            var serviceLocator = Global.State.ServiceLocator;
            eDocument.Model.Instance instance;
            using (var db = Global.State.DbFactory.CreateDbContext())
            {
                instance = db.Instances.Single(i => i.Id == instanceId);
            }

            string message;
            var context = serviceLocator.Resolve<IProcessContextFactory>().Create(new ProcessRequest(instance, null, ProcessModes.Execute), out message);
            if (context == null)
                throw new Exception(message);
            var process = serviceLocator.Resolve<IProcessFactory>().GetProcess(processId, context, out message);
            if (process == null)
                throw new Exception(message);

            var model = serviceLocator.Resolve<ICoreModelRepository>().GetCoreModelAsObject(instanceId, ApplyTasks.None);
            if (!string.IsNullOrEmpty(fieldsXml))
                model.LoadFieldsXml(fieldsXml);
            context.CoreModel = model;
            context.CurrentActionId = actionId.ToString();

            foreach (var action in process.Actions ?? Enumerable.Empty<IActionDecorator>())
            {
                var sendFile = action.Action as FileSystemSendAction;
                if (sendFile != null)
                    context.AttachmentFilenameFormat = !string.IsNullOrEmpty(sendFile.AttachmentFilenamePattern) ? sendFile.AttachmentFilenamePattern : sendFile.FilenamePattern;
            }
            return context;
        }
    }
}
