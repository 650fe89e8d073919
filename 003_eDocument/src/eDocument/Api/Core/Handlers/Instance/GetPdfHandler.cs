/*
 * Builds PDF files of form instances in three ways: a respondent's submitted instance, a posted
 * draft model, and an admin download. GetPdfSubmitted rejects deleted instances, loads the model
 * as JSON, optionally passes it through the vault's unlock endpoint, and hands it to GetPdfDraft.
 * GetPdfDraft resolves template and consumer and renders inside the template's endpoint scope.
 * GetPdfSubmittedFromAdmin checks deletion, the Vault role, workflow or submit state and the vault
 * token, and decrypts encrypted models, task changes and map images through the vault before
 * rendering. The RSA key is read once per handler in the constructor and is used whenever JSON is
 * deserialized into a CoreModel.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;

namespace eDocument.Api.Core.Handlers.Instance
{
    partial class GetPdfHandler : IApiService
    {
        private readonly GetInstanceModelHandler _getInstanceModelHandler;
        private readonly IDbFactory _dbFactory;
        private readonly CoreService _service;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly IAttachmentRepository _attachmentRepository;
        private readonly System.Security.Cryptography.RSACryptoServiceProvider _privateKey;
        private readonly FlowHistoryRepository _flowHistoryRepository;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly FriendlyPdfGeneratorHandler _pdfGen;

        public GetPdfHandler(
            GetInstanceModelHandler getInstanceModelHandler,
            IDbFactory dbFactory,
            CoreService service,
            IConfigurationSettings configurationSettings,
            GetTemplateHandler getTemplateHandler,
            IAttachmentRepository attachmentRepository,
            ICoreModelKeyStore coreModelKeyStore,
            FlowHistoryRepository flowHistoryRepository,
            ICoreModelRepository coreModelRepository,
            FriendlyPdfGeneratorHandler pdfGen
        )
        {
            _getInstanceModelHandler = getInstanceModelHandler;
            _dbFactory = dbFactory;
            _service = service;
            _configurationSettings = configurationSettings;
            _getTemplateHandler = getTemplateHandler;
            _attachmentRepository = attachmentRepository;
            _flowHistoryRepository = flowHistoryRepository;
            _coreModelRepository = coreModelRepository;
            _pdfGen = pdfGen;
            // The key is fetched once here and reused for every deserialization done by this
            // handler instance.
            _privateKey = coreModelKeyStore.GetKey();
        }

        /// <summary>
        /// Opens its own PriroroContext rather than one from the factory, so this check runs before
        /// any other work in GetPdfSubmitted. Returns true with an HTML page in message only when
        /// the instance exists and is flagged as core-model-deleted; an unknown ref gives false and
        /// a null message.
        /// </summary>
        private static bool IsCoreModelDeleted(string id, out string message)
        {
            eDocument.Model.Instance instance;
            string deleteDate;
            string feedbackMessage;
            using (var db = new PriroroContext())
            {
                instance = db.Instances.SingleOrDefault(i => i.RefId == id);
                if (instance != null && instance.IsCoreModelDeleted)
                {
                    // When CoreModelDeletedOn is null, deleteDate is null and the sentence simply
                    // ends after "slettet ".
                    deleteDate = instance.CoreModelDeletedOn?.ToString("dd.MM.yyyy");
                    // Encoding the whole text, reference included, keeps a reference containing
                    // markup from altering the returned page.
                    feedbackMessage = HttpUtility.HtmlEncode("Av personvernhensyn er PDF ikke lenger lagret i løsningen. " + id + " ble slettet " + deleteDate);
                    message = "<html><body><h1>PDF</h1><p>" + feedbackMessage + "</p></body></html>";

                    return true;
                }
            }

            message = null;
            return false;
        }

        public async Task<AttachmentResult<byte[]>> GetPdfSubmitted(string customerUsername, string refId, ApiUser apiUser, string token)
        {
            string message;
            // This check returns a 410 HTML page. The second check after loading the model throws
            // a 410 ApiException with plain text instead.
            bool isCoreModelDeleted = IsCoreModelDeleted(refId, out message);

            if (isCoreModelDeleted)
                return new AttachmentResult<byte[]>(HttpStatusCode.Gone, message) { ContentType = "text/html" };

            GetInstanceModelHandler.GetModelResult response = await _getInstanceModelHandler.GetModel(customerUsername, refId, apiUser);

            JObject json = response.Content;

            using (var db = _dbFactory.CreateDbContext())
            {
                // AsNoTracking, since the instance is only read here.
                eDocument.Model.Instance instance = db.Instances.AsNoTracking().SingleOrDefault(i => i.RefId == refId);

                if (instance != null && instance.IsCoreModelDeleted)
                {
                    var deleteDate = instance.CoreModelDeletedOn?.ToString("dd.MM.yyyy");
                    var feedbackMessage = "Av personvernhensyn er PDF ikke lenger lagret i løsningen. " + refId + " ble slettet " + deleteDate;

                    throw new ApiException(HttpStatusCode.Gone, feedbackMessage);
                }
            }

            GetConsumerContextRequest consumerRequest = ServiceUtil.CreateRequest<GetConsumerContextRequest>(customerUsername);
            GetConsumerContextResponse consumerResponse = _service.GetConsumerContext(consumerRequest);

            // Vault unlocking happens only when the consumer has the "priroro-vault" module and a
            // vault URL is configured. If either is missing, the model goes to the PDF renderer as
            // it was loaded.
            bool hasVaultModule = consumerResponse.ConsumerContext.Consumer.AdditionalModules.Contains("priroro-vault");
            string vaultUrl = _configurationSettings.VaultUrl;
            bool isVaultConfigured = !string.IsNullOrWhiteSpace(vaultUrl);
            // The vault step needs both the module and a non-blank URL. Example: with the module
            // present but VaultUrl empty, the loaded JSON goes straight to GetPdfDraft.
            hasVaultModule &= isVaultConfigured;

            if (hasVaultModule)
            {
                if (!vaultUrl.EndsWith("/"))
                    vaultUrl += "/";

                string unlockUrl = vaultUrl + customerUsername + "/case/unlock";

                StringContent content = new StringContent(json.ToString(), Encoding.UTF8, "application/json");
                content.Headers.Add("Cookie", _configurationSettings.JwtCookieName + "=" + token);

                // UseCookies is false, so the handler's own cookie container is not used for this
                // request.
                using (var handler = new HttpClientHandler() { UseCookies = false })
                {
                    HttpClient client = new HttpClient(handler);
                    HttpResponseMessage unlockResponse = await client.PostAsync(unlockUrl, content).ConfigureAwait(false);

                    // A failed unlock throws a plain Exception carrying only the reason phrase.
                    if (!unlockResponse.IsSuccessStatusCode)
                        throw new Exception(unlockResponse.ReasonPhrase);

                    var unlockedJson = await unlockResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // DateParseHandling.None keeps date strings as strings, so dates in the
                    // unlocked JSON are not turned into DateTime values before the model is
                    // rebuilt.
                    json = (JObject)JsonConvert.DeserializeObject(unlockedJson, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                }
            }

            // Both unlocked and untouched JSON are rendered with the default stored attachment
            // repository.
            return await GetPdfDraft(json, customerUsername, apiUser);
        }

        /// <summary>
        /// The PDF of a posted model, read against its template version under the template's
        /// endpoint, with the customer's consumer data; its attachments from the given repository (by
        /// default the stored ones).
        /// </summary>
        public Task<AttachmentResult<byte[]>> GetPdfDraft(JObject json, string customerUsername, ApiUser apiUser, IAttachmentRepository attachmentRepository = null)
        {
            // Template version and reference are read from the JSON itself, so the JSON must carry
            // both.
            var templateResponse = _getTemplateHandler.GetTemplate(CoreModel.GetTemplateVersionIdFromJsonModel(json), customerUsername, CoreModel.GetRefIdFromJsonModel(json));
            if (!templateResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));

            var consumerResponse = _service.GetConsumerContext(ServiceUtil.CreateRequest<GetConsumerContextRequest>(customerUsername));
            if (!consumerResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(consumerResponse));

            // Deserialization and rendering both happen inside the endpoint scope, which is
            // disposed before the result is returned.
            using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                var model = CoreModel.JsonDeserialize(json, templateResponse.Form, _privateKey);
                // An attachment repository already set on the deserialized model is kept. Only a
                // null one is replaced.
                if (model.AttachmentRepository == null)
                    model.AttachmentRepository = attachmentRepository ?? _attachmentRepository;

                byte[] pdf = _pdfGen.GeneratePdf(
                    new GeneratePdfRequest(templateResponse.Form, model, consumerResponse.ConsumerContext.Consumer, templateResponse.SubscriptionContext,
                        templateResponse.eDocumentTemplate, model.PreferredUICulture)
                    {
                        FlowHistory = _flowHistoryRepository.GetByInstanceId(model.eDocumentInstanceID)
                    });

                // Example: reference "R1" gives the file name "R1.pdf".
                return Task.FromResult(new AttachmentResult<byte[]>(pdf)
                {
                    ContentType = "application/pdf",
                    FileName = model.ReferenceNumber + ".pdf"
                });
            }
        }

        public async Task<AttachmentResult<byte[]>> GetPdfSubmittedFromAdmin(string customerUsername, string id, JObject request, ApiUser apiUser)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // Single throws when the reference is unknown, before any permission check.
                var instance = db.Instances.Single(i => i.RefId == id);
                // The model is loaded without applying tasks. On the encrypted path, decrypted
                // task changes are applied later by ApplyTaskModels.
                CoreModel model = _coreModelRepository.GetCoreModelAsObject(instance.Id, ApplyTasks.None);

                var customer = db.Customers.AsNoTracking().Single(c => c.Username == customerUsername);
                var adminUser = db.AdminUsers.AsNoTracking().Single(u => u.Id == new Guid(apiUser.Id));
                // Null unless the admin has the Vault role on this specific customer. The throw
                // for that comes after the deletion check.
                AdminUserOnCustomer adminUserOnCustomer = db.AdminUserOnCustomer.SingleOrDefault(u => u.AdminUserId == adminUser.Id && u.Roles.Contains(UserRoles.Vault) && u.CustomerId == customer.Id);

                if (instance.IsCoreModelDeleted)
                    throw new Exception("Kan ikke laste ned PDF for ref '" + id + "', Se innstillinger for GDPR for lagringstid");

                if (adminUserOnCustomer == null)
                    throw new Exception("Adminbruker mangler brukerrollen 'Skjemadata' for å kunne laste ned PDF for kunde '" + customerUsername + "'");

                // With a workflow case, the PDF is allowed only once its status is locked, and a
                // missing status row lets it pass. Without a case, the instance must be submitted.
                var workflowCase = db.Cases.SingleOrDefault(c => c.InstanceId == instance.Id);
                if (workflowCase != null)
                {
                    var flowStatus = db.FlowStatuses.SingleOrDefault(fs => fs.Id == workflowCase.FlowStatusId);
                    if (flowStatus != null && !flowStatus.IsLocked)
                    {
                        throw new Exception("Arbeidsflyt ikke fullført. Nåværende status er " + flowStatus.Name);
                    }
                }
                else
                {
                    if (!instance.IsSubmitted)
                        throw new Exception("Not submitted");
                }

                // Single throws when the instance's customer has no subscription, or more than
                // one, to the model's template.
                var subscription = db.Subscriptions.Single(s => s.SubscribedByCustomerId == instance.CustomerId && s.TemplateId == model.eDocumentTemplateID);
                string vaultToken = request["vaultToken"]?.ToString();
                // A set FormBoxId makes the vault token mandatory, even when the model is not
                // encrypted.
                if (subscription.FormBoxId != null && string.IsNullOrEmpty(vaultToken))
                {
                    throw new Exception("Mottaket er satt, men mangler vault token");
                }

                GetEDocumentTemplateResponse templateResponse = _getTemplateHandler.GetTemplate(model.eDocumentTemplateVersionID.ToString(), customerUsername, id);

                if (!templateResponse.IsSuccess)
                    throw new Exception(templateResponse.Message);

                // Only models whose fields are encrypted (All, Model) go to the vault. Other modes use the
                // stored fields and the regular attachment repository.
                if (model.EncryptionMode == Encrypt.All || model.EncryptionMode == Encrypt.Model)
                {
                    string vaultUrl = _configurationSettings.VaultUrl;
                    if (!vaultUrl.EndsWith("/"))
                        vaultUrl += "/";

                    HttpClient vaultClient = new HttpClient
                    {
                        BaseAddress = new Uri(vaultUrl),
                    };

                    vaultClient.DefaultRequestHeaders.Accept.Clear();
                    vaultClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    var jsonModel = model.JsonSerializeEncrypted(vaultUrl);

                    string url = customerUsername + "/api/decryptModel";
                    HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, url);
                    // The request body is { model, vaultToken }. The response is read as { model:
                    // fields XML string, taskModels: object keyed by task id }.
                    message.Content = new StringContent(
                        JsonConvert.SerializeObject(new
                        {
                            model = jsonModel,
                            vaultToken = vaultToken,
                        }),
                        Encoding.UTF8, "application/json");

                    HttpResponseMessage response = await vaultClient.SendAsync(message).ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception("Kunne ikke hente kryptert modell for ref " + id + ", " + response.ReasonPhrase);
                    }

                    var decryptedModelsString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    JObject decryptedModels = JObject.Parse(decryptedModelsString);

                    var baseModel = decryptedModels["model"].Value<string>();
                    // Loads the decrypted fields XML into the model before the task changes are
                    // layered on top.
                    model.LoadFieldsXml(baseModel);

                    // The "as" cast yields null when taskModels is missing or not an object, and
                    // ApplyTaskModels then does nothing.
                    ApplyTaskModels(db, model, decryptedModels["taskModels"] as JObject);

                    // Decrypt map images:
                    using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName ?? string.Empty))
                    {
                        JArray encryptedMapImages = GetEncryptedMapImages(templateResponse.Form, model);
                        // Null only when the form has no map fields. When every map field is
                        // empty, an empty array is still sent to the vault.
                        if (encryptedMapImages != null)
                        {
                            url = customerUsername + "/api/decryptMapImages";
                            message = new HttpRequestMessage(HttpMethod.Post, url);
                            message.Content = new StringContent(encryptedMapImages.ToString(), Encoding.UTF8,
                                "application/json");
                            response = vaultClient.SendAsync(message).Result;

                            if (!response.IsSuccessStatusCode)
                                throw new Exception("Kunne ikke hente dekrypterte bilder for " + id + ", " +
                                                    response.ReasonPhrase);

                            JObject decryptedMapImages = JObject.Parse(response.Content.ReadAsStringAsync().Result);

                            // The decrypted images replace the repository, so the fallback to the
                            // stored repository below is skipped for this model.
                            model.AttachmentRepository = new MapAttachmentRepository(decryptedMapImages);
                        }
                    }
                }

                if (!templateResponse.IsSuccess)
                    throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));

                GetConsumerContextRequest getConsumerContextRequest = ServiceUtil.CreateRequest<GetConsumerContextRequest>(customerUsername);
                GetConsumerContextResponse consumerResponse = _service.GetConsumerContext(getConsumerContextRequest);

                if (!consumerResponse.IsSuccess)
                    throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(consumerResponse));

                var coreConsumer = consumerResponse.ConsumerContext.Consumer;

                // Reached with a null repository on the unencrypted path, and on the encrypted
                // path when the form has no map fields.
                if (model.AttachmentRepository == null)
                    model.AttachmentRepository = _attachmentRepository;

                using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
                {
                    // Unlike GetPdfDraft, no subscription context or culture is passed, and
                    // signatures is null.
                    byte[] pdf = _pdfGen.GeneratePdf(
                        new GeneratePdfRequest(
                            priroRo: templateResponse.Form,
                            model: model,
                            consumer: coreConsumer,
                            subscriptionContext: null,
                            template: templateResponse.eDocumentTemplate,
                            culture: null,
                            signatures: null
                        )
                        {
                            FlowHistory = _flowHistoryRepository.GetByInstanceId(model.eDocumentInstanceID)
                        }
                    );

                    AttachmentResult<byte[]> result = new AttachmentResult<byte[]>(pdf)
                    {
                        ContentType = "application/pdf",
                        FileName = model.ReferenceNumber + ".pdf"
                    };

                    return result;
                }
            }
        }

        /// <summary>
        /// Applies the decrypted task models to the model oldest task first by CreatedOn, so a later
        /// task overrides an earlier one for the same field. Tasks with no decrypted entry are skipped.
        /// </summary>
        internal static void ApplyTaskModels(PriroroContext db, CoreModel model, JObject taskModels)
        {
            if (taskModels == null)
                return;
            // Only tasks whose root is this instance are read, ordered by CreatedOn ascending.
            var tasks = db.InstanceTasks
                .Where(task => task.RootInstanceId == model.eDocumentInstanceID)
                .OrderBy(task => task.CreatedOn);
            foreach (InstanceTask task in tasks)
            {
                // The JSON keys are the task ids in string form, so a key format differing from
                // Id.ToString() matches nothing.
                var taskModel = taskModels[task.Id.ToString()];
                if (taskModel == null)
                {
                    continue;
                }
                // A fresh model holds only this task's fields, so ApplyChanges receives just that
                // task's changes.
                var changesModel = new CoreModel(); 
                var changesXml = taskModel.Value<string>();
                changesModel.LoadFieldsXml(changesXml);
                model.ApplyChanges(changesModel);
            }
        }

        /// <summary>
        /// The stored (encrypted) images of the form's map fields that have a value, as the vault
        /// decrypts them: { id, base64 }; null when the form has no map fields. Runs inside the
        /// template's endpoint scope.
        /// </summary>
        internal JArray GetEncryptedMapImages(eDocument.DOM.priroRo form, CoreModel model)
        {
            // The predicate accepts every field, so all map fields of the form are returned.
            eDocument.Core.Model.IField[] mapFields = FieldSearcher.GetFieldsOfType(form, model,
                typeof(eDocument.Controls.Map), (field, m, container) => true);
            if (mapFields == null)
                return null;
            JArray encryptedMapImages = new JArray();
            foreach (eDocument.Core.Model.IField mapField in mapFields)
            {
                // A map field with no value is skipped, so no stored binary is read for it.
                if (string.IsNullOrEmpty(mapField.Value))
                {
                    continue;
                }

                // The binary is read from the stored repository by instance id and field id, not
                // from the model's repository, and is sent base64-encoded.
                JObject item = new JObject(
                    new JProperty("id", mapField.FieldIdentificator.Id),
                    new JProperty("base64", Convert.ToBase64String(
                            _attachmentRepository.GetBinary(model.eDocumentInstanceID,
                                mapField.FieldIdentificator.Id))));
                encryptedMapImages.Add(item);
            }
            return encryptedMapImages;
        }
    }
}
