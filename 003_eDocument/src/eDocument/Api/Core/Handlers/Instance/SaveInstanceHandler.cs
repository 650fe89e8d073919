/*
 * Saves a form instance posted as JSON. SaveModel looks up the template named by the JSON,
 * deserializes the model with the endpoint's settings and a private key, and rejects read-only
 * models. It then builds a persist request and sends it to the core service. On success it clears
 * the user's autosave, returns a JSON summary and marks the matching API task as done.
 * CreatePersistRequest fills the request from the model and, when the template's subscription has
 * a flow process, picks the one flow rule that matches the request type, the case's current status
 * and an optional field condition.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;

namespace eDocument.Api.Core.Handlers.Instance
{
    public class SaveInstanceHandler : IApiService
    {
        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(SaveInstanceHandler).FullName);

        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly eDocument.Server.CoreService _coreService;
        private readonly AutosaveStorage _autosaveStorage;
        /// <summary>
        /// RSA key read once from the key store in the constructor and used by every SaveModel call
        /// to deserialize models.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly IDbFactory _dbFactory;
        private readonly ApiTasks _apiTasks;

        public SaveInstanceHandler(
            GetTemplateHandler getTemplateHandler,
            eDocument.Server.CoreService coreService, 
            AutosaveStorage autosaveStorage,
            ICoreModelKeyStore coreModelKeyStore,
            IDbFactory dbFactory,
            ApiTasks apiTasks)
        {
            _getTemplateHandler = getTemplateHandler;
            _coreService = coreService;
            _autosaveStorage = autosaveStorage;
            _dbFactory = dbFactory;
            _apiTasks = apiTasks;

            _privateKey = coreModelKeyStore.GetKey();
        }

        /// <summary>
        /// Missing arguments, a failed template lookup and a read-only model all throw, while a
        /// save rejected by the core service returns a Forbidden result. The returned task is
        /// already completed.
        /// </summary>
        public Task<Result> SaveModel(JObject json, string customerId, ApiUser apiUser, Options options)
        {
            if(json == null) throw new ArgumentNullException("json");
            if (customerId == null) throw new ArgumentNullException("customerId");

            // A null apiUser gives a null hashed id, which later makes the request ignore the
            // submit user.
            var userNameHashed = apiUser?.IdHashed;
            var result = new Result();
            
            string templateVersionID = CoreModel.GetTemplateVersionIdFromJsonModel(json);
            string formExternalRef = CoreModel.GetRefIdFromJsonModel(json);
            var template = _getTemplateHandler.GetTemplate(templateVersionID, customerId, formExternalRef, false);
            if (!template.IsSuccess)
            {
                throw new Exception(template.Message);
            }
            // Deserialization runs inside this scope so it uses the template's endpoint settings;
            // the scope is disposed right after.
            using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(template.CurrentEndpointName))
            {
                Log.Debug($"Save() is going to json-DEserialize model '{formExternalRef}' using endpoint: '{template.CurrentEndpointName}'");
                result.Model = CoreModel.JsonDeserialize(json, template.Form, _privateKey);
            }

            // Checked only after deserialization because the read-only flag comes from the
            // deserialized model.
            if (result.Model.IsReadOnly) throw new ApiException(HttpStatusCode.Forbidden, $"Model is ReadOnly and cannot be saved.");

            // Must be set before CreatePersistRequest, which reads SubmituserUsername to decide
            // whether to attach a SubmitUser.
            result.Model.SubmituserUsername = userNameHashed;
            result.ApiUser = apiUser;
            Util.SetIdPortenUser(result.Model, result.ApiUser);

            var request = CreatePersistRequest<SavevlaRenInstanceRequest>(template.Form, result.Model, customerId, _dbFactory);
            request.ApiUser = result.ApiUser;
            // Overrides the false value set by CreatePersistRequest, so saves without a signed-in
            // user skip the submit user.
            if (string.IsNullOrWhiteSpace(userNameHashed)) request.IgnoreSubmitUser = true;
            
            SavevlaRenInstanceResponse response = _coreService.SaveInstance(request);
            if (!response.IsSuccess)
            {
                // Any core-service failure is mapped to Forbidden whatever its cause, and the
                // autosave copy is left in place.
                return Task.FromResult(new Result(response, HttpStatusCode.Forbidden));
            }
            else
            {
                // The autosave copy is removed only after a successful save, so a failed save
                // keeps the user's draft.
                _autosaveStorage.RemoveAutosaveModel(result.Model, userNameHashed);

                result.IsSuccess = true;
                result.StatusCode = HttpStatusCode.OK;
            
                // referenceNo uses the reference number from the response and falls back to the
                // model's own. hasLoggedInUser is true only when the user has a non-blank hashed
                // id.
                var obj = new
                {
                    success = true,
                    referenceNo = response.UpdatedReferenceNumber ?? result.Model.ReferenceNumber,
                    savedOn = response.SavedOn,
                    externalReferenceID = response.ExternalReferenceID,
                    hasLoggedInUser = !string.IsNullOrWhiteSpace(result.ApiUser?.IdHashed)
                };
                // Serializing and then parsing turns the anonymous object into the JObject that
                // Result carries.
                result.Content = JObject.Parse(JsonConvert.SerializeObject(obj));

                // Built from the JSON's reference id, so a model with ref "X" completes the task
                // "SaveInstance-X".
                var taskID = "SaveInstance-" + CoreModel.GetRefIdFromJsonModel(json);
                _apiTasks.Done(taskID, result);
            
                return Task.FromResult(result);
            }
        }


        /// <summary>
        /// Builds a save or submit request from the model. The flow rule search runs only when a
        /// subscription for the model's template and consumer has a flow process that has rules.
        /// </summary>
        public static TRequestType CreatePersistRequest<TRequestType>(DOM.priroRo form, CoreModel model, string customerId, IDbFactory dbFactory) 
            where TRequestType : PersistEDocumentInstanceRequest, new()
        {
            TRequestType request = ServiceUtil.CreateRequest<TRequestType>(customerId);
            request.ConsumerShareMode = ConsumerShareMode.ShareInstancesAndPrefillData;
            request.Model = model;
            request.eDocumentInstanceID = model.eDocumentInstanceID;
            request.eDocumentTemplateVersionID = model.eDocumentTemplateVersionID;
            request.ReferenceNumber = model.ReferenceNumber;
            request.IgnoreSubmitUser = false;
            request.SubscriberConsumerID = model.ConsumerID;

            // SubmitUser is attached only when the model has a non-blank username; otherwise it
            // stays unset.
            if (!string.IsNullOrWhiteSpace(model.SubmituserUsername)) request.SubmitUser = new global::eDocument.Server.Model.SubmitUser { Username = model.SubmituserUsername };

            // The context is disposed when the block ends, so every query on it runs inside this
            // block.
            using (var priroroContext = dbFactory.CreateDbContext())
            {
                // SingleOrDefault throws if more than one subscription links this template to the
                // consumer, and it yields null if there is none.
                var subscription = priroroContext.Subscriptions.Join(priroroContext.Templates, sub => sub.TemplateId, template => template.Id, (sub, template) => new {sub, template }).Where(h => h.template.Id == model.eDocumentTemplateID && h.sub.SubscribedByCustomerId == model.ConsumerID).Select(h => h.sub).SingleOrDefault();
                // If there is no subscription or no flow process, the request is returned without
                // a flow rule name.
                if (subscription?.FlowProcessId != null)
                {
                    // Single throws if the referenced flow process does not exist.
                    var process = priroroContext.FlowProcesses.Single(f => f.Id == subscription.FlowProcessId.Value);
                    var rules = priroroContext.FlowRules.Where(r => r.FlowProcessId == process.Id);
                    if (rules.Any())
                    {
                        var currentCase = priroroContext.Cases.SingleOrDefault(c => c.InstanceId == model.eDocumentInstanceID);
                        // An instance with no case yet is treated as being in the process's start
                        // status.
                        var currentStatus = currentCase != null ? currentCase.FlowStatusId : process.StartStatusId;
                        var applicableRules = new List<eDocument.Model.FlowRule>();

                        // For request types other than these two, both flags are false and rules
                        // of every type are considered.
                        var isSubmit = typeof(TRequestType) == typeof(SubmitEDocumentInstanceRequest);
                        var isSave = typeof(TRequestType) == typeof(SavevlaRenInstanceRequest);

                        // Figure out which rules can be applicable (correct type, ruleCondition matches & only one match)
                        foreach (var rule in rules)
                        {
                            // Rule must match type
                            if (isSubmit && rule.RuleType != FlowType.Submit.ToString().ToUpperInvariant()) continue;
                            // RuleType is compared with the upper-case enum name, so a Save
                            // request matches only rules whose type is exactly "SAVE".
                            if (isSave && rule.RuleType != FlowType.Save.ToString().ToUpperInvariant()) continue;
                            if (rule.FromStatusId != currentStatus) continue;

                            // A rule with no condition matches on type and status alone.
                            if (string.IsNullOrWhiteSpace(rule.RuleField))
                            {
                                applicableRules.Add(rule);
                            }
                            else
                            {
                                // The condition has the form "field:value". For example
                                // "Status:Approved" splits into two parts, while a value that
                                // contains a colon gives three parts and the rule is skipped.
                                var ruleCondition = rule.RuleField.Split(':');
                                if (ruleCondition.Length != 2)
                                {
                                    Log.Error($"Invalid ruleCondition for FlowRule '{rule.Name}' in process '{process.Name}': {rule.RuleField}");
                                    continue;
                                }

                                string fieldName = ruleCondition[0];
                                string fieldValue = ruleCondition[1];

                                if (string.IsNullOrWhiteSpace(fieldName) || string.IsNullOrWhiteSpace(fieldValue))
                                {
                                    Log.Error($"Invalid ruleCondition for FlowRule '{rule.Name}' in process '{process.Name}': {rule.RuleField} - fieldName or fieldValue has no value.");
                                    continue;
                                }

                                // Trimming comes after the blank check, so " Status : Approved "
                                // tests the field "Status" against "Approved".
                                fieldName = fieldName.Trim();
                                fieldValue = fieldValue.Trim();

                                var formField = form.GetFieldWithName(fieldName);
                                if (formField == null)
                                {
                                    Log.Error($"Invalid ruleCondition for FlowRule '{rule.Name}' in process '{process.Name}': {rule.RuleField} - no field with given name '{fieldName}' found in form.");
                                    continue;
                                }

                                var choice = formField as IChoiceControl;
                                if (choice != null)
                                {
                                    // A choice field matches when any selected option's Name
                                    // equals the value; with no selection the rule never matches.
                                    var selectedOptions = choice.GetSelectedOptions(model, null);
                                    if (selectedOptions == null || selectedOptions.Length == 0) continue;
                                    else if (selectedOptions.Any(o => o.Name == fieldValue)) applicableRules.Add(rule);
                                    continue;
                                }

                                var input = formField as IInput;
                                if (input != null)
                                {
                                    var value = input.GetStringValue(model, null);
                                    // The comparison is ordinal, so case and every character must
                                    // match exactly; a null value never equals the non-blank
                                    // fieldValue.
                                    if (string.CompareOrdinal(value, fieldValue) == 0) applicableRules.Add(rule);
                                    continue;
                                }

                                // Fields of any other kind cannot be tested, so the rule is logged
                                // and skipped.
                                Log.Error($"Invalid ruleCondition for FlowRule '{rule.Name}' in process '{process.Name}': {rule.RuleField} - field with given name is neither an IChoice nor an IInput, but a '{formField.GetType().FullName}'.");
                                continue;
                            }
                        }

                        if (applicableRules.Any())
                        {
                            // More than one match throws and aborts the whole save. With no match,
                            // WorkflowFlowruleName stays unset.
                            if (applicableRules.Count > 1)
                            {
                                var error = $"Multiple FlowRules had matching ruleConditions: '{string.Join(", ", applicableRules.Select(r => r.Name))}' in process '{process.Name}'";
                                Log.Error(error);
                                throw new Exception(error);
                            }

                            var applicableRule = applicableRules.First();
                            request.WorkflowFlowruleName = applicableRule.Name;
                        }
                    }
                }
            }

            return request;
        }

        /// <summary>
        /// Besides the JSON content, it carries the deserialized model and the API user so callers
        /// can use them after the save.
        /// </summary>
        public class Result : Handlers.Result<JObject>
        {
            public Result(TokenAuthorizeResult tokenAuthorizeResult) : base(tokenAuthorizeResult)
            {
            }

            public Result()
            {
            }

            public Result(Response response, HttpStatusCode? httpStatusCode = null) : base(response, httpStatusCode)
            {
            }

            public CoreModel Model { get; set; }

            public ApiUser ApiUser { get; set; }
        }

        public class Options
        {
            public bool IsAdmin { get; set; }
            public string Culture { get; set; }
        }
    }
}
