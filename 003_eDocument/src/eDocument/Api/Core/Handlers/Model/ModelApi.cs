/*
 * Exposes the model operations a client runs against a form: field validation, adding and removing
 * rows and section groups, prefill, and autocomplete. Every operation except Autocomplete first
 * resolves the form through GetForm, using the template version in the posted JSON model to pick
 * the preview or the live template, and answers 400 with the template message when that fails.
 * Rows, validation and prefill are delegated to dedicated handlers. Groups are changed here: the
 * model is deserialized inside the endpoint's property-layer scope, change tracking starts, the
 * change is applied and the model is serialized. AddRow and Prefill also hand their results to
 * ApiTasks under a task id.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Processing;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;
using Customer = eDocument.Model.Customer;
using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;

namespace eDocument.Api.Core.Handlers.Model
{
    /// <summary>
    /// isPreview selects whether the form is loaded from the preview or the live template;
    /// containerId, when given, is passed on to the handlers or turned into a FieldIdentificator.
    /// </summary>
    public interface IModelApi
    {
        Task<JsonResult> Validate(
            JObject jsonModel, string customerUsername, string fieldId,
            string containerId = null, bool isPreview = false);

        Task<AddRowHandler.Result> AddRow(ApiUser apiUser, JObject jsonModel, string customerUsername, string rowContainerId, string containerId = null, bool isPreview = false, string taskId = null);
        
        Task<JsonResult> RemoveRow(
            JObject jsonModel, string customerUsername, string rowContainerId, string rowId, 
            string containerId = null, bool isPreview = false);

        Task<JsonResult> Prefill(
            ApiUser apiUser, JObject jsonModel, string customerUsername, string fieldId,
            string containerId = null, bool isPreview = false);

        Task<JsonResult> AddGroup(
            JObject jsonModel, string customerUsername, string sectionGroupId,
            string containerId = null, bool isPreview = false);

        Task<JsonResult> RemoveGroup(
            JObject jsonModel, string customerUsername, string sectionGroupId, string groupId,
            string containerId = null, bool isPreview = false);

        Task<JsonResult> Autocomplete(
            string customerUsername, string templateVersionId, string autocompleteId, 
            string value, string culture);
    }

    /// <summary>
    /// The private key and debug flag are read once in the constructor and shared by all calls. Row
    /// handlers are created per call, while the validate, prefill and template handlers are
    /// injected.
    /// </summary>
    public class ModelApi : IModelApi, IApiService
    {
        /// <summary>
        /// Used only when loading preview templates through GetPreview.
        /// </summary>
        private readonly CoreService _service;
        private readonly RSACryptoServiceProvider _privateKey;
        /// <summary>
        /// Passed to model serialization and to the handlers as IsDebug.
        /// </summary>
        private readonly bool _debug;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly ValidateFieldHandler _validateFieldHandler;
        private readonly IAttachmentRepository _attachmentRepository;
        private readonly Processing.IExecutionContextFactory _contextFactory;
        private readonly IDbFactory _dbFactory;
        private readonly PrefillHandler _prefillHandler;
        /// <summary>
        /// Receives the finished results of every Prefill, and of AddRow when a task id is given.
        /// </summary>
        private readonly ApiTasks _apiTasks;

        public ModelApi(
            GetTemplateHandler getTemplateHandler, 
            ICoreModelKeyStore coreModelKeyStore, CoreService service, 
            ValidateFieldHandler validateFieldHandler, 
            IConfigurationSettings configurationSettings, IAttachmentRepository attachmentRepository,
            Processing.IExecutionContextFactory contextFactory, IDbFactory dbFactory, PrefillHandler prefillHandler, ApiTasks apiTasks)
        {
            _getTemplateHandler = getTemplateHandler;
            _service = service;
            _validateFieldHandler = validateFieldHandler;
            _attachmentRepository = attachmentRepository;
            _contextFactory = contextFactory;
            _dbFactory = dbFactory;
            _prefillHandler = prefillHandler;
            _apiTasks = apiTasks;
            _privateKey = coreModelKeyStore.GetKey();
            _debug = configurationSettings.IsDebug;
        }

        /// <summary>
        /// Returns an already completed task, because validation runs synchronously through
        /// ValidateFieldHandler with the server's property-layer manager and the endpoint reported
        /// by the template lookup.
        /// </summary>
        public Task<JsonResult> Validate(
            JObject jsonModel, string customerUsername, string fieldId,
            string containerId = null, bool isPreview = false)
        {
            var form = GetForm(customerUsername, jsonModel, out var templateResponse, isPreview);
            if (!templateResponse.IsSuccess) return 
                    Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, templateResponse.Message));

            var response =
                _validateFieldHandler.Validate(form, fieldId, global::eDocument.Server.BLL.ServerPropertyLayerManager.Instance, templateResponse.CurrentEndpointName, jsonModel,
                    containerId);
            return Task.FromResult(new JsonResult(response));
        }

        /// <summary>
        /// A new AddRowHandler is created per call. When taskId is given, the result is recorded
        /// under it in ApiTasks before being returned. A failed form lookup returns 400 without
        /// recording anything.
        /// </summary>
        public async Task<AddRowHandler.Result> AddRow(ApiUser apiUser, JObject jsonModel, string customerUsername, string rowContainerId, string containerId = null, bool isPreview = false, string taskId = null)
        {
            var form = GetForm(customerUsername, jsonModel, out var response, isPreview);
            if (!response.IsSuccess) 
                return new AddRowHandler.Result(HttpStatusCode.BadRequest, response.Message);

            var addRowHandler = new AddRowHandler(_contextFactory);
            
            var result = await addRowHandler.AddRow(new AddRowHandler.AddRowRequest
            {
                Form = form,
                PrivateKey = _privateKey,
                JsonModel = jsonModel,
                CustomerUsername = customerUsername,
                ApiUser = apiUser,
                EndpointName = response.CurrentEndpointName,
                ContainerId = containerId,
                FieldId = rowContainerId,
                IsDebug = _debug,
                PropertyLayerManager = global::eDocument.Server.BLL.ServerPropertyLayerManager.Instance
            }).ConfigureAwait(false);

            if(taskId != null) _apiTasks.Done(taskId, result);
            return result;
        }

        public Task<JsonResult> AddGroup(
            JObject jsonModel, string customerUsername, string sectionGroupId, 
            string containerId = null, bool isPreview = false)
        {
            var form = GetForm(customerUsername, jsonModel, out var response, isPreview);
            if (!response.IsSuccess) 
                return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, response.Message));
            
            // The section is looked up by id among all sections of the form. A section with that
            // id that is not a SectionGroup is treated like a missing one and answered with 400.
            var sectionGroup =
                form.GetAllSections()?.FirstOrDefault(s => s.Id == sectionGroupId) as SectionGroup;
            if (sectionGroup == null)
                return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, 
                    "sectionGroup with id not found in form - " + sectionGroupId));

            using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(response.CurrentEndpointName))
            {
                /* Deserialize service model meta */
                var model = CoreModel.JsonDeserialize(jsonModel, form, _privateKey);

                /* Create FieldIdentificator for container if container is spceified */
                FieldIdentificator container = null;
                if (!string.IsNullOrEmpty(containerId))
                    container = new FieldIdentificator(containerId);

                /* Start tracking changes, so Javascript gets a diff of the changes when a group is added */
                model.StartTracking();

                // execute the Add Group action for the given sectionGroup
                var addedGroupId = sectionGroup.AddGroup(model, container);

                /* Serialize service model meta */
                var jsonResponse = new JObject(
                    new JProperty("model", model.JsonSerialize(form, _privateKey, _debug)),
                    new JProperty("groupId", addedGroupId)
                );
                // The task is already completed because all the work above is synchronous. The
                // response holds the serialized model and the new group's id under "groupId".
                return Task.FromResult(new JsonResult(jsonResponse));
            }
        }

        /// <summary>
        /// Mirrors AddGroup, but removes the group with the given groupId and returns only the
        /// serialized model, without a group id.
        /// </summary>
        public Task<JsonResult> RemoveGroup(
            JObject jsonModel, string customerUsername, string sectionGroupId, string groupId, 
            string containerId = null, bool isPreview = false)
        {
            var form = GetForm(customerUsername, jsonModel, out var response, isPreview);
            if (!response.IsSuccess) 
                return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, response.Message));
            
            var sectionGroup =
                form.GetAllSections()?.FirstOrDefault(s => s.Id == sectionGroupId) as SectionGroup;
            if (sectionGroup == null)
                return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, 
                    "sectionGroup with id not found in form - " + sectionGroupId));

            using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(response.CurrentEndpointName))
            {
                /* Deserialize service model meta */
                var model = CoreModel.JsonDeserialize(jsonModel, form, _privateKey);

                /* Create FieldIdentificator for container if container is spceified */
                FieldIdentificator container = null;
                if (!string.IsNullOrEmpty(containerId))
                    container = new FieldIdentificator(containerId);

                /* Start tracking changes, so Javascript gets a diff of the changes when a group is removed */
                model.StartTracking();

                // execute the Remove Group action for the given sectionGroup
                sectionGroup.RemoveGroup(model, groupId, container);

                /* Serialize service model meta */
                var jsonResponse = new JObject(
                    new JProperty("model", model.JsonSerialize(form, _privateKey, _debug))
                );
                return Task.FromResult(new JsonResult(jsonResponse));
            }
        }

        /// <summary>
        /// Delegates to RemoveRowHandler, passing the attachment repository along. Unlike AddRow,
        /// nothing is recorded in ApiTasks.
        /// </summary>
        public Task<JsonResult> RemoveRow(
            JObject jsonModel, string customerUsername, string rowContainerId, string rowId, 
            string containerId = null, bool isPreview = false)
        {
            var form = GetForm(customerUsername, jsonModel, out var response, isPreview);
            if (!response.IsSuccess) 
                return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, response.Message));

            var removeRowHandler = new RemoveRowHandler();
            var result = removeRowHandler.RemoveRow(new RemoveRowHandler.RemoveRowRequest
            {
                Form = form,
                PropertyLayerManager = global::eDocument.Server.BLL.ServerPropertyLayerManager.Instance,
                EndpointName = response.CurrentEndpointName,
                FieldId = rowContainerId,
                ContainerId = containerId,
                RowId = rowId,
                JsonModel = jsonModel,
                PrivateKey = _privateKey,
                IsDebug = _debug,
                AttachmentRepository = _attachmentRepository
            });

            return Task.FromResult(new JsonResult(result.JsonResponse));
        }

        /// <summary>
        /// Loads the template directly by version id instead of through GetForm. There is no
        /// preview path here, and a failed lookup throws instead of returning 400.
        /// </summary>
        public async Task<JsonResult> Autocomplete(string customerUsername, string templateVersionId, string autocompleteId,
            string value, string culture)
        {
            var templateResponse =
                _getTemplateHandler.GetTemplate(templateVersionId, customerUsername, null, false, false, null);
            if (!templateResponse.IsSuccess)
                throw new Exception(templateResponse.Message);

            // The explicit cast throws InvalidCastException when the id names a field of another
            // type.
            var autocomplete =
                (Controls.Autocomplete) templateResponse.Form.GetFieldWithId(autocompleteId);

            // A MaxResultRows of 0 means no limit and is sent as null; for example, 25 is sent as
            // 25 and 0 as null.
            var request = new AutocompleteSource.GetItemsRequest
            {
                Culture = culture, Value = value, MaxResults = autocomplete.MaxResultRows == 0 ? (int?) null : autocomplete.MaxResultRows
            };

            // Single throws when no customer, or more than one, has this username. The database
            // context is disposed before the items are fetched, so the source receives the already
            // loaded customer entity.
            using (var db = _dbFactory.CreateDbContext())
            {
                var customer = db.Customers.Single(c => c.Username == customerUsername);
                request.Customer = customer;
            }

            var items = await autocomplete.AutocompleteSource.GetItems(request).ConfigureAwait(false);

            // A null item list yields an empty array. The response has the shape
            // {"items":[{"label":…,"value":…}]}.
            var array = new JArray();
            if (items != null)
            {
                foreach (var item in items)
                {
                    array.Add(new JObject(
                        new JProperty("label", item.Label),
                        new JProperty("value", item.Value)));
                }
            }

            var json = new JObject(new JProperty("items", new JArray(array)));
            return new JsonResult(json);
        }

        /// <summary>
        /// Unlike AddRow, the result is always recorded in ApiTasks, whether it succeeds or fails.
        /// </summary>
        public async Task<JsonResult> Prefill(ApiUser apiUser, JObject jsonModel,
            string customerUsername, string fieldId, string containerId = null, bool isPreview = false)
        {
            var form = GetForm(customerUsername, jsonModel, out var response, isPreview);
            if (!response.IsSuccess) 
                return new JsonResult(HttpStatusCode.BadRequest, response.Message);

            // The Guid constructor throws when the template id in the model is not a valid GUID
            // string.
            var templateId = new Guid(CoreModel.GetTemplateIdFromJsonModel(jsonModel));

            var request = new PrefillHandler.PrefillRequest()
            {
                FieldId = fieldId,
                PropertyLayerManager = global::eDocument.Server.BLL.ServerPropertyLayerManager.Instance,
                Form = form,
                EndpointName = response.CurrentEndpointName,
                ApiUser = apiUser,
                ContainerId = containerId,
                JsonModel = jsonModel,
                PrivateKey = _privateKey,
                IsDebug = _debug,
                CustomerUsername = customerUsername,
                TemplateId = templateId
            };

            var result = await _prefillHandler.Prefill(request).ConfigureAwait(false);

            // The task id combines the model's reference id and the field id. For example,
            // reference id "r1" and field "f2" give "prefill_r1_f2", so the same field of the same
            // document always maps to the same task.
            var taskId = "prefill_" + CoreModel.GetRefIdFromJsonModel(jsonModel) + "_" + fieldId;

            JsonResult prefillResult;
            if (!result.IsSuccess)
            {
                prefillResult = new JsonResult(HttpStatusCode.BadRequest, result.Message);
            }
            else
            {
                // On success the task id is also written into the returned JSON, so the client can
                // match it with the recorded task.
                result.JsonModel["taskId"] = taskId;
                prefillResult = new JsonResult(result.JsonModel);
            }

            _apiTasks.Done(taskId, prefillResult);
            return prefillResult;
        }

        /// <summary>
        /// response is assigned on both paths, and the returned form is null whenever
        /// response.IsSuccess is false, so callers must check the response before using the form.
        /// The live path also passes the model's reference id to GetTemplate; the preview path
        /// loads by template version only, through CoreService.
        /// </summary>
        private priroRo GetForm(string customerUsername, JObject jsonModel, out GetTemplateResponseBase response, bool isPreview = false)
        {
            if (!isPreview)
            {
                var templateVersionId = CoreModel.GetTemplateVersionIdFromJsonModel(jsonModel);
                var refId = CoreModel.GetRefIdFromJsonModel(jsonModel);
                var templateResponse = _getTemplateHandler.GetTemplate(templateVersionId, customerUsername, refId);
                response = templateResponse;
                if (response.IsSuccess) return templateResponse.Form;
            }
            else
            {
                var eDocumentTemplateIdVersion =
                    CoreModel.GetTemplateVersionIdFromJsonModel(jsonModel);
                var previewResponse = _getTemplateHandler.GetPreview(_service, eDocumentTemplateIdVersion, customerUsername);
                response = previewResponse;
                if (!previewResponse.IsSuccess) return null;
                return previewResponse.eDocumentPreview.Form;
            }
            return null;
        }
    }
}
