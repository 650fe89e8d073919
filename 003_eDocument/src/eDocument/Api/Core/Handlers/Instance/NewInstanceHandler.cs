/*
 * Creates a new, unsaved form instance for a customer. NewInstanceInternal runs a fixed chain of
 * steps. It fetches the consumer context with its encryption key, then the logged-in user's stored
 * prefill data, then the template or preview form. It then applies query-parameter values and
 * finally runs the prefills. The chain stops at the first failed service response, which is
 * returned in InternalResult. NewInstance turns that into the client's reply. A failure becomes a
 * 400; otherwise the model is serialized with the form inside the template's endpoint scope, after
 * autosave storage is initialized for it.
 */
using System;
using System.IO.Abstractions;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Processing;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.DOM;
using eDocument.Server;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;

namespace eDocument.Api.Core.Handlers.Instance
{
    /// <summary>
    /// A new, unsaved instance of a form: the customer's model (encrypted for the vault module), the
    /// user's stored prefill data, the template's version (or the designer's preview), the query
    /// parameters and the prefills run for a new model.
    /// </summary>
    public class NewInstanceHandler : IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(NewInstanceHandler).FullName);

        private readonly CoreService _coreService;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly ExecuteHandler _executeHandler;
        private readonly ICoreModelKeyStore _coreModelKeyStore;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly AutosaveStorage _autosaveStorage;
        private readonly IFileSystem _fileSystem;

        public NewInstanceHandler(CoreService coreService, GetTemplateHandler getTemplateHandler, ExecuteHandler executeHandler, ICoreModelKeyStore coreModelKeyStore,
            IConfigurationSettings configurationSettings, AutosaveStorage autosaveStorage, IFileSystem fileSystem)
        {
            _coreService = coreService;
            _getTemplateHandler = getTemplateHandler;
            _executeHandler = executeHandler;
            _coreModelKeyStore = coreModelKeyStore;
            _configurationSettings = configurationSettings;
            _autosaveStorage = autosaveStorage;
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// The new model as the form client gets it; a failed lookup gives its response as a bad
        /// request.
        /// </summary>
        public async Task<Result> NewInstance(string customerUsername, string formId, ApiUser apiUser, Options options)
        {
            // A viewer URL given by the caller takes precedence over the request URL.
            var internalResult = await NewInstanceInternal(customerUsername, formId, apiUser, options.IsPreview, options.ViewerUrl ?? options.RequestUrl, options.QueryParams).ConfigureAwait(false);
            // Whichever step failed, its service response is sent as 400.
            if (!internalResult.Response.IsSuccess)
                return new Result(internalResult.Response, System.Net.HttpStatusCode.BadRequest);

            // Serialization runs in the same endpoint scope as the prefills did, so both use the
            // same server properties.
            using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(internalResult.CurrentEndpointName))
            {
                Log.Debug($"New() json-serialized model '{internalResult.Model.ReferenceNumber}' using endpoint: '{internalResult.CurrentEndpointName}'");
                var json = internalResult.Model.JsonSerialize(internalResult.Form, _coreModelKeyStore.GetKey(), _configurationSettings.IsDebug, false);
                // Autosave storage is initialized with the customer, the hashed user id (null for
                // an anonymous user) and the model's AutosaveId.
                _autosaveStorage.Initialize(customerUsername, apiUser?.IdHashed, internalResult.Model.AutosaveId, null, true);
                return new Result(json, internalResult.Model);
            }
        }

        /// <summary>
        /// Builds the model and form; Response holds the first lookup that failed (the rest is then
        /// unset) or the last that succeeded.
        /// </summary>
        public async Task<InternalResult> NewInstanceInternal(string customerUsername, string formId, ApiUser apiUser, bool isPreview = false, string viewerUrl = null, JObject queryParams = null, HttpRequest httpRequest = null)
        {
            // Each step overwrites Response. On success it holds the template response, the
            // preview response, or the consumer response when a preview is read from files.
            var result = new InternalResult();

            var consumerRequest = ServiceUtil.CreateRequest<GetConsumerContextRequest>(customerUsername);
            // The key is requested up front because the vault branch below needs it.
            consumerRequest.NeedEncryptionKey = true;
            var consumerResponse = _coreService.GetConsumerContext(consumerRequest);
            result.Response = consumerResponse;
            if (!consumerResponse.IsSuccess)
                return result;

            var consumer = consumerResponse.ConsumerContext.Consumer;
            // ViewerUrl falls back to the raw URL of the current HTTP request; with no HttpContext
            // it stays null.
            var model = new CoreModel
            {
                Source = "restApi",
                ViewerUrl = viewerUrl ?? HttpContext.Current?.Request.RawUrl,
                ConsumerID = consumer.ConsumerID
            };
            result.Model = model;

            // The vault module encrypts the model's fields with the customer's key, when a vault is
            // configured here.
            var hasVaultModule = (consumer.AdditionalModules ?? string.Empty).Contains("priroro-vault")
                                 && !string.IsNullOrWhiteSpace(_configurationSettings.VaultUrl);
            // Both "priroro-vault" in the customer's module list and a non-blank VaultUrl are
            // needed; a null module list counts as empty.
            if (hasVaultModule)
            {
                // A vault customer without a key stops the call with an exception instead of a
                // failed response.
                if (string.IsNullOrWhiteSpace(consumerResponse.ConsumerContext.EncryptionKey))
                    throw new Exception("Encryption enabled, but no encryptionKey found for customer.");
                model.EncryptionKeyId = consumerResponse.ConsumerContext.EncryptionKeyId;
                model.EncryptionKey = consumerResponse.ConsumerContext.EncryptionKey;
                model.EncryptionMode = Encrypt.Model;
            }
            else
            {
                model.EncryptionMode = Encrypt.Nothing;
            }

            // A user counts as logged in only with a non-blank hashed id; anonymous users and
            // previews get no stored prefill data.
            var isUserLoggedIn = apiUser != null && !string.IsNullOrWhiteSpace(apiUser.IdHashed);
            if (isUserLoggedIn && !isPreview)
            {
                model.SubmituserUsername = apiUser.IdHashed;

                var prefillRequest = ServiceUtil.CreateRequest<GetPrefillDataRequest>(customerUsername);
                Guid templateId;
                // formId may be a template GUID or a form id:
                // "3f2504e0-4f89-11d3-9a0c-0305e82c3301" parses and sets TemplateID, while any
                // non-GUID text sets FormId.
                if (Guid.TryParse(formId, out templateId))
                    prefillRequest.TemplateID = templateId;
                else
                    prefillRequest.FormId = formId;
                prefillRequest.SubmitUser = new global::eDocument.Server.Model.SubmitUser { Username = model.SubmituserUsername };

                var prefillResponse = _coreService.GetPrefillData(prefillRequest);
                result.Response = prefillResponse;
                if (!prefillResponse.IsSuccess)
                    return result;

                // Empty ModelXml means nothing is stored; otherwise its fields are loaded into the
                // model before the template values are set.
                if (!string.IsNullOrEmpty(prefillResponse.ModelXml))
                {
                    var prefillData = new XmlDocument();
                    prefillData.LoadXml(prefillResponse.ModelXml);
                    model.LoadFields(prefillData);
                }
            }

            if (!isPreview)
            {
                // The template response supplies the form, the endpoint name for the scopes below
                // and the version fields copied onto the model.
                var templateResponse = _getTemplateHandler.GetTemplate(formId, customerUsername, null);
                result.Response = templateResponse;
                if (!templateResponse.IsSuccess)
                    return result;

                result.Form = templateResponse.Form;
                result.CurrentEndpointName = templateResponse.CurrentEndpointName;

                var template = templateResponse.eDocumentTemplate;
                model.eDocumentTemplateVersionID = template.eDocumentTemplateVersionID;
                model.eDocumentTemplateID = template.eDocumentTemplateID;
                model.FormId = template.FormId;
                model.eDocumentTemplateVersionNumber = template.VersionNumber;
                model.eDocumentTemplateName = template.Name;

                // Without a subscription context, PeriodOnSubscriptionId and
                // result.SubscriptionContext stay unset.
                if (templateResponse.SubscriptionContext != null)
                {
                    model.PeriodOnSubscriptionId = templateResponse.SubscriptionContext.PeriodOnSubscriptionId;
                    result.SubscriptionContext = templateResponse.SubscriptionContext;
                }
            }
            else
            {
                // A preview saved by the designer in the preview folder, else the stored preview.
                var formPath = System.IO.Path.Combine(_configurationSettings.PreviewFolder, formId + "-form.json");
                // The form comes from "<formId>-form.json"; if "<formId>-model.json" exists too,
                // its model replaces the one built above, and result.Model follows it.
                // CurrentEndpointName stays null in both preview paths.
                if (_fileSystem.File.Exists(formPath))
                {
                    result.Form = priroRo.JsonDeserialize(JObject.Parse(_fileSystem.File.ReadAllText(formPath)));
                    var modelPath = System.IO.Path.Combine(_configurationSettings.PreviewFolder, formId + "-model.json");
                    if (_fileSystem.File.Exists(modelPath))
                    {
                        model = CoreModel.JsonDeserialize(JObject.Parse(_fileSystem.File.ReadAllText(modelPath)), result.Form, _coreModelKeyStore.GetKey());
                        result.Model = model;
                    }
                }
                else
                {
                    var previewResponse = _getTemplateHandler.GetPreview(_coreService, formId, customerUsername);
                    result.Response = previewResponse;
                    if (!previewResponse.IsSuccess)
                        return result;

                    result.Form = previewResponse.eDocumentPreview.Form;
                    // The stored preview's id is written to the model's template version id field.
                    model.eDocumentTemplateVersionID = previewResponse.eDocumentPreview.eDocumentPreviewID;
                }
            }

            // Each query parameter sets the first form field with that query-param name, and names
            // without a field are ignored; for example ?x=1 sets the field whose query-param name
            // is x to "1".
            if (queryParams != null)
            {
                foreach (var param in queryParams.Properties())
                {
                    var field = result.Form.GetFirstFieldWithQueryParamName(param.Name);
                    if (field != null)
                        field.SetStringValue(queryParams.Value<string>(param.Name), model, null, false);
                }
            }

            // In preview CurrentEndpointName is null, so the scope is created with null.
            using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(result.CurrentEndpointName))
            {
                // The flag is only ever set here, never cleared.
                if (global::eDocument.Integration.Dibs.DibsPaymentInfo.FormContainsPayableFields(result.Form))
                    model.ContainsPayableFields = true;

                Util.SetIdPortenUser(model, apiUser);

                // Prefills run last, after the query-param values are in the model, so they see
                // those values; httpRequest is passed along and may be null.
                await _executeHandler.ExecutePrefills(result.Form, model, customerUsername, apiUser, httpRequest).ConfigureAwait(false);
            }

            return result;
        }

        public class Options
        {
            public bool IsPreview { get; set; }
            public string Culture { get; set; }
            public string RequestUrl { get; set; }
            public string ViewerUrl { get; set; }
            public JObject QueryParams { get; set; }
        }

        public class InternalResult
        {
            public Response Response { get; set; }
            public CoreModel Model { get; set; }
            public priroRo Form { get; set; }
            public string CurrentEndpointName { get; set; }
            public SubscriptionContext SubscriptionContext { get; set; }
        }

        /// <summary>
        /// Holds either the JSON model together with its CoreModel, or a failure given as a token
        /// result or as a response with an optional status code.
        /// </summary>
        public class Result : Result<JObject>
        {
            public Result(JObject jsonModel, CoreModel model) : base(jsonModel)
            {
                Model = model;
            }

            public Result(TokenAuthorizeResult tokenAuthorizeResult) : base(tokenAuthorizeResult)
            {
            }

            public Result(Response response, System.Net.HttpStatusCode? httpStatusCode = null) : base(response, httpStatusCode)
            {
            }

            public CoreModel Model { get; private set; }

            /// <summary>
            /// The content is the JSON model, written indented.
            /// </summary>
            public override string GetContent()
            {
                return Content.ToString(Newtonsoft.Json.Formatting.Indented);
            }
        }
    }
}
