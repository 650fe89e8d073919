/*
 * Runs the shared Web API logic for form instances: starting a new one (optionally resuming an
 * autosaved draft), resuming a stored one, saving and submitting. Each path reads the JSON model's
 * meta block to find the template, loads the form through TemplatesController.GetTemplate, and
 * deserializes or serializes the CoreModel inside a ServerPropertyLayerManager scope named after
 * the current flow endpoint. Save and submit both build their backend request with
 * CreatePersistRequest, which also picks the single workflow rule that matches the instance's
 * current flow status. Submit also validates strictly and may take a two-step payment round trip
 * or a single-signer signing round trip before the instance is persisted. After a successful save
 * or submit, the instance row loses its autosave flag and the user's autosave record is removed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Xml;
using System.Xml.Linq;
using Brevity;
using Common.Logging;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.Hooks;
using eDocument.Core.PrefillExecution;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.DOM;
using eDocument.Integration;
using eDocument.Integration.Dibs;
using eDocument.Integration.DifiSignering;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Common;
using eDocument.Server.Hooks;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ionic.Zip;
using ConfigurationSettings = eDocument.Server.Common.ConfigurationSettings;
using JsonSerializeContext = eDocument.Controls.JsonSerializeContext;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// Base for instance controllers. The instance fields feed the non-static helpers. The static
    /// helpers take the service and key as parameters, so they can also be called without a
    /// controller or an HTTP request.
    /// </summary>
    public class InstancesBaseController : BaseController
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(InstancesBaseController).FullName);
        /// <summary>
        /// Separate logger whose name ends in "_Payment", so both steps of the payment submit can
        /// be logged and filtered apart from ordinary instance logging.
        /// </summary>
        private static readonly ILog LogPayment = LogManager.GetLogger(typeof(InstancesBaseController).FullName + "_Payment");

        /// <summary>
        /// Each controller instance creates its own CoreService; the static helpers receive it
        /// explicitly.
        /// </summary>
        protected readonly CoreService _service;
        /// <summary>
        /// Key passed into every CoreModel JsonSerialize and JsonDeserialize call and into
        /// CreateSubmitToken, so the same key must be used on both the way out and the way back in.
        /// </summary>
        protected readonly RSACryptoServiceProvider _privateKey;
        /// <summary>
        /// Passed straight to CoreModel.JsonSerialize for the models returned to the client.
        /// </summary>
        protected readonly bool _debug;

        public InstancesBaseController()
        {
            _service = new CoreService();
            _privateKey = CoreModelKeyStore.GetKey();

            bool isDebug;
            // TryParse leaves isDebug false when the setting is missing or is not a boolean
            // literal, so debug output is off by default.
            Boolean.TryParse(ConfigurationManager.AppSettings["belbeVex.Api.IsDebug"], out isDebug);
            _debug = isDebug;
        }

        /// <summary>
        /// Turns SaveHelper2's result into HTTP. Every failure, including a template that cannot be
        /// loaded or a read-only model, becomes 403 with the failing Response as body. Success
        /// becomes 200 with the saved reference data.
        /// </summary>
        internal static HttpResponseMessage SaveHelper(JObject json, string customerId, ApiUser apiUser,
            HttpRequestMessage request, CoreService coreService, RSACryptoServiceProvider privateKey)
        {
            // Accepts either a customer Guid or a username; a Guid that matches a customer row is
            // replaced by that customer's username, anything else passes through unchanged.
            customerId = GetUsernameFromId(customerId);

            SavevlaRenInstanceResponse saveResponse;
            CoreModel model;

            Response errorResponse =
                SaveHelper2(json, customerId, out model, out saveResponse, apiUser, coreService, privateKey);
            if (errorResponse != null)
                return request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.FromResponse(errorResponse));

            var submitUserUsername = apiUser?.IdHashed;
            // referenceNumber prefers the number the backend returns after saving and falls back
            // to the number already in the model when the backend gives none.
            var result = new
            {
                success = true,
                referenceNumber = saveResponse.UpdatedReferenceNumber ?? model.ReferenceNumber,
                savedDate = saveResponse.SavedOn,
                externalReferenceID = saveResponse.ExternalReferenceID,
                canResendEmailLink = !String.IsNullOrWhiteSpace(submitUserUsername) // Can't resend emails if model is saved anonymously.
            };

            return request.CreateResponse(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Returns null on success and the failing Response otherwise. Both out values are set to
        /// null first, so they are null on any early return. Order: load template, deserialize in
        /// the endpoint scope, reject read-only models, stamp the user, build the persist request,
        /// save, then clear autosave state.
        /// </summary>
        internal static Response SaveHelper2(JObject json, string customerId, out CoreModel model, out SavevlaRenInstanceResponse saveResponse, ApiUser apiUser, CoreService coreService, RSACryptoServiceProvider privateKey)
        {
            var submitUserUsername = apiUser?.IdHashed;
            saveResponse = null;
            model = null;

            // These getters index meta.<key>.v directly, so a posted model without one of those
            // keys throws instead of returning a Response.
            string templateVersionId = GetTemplateVersionIdFromJsonModel(json);
            string refId = GetRefIdFromJsonModel(json);

            priroRo form;
            var templateResponse = TemplatesController.GetTemplate(coreService, templateVersionId, customerId, out form, refId);
            if (!templateResponse.IsSuccess)
            {
                return templateResponse;
            }

            // The scope makes endpoint-specific properties resolve for the endpoint the template
            // reports while the model is being deserialized; disposing it ends that scope.
            using (ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                Log.Debug($"Save() is going to json-DEserialize model '{refId}' using endpoint: '{templateResponse.CurrentEndpointName}'");

                model = CoreModel.JsonDeserialize(json, form, privateKey);
            }

            // The read-only flag lives on the deserialized model, so this check can only happen
            // after deserialization; nothing is persisted when it is set.
            if (model.IsReadOnly)
            {
                return new Response() { IsSuccess = false, Message = "Model is ReadOnly and cannot be saved." };
            }

            // The hashed user id becomes the owner of the instance; it is null for an anonymous
            // caller, which the check below turns into an anonymous save.
            model.SubmituserUsername = submitUserUsername;
            SetIdPortenUser(model, apiUser);
            var saveRequest = CreatePersistRequest<SavevlaRenInstanceRequest>(form, model, customerId, apiUser);
            if (String.IsNullOrWhiteSpace(submitUserUsername))
                saveRequest.IgnoreSubmitUser = true; //Save anonymous model

            saveResponse = coreService.SaveInstance(saveRequest);
            if (!saveResponse.IsSuccess)
            {
                return saveResponse;
            }

            // Done only after the backend save succeeds, so a failed save leaves the autosave
            // draft in place for a retry.
            RemoveAutosaveModel(model, submitUserUsername);

            return null;
        }

        /// <summary>
        /// Result of ResumeHelper. form is set only on the success path; every error response
        /// leaves it null.
        /// </summary>
        public class ResumeHelperResponse
        {
            public HttpResponseMessage HttpResponseMessage;
            public priroRo form;
        }

        /// <summary>
        /// Resumes a stored instance by reference number or external reference id. Steps: build the
        /// resume request, optionally grant admin access, call the backend, enforce the endpoint's
        /// identity providers, clear the autosave flag, load the template, apply query parameters,
        /// run prefills, and serialize. Every refusal is returned as an HTTP response. Prefill
        /// failures and lookup mismatches surface as exceptions.
        /// </summary>
        internal static async Task<ResumeHelperResponse> ResumeHelper(
            string customerUsername,
            string id,
            HttpRequestMessage httpRequestMessage,
            ApiUser apiUser,
            CoreService coreService,
            RSACryptoServiceProvider privateKey,
            bool debug,
            bool ignoreIsSubmitted = false, bool ignoreSubscription = false, JObject resumeData = null, int? sessionDurationMinutes = null, bool getLock=false, bool ignoreSubmitUser = false, bool isReadOnly = false)
        {
            priroRo form = null;
            JObject jsonResult;

            // The caller's hashed id is sent as the submit user so the backend can check
            // ownership; IgnoreSubmitUser can disable that check.
            var resumeRequest = CreateRequest<ResumevlaRenInstanceRequest>(customerUsername);
            if (apiUser != null)
            {
                resumeRequest.SubmitUser = new eDocument.Server.Model.SubmitUser() { Username = apiUser.IdHashed };
            }
            resumeRequest.ApiUser = apiUser;
            resumeRequest.IgnoreIsSubmitted = ignoreIsSubmitted;
            resumeRequest.IgnoreSubmitUser = ignoreSubmitUser;
            resumeRequest.IgnoreSubscription = ignoreSubscription;
            resumeRequest.SessionDurationMinutes = sessionDurationMinutes;
            resumeRequest.GetLock = getLock;
            resumeRequest.IsReadOnly = isReadOnly;

            // An id that parses as a Guid is treated as an ExternalReferenceID and forces
            // IgnoreSubmitUser on. Any other string, such as a plain reference number, goes into
            // ReferenceNumber. The Guid form is refused with 403 unless the customer allows
            // anonymous access.
            bool isGuid = false;
            Guid guid;
            isGuid = Guid.TryParse(id, out guid);
            if (!isGuid)
            {
                resumeRequest.ReferenceNumber = id;
            }
            else
            {
                if (TokenAuthenticationFilter.AllowAnon(customerUsername))
                {
                    resumeRequest.IgnoreSubmitUser = true;
                    resumeRequest.ExternalReferenceID = id;
                }
                else
                {
                    return new ResumeHelperResponse()
                    {
                        HttpResponseMessage = httpRequestMessage.CreateResponse(HttpStatusCode.Forbidden,
                        JsonStatusResponse.Error("Can only resume using externalRefId when not authenticated and when AllowAnon == true."))
                    };
                }
            }

            // One context serves the admin lookup, the flow-endpoint lookup and the instance
            // update below, and is disposed when the method returns.
            using (var priroro = new PriroroContext())
            {
                if (apiUser != null)
                {
                    // AdminUserId is set on the request only when the value parses as a Guid and a
                    // matching AdminUsers row exists; otherwise the request stays a normal user
                    // request.
                    if (!String.IsNullOrWhiteSpace(apiUser.AdminUserId))
                    {
                        Guid adminUserId;
                        if (Guid.TryParse(apiUser.AdminUserId, out adminUserId))
                        {
                            if (priroro.AdminUsers.Any(u => u.Id == adminUserId))
                                resumeRequest.AdminUserId = adminUserId; //this will make the backend not check that the current user is a member of the instance's team or customer.
                        }
                    }
                }

                var resumeResponse = coreService.ResumeInstance(resumeRequest);
                if (!resumeResponse.IsSuccess)
                {
                    // A deleted instance maps to 410 Gone; every other backend refusal maps to
                    // 403.
                    if (resumeResponse.ErrorResource == "coremodel_deleted")
                    {
                        return new ResumeHelperResponse()
                        {
                            HttpResponseMessage = httpRequestMessage.CreateResponse(HttpStatusCode.Gone,
                                JsonStatusResponse.FromResponse(resumeResponse))
                        };
                    }
                    return new ResumeHelperResponse()
                    {
                        HttpResponseMessage = httpRequestMessage.CreateResponse(HttpStatusCode.Forbidden,
                            JsonStatusResponse.FromResponse(resumeResponse))
                    };
                }
                var model = resumeResponse.Model;
                string currentEndpointName = null;
                // Only instances that have a flow task get an endpoint lookup. Single throws if
                // the task's flow status has no parent endpoint or more than one.
                if (resumeResponse.InstanceTask != null)
                {
                    var endpoint = (from e in priroro.FlowEndpoints
                                    join status in priroro.FlowStatuses on e.Id equals status.ParentEndpointId
                                    where status.Id == resumeResponse.InstanceTask.FlowStatusId
                                    select e).Single();
                    currentEndpointName = endpoint.Name;

                    // Admin access skips the identity-provider check entirely.
                    bool requireIdentityProvider = !resumeResponse.AccessAsAdmin;
                    if (requireIdentityProvider && !String.IsNullOrWhiteSpace(endpoint.IdentityProviders))
                    {
                        //Check identity provider
                        string userIdp = apiUser?.IdentityProvider?.ToUpperInvariant();
                        // MINID and IDPORTEN count as one group. An anonymous caller gives a null
                        // userIdp, so both flags are false and the check below fails whenever the
                        // endpoint lists providers.
                        bool userIsNemId = (userIdp == "MINID" || userIdp == "IDPORTEN");
                        bool userIsFeide = userIdp == "FEIDE";

                        // Plain substring matching on the upper-cased list. For example, an
                        // endpoint value of "IdPorten,Feide" accepts both a MINID user and a FEIDE
                        // user, while "Feide" alone refuses a MINID user.
                        bool availableIdpIsNemId = endpoint.IdentityProviders.ToUpperInvariant().Contains("IDPORTEN");
                        bool availableIdpIsFeide = endpoint.IdentityProviders.ToUpperInvariant().Contains("FEIDE");

                        bool userHasAcceptableIdentityProvider =
                            (userIsNemId && availableIdpIsNemId)
                            || (userIsFeide && availableIdpIsFeide);

                        if(!userHasAcceptableIdentityProvider)
                        {
                            string message = $"User is logged in with identityProvider '{apiUser?.IdentityProvider}', which is not among the available identityProviders: '{endpoint.IdentityProviders}', responding with GotoPrompt";

                            // 401 with the gotoPrompt headers tells the web client to ask for a
                            // login with one of the listed providers instead of showing a plain
                            // error.
                            var promptResponse = httpRequestMessage.CreateResponse(HttpStatusCode.Unauthorized, JsonStatusResponse.Error(message));
                            promptResponse.Headers.Add("X-priroro-gotoPrompt", "true");
                            promptResponse.Headers.Add("X-priroro-requiredIdentityProviders", endpoint.IdentityProviders); //Will show a GotoPrompt with the given idp(s) in the web client

                            //Also attach required security level, if any. If none is attached the whole eDocment assumes that no IdP login is required.
                            var securityLevelResponse = TemplatesController.GetRequiredSecurityLevel(coreService, resumeResponse.FormId, customerUsername);
                            // Defaults to 0 when the lookup fails or the form defines no level.
                            int securityLevel = 0;
                            if (securityLevelResponse.IsSuccess && securityLevelResponse.RequiredSecurityLevel.HasValue)
                                securityLevel = securityLevelResponse.RequiredSecurityLevel.Value;
                            HttpContext.Current.Response.Headers.Add("X-priroro-requiredSecurityLevel", securityLevel.ToString()); // Allow login with this level and higher

                            return new ResumeHelperResponse() { HttpResponseMessage = promptResponse };
                        }
                    }
                }


                // Resuming an instance means the user is keeping it, so an instance first created
                // by autosave loses that flag here.
                var instance = priroro.Instances.FirstOrDefault(i => i.Id == resumeResponse.Model.eDocumentInstanceID);
                if (instance != null && instance.IsCreatedByAutosave)
                {
                    instance.IsCreatedByAutosave = false;
                    priroro.SaveChanges();
                }

                // The template is loaded with the username of the customer that owns the instance,
                // not the username in the route. The two differ when an admin resumes another
                // customer's instance. Single throws if the consumer has no customer row.
                var customer = priroro.Customers.Single(c => c.Id == resumeResponse.Model.ConsumerID);

                // Get XMLDoc and bind it
                var templateResponse = TemplatesController.GetTemplate(coreService, resumeResponse.Model.eDocumentTemplateVersionID.ToString(), customer.Username, out form, resumeResponse.ReferenceNumber);
                if (!templateResponse.IsSuccess)
                {
                    return new ResumeHelperResponse()
                    {
                        HttpResponseMessage = httpRequestMessage.CreateResponse(HttpStatusCode.BadRequest,
                            JsonStatusResponse.FromResponse(templateResponse))
                    };
                }

                // Hent ut datbasert ved bruk av query params
                JObject queryParams = null;
                // The cast throws if _priroro_queryParams is present but is not a JSON object.
                if (resumeData?["_priroro_queryParams"] != null)
                {
                    queryParams = (JObject) resumeData["_priroro_queryParams"];
                }
                if (form != null)
                {
                    // Each parameter is written into the first field that declares a matching
                    // query-parameter name. Names with no matching field, and a missing form, are
                    // silently ignored.
                    if (queryParams != null && queryParams.Count > 0)
                    {
                        foreach (var prop in queryParams.Properties())
                        {
                            string paramName = prop.Name;
                            string paramValue = queryParams.Value<String>(paramName);
                            var field = form.GetFirstFieldWithQueryParamName(paramName);
                            field?.SetStringValue(paramValue, model, null);
                        }
                    }
                }

                // Encrypted models skip prefills and the endpoint scope; the client gets the
                // encrypted form and resolves values itself through the vault URL.
                if (model.EncryptionMode == Encrypt.Model || model.EncryptionMode == Encrypt.All)
                {
                    // we NEVER serialize the decrypted values back to the client. the client will read and decrypt the values itself if the model sais that it should.

                    var vaultUrl = ConfigurationSettings.Instance.VaultUrl;
                    jsonResult = model.JsonSerializeEncrypted(vaultUrl);
                }
                else
                {
                    // With no flow task, the endpoint name comes from the template response
                    // instead.
                    if(currentEndpointName == null)
                        currentEndpointName = templateResponse.CurrentEndpointName;
                    using (ServerPropertyLayerManager.CreateScope(currentEndpointName))
                    {
                        // Prefills run before serialization so their values appear in the returned
                        // JSON. A failing server-side prefill rethrows from ExecutePrefills and
                        // aborts the resume.
                        await ExecutePrefills(form, model, customerUsername, apiUser, coreService, ExecutionMode.Resume).ConfigureAwait(false);

                        Log.Debug($"Resume() json-serialized model '{model.ReferenceNumber}' using endpoint: '{currentEndpointName}'");

                        jsonResult = model.JsonSerialize(form, privateKey, debug, true, null,true);
                    }
                }

                // Registers the model's autosave id for this customer and user. The last argument
                // is false here and true in NewHelper.
                AutosaveStorage.Initialize(customerUsername, apiUser?.IdHashed, model.AutosaveId, null, false);

                var response = httpRequestMessage.CreateResponse(HttpStatusCode.OK, jsonResult);
                return new ResumeHelperResponse() { HttpResponseMessage = response, form = form };
            }
        }



        //Save model as file to be able to resume on transaction failure
        internal static void SaveModel(Guid id, ICoreModel model)
        {
            var path = ConfigurationSettings.Instance.BaseFolder + "\\CoreModel\\" + id;
            var xDoc = model.ExtractXml(false, false, true);
            xDoc.Save(path);
        }

        /// <summary>
        /// Runs only for a logged-in user, because anonymous models have no autosave record. It
        /// copies the model's AutosaveId onto the instance row, clears the autosave flag, then
        /// removes the stored draft. Single throws if the instance row does not exist.
        /// </summary>
        private static void RemoveAutosaveModel(CoreModel model, string username)
        {
            if (!String.IsNullOrWhiteSpace(username))
            {
                using (var priroro = new PriroroContext())
                {
                    Guid instanceId = model.eDocumentInstanceID;
                    var instance = priroro.Instances.Single(i => i.Id == instanceId);
                    instance.IsCreatedByAutosave = false;
                    instance.AutosaveId = model.AutosaveId;
                    priroro.SaveChanges();
                }
                AutosaveStorage.RemoveByAutosaveId(username, model.AutosaveId);
            }
        }


        /// <summary>
        /// Copies the caller's identity data onto the model, or clears it for an anonymous caller.
        /// Either way, it overwrites whatever identity values came in with the posted JSON.
        /// </summary>
        private static void SetIdPortenUser(CoreModel model, ApiUser apiUser)
        {
            if (apiUser != null)
            {
                model.AuthenticatedUserId = apiUser.SocialSecurityNumber;
                model.AuthenticatedUserSessionId = apiUser.SessionIndex;
                model.AuthenticatedUserSecurityLevel = apiUser.SecurityLevel;
            }
            else
            {
                model.AuthenticatedUserId = null;
                model.AuthenticatedUserSessionId = null;
                model.AuthenticatedUserSecurityLevel = 0;
            }
        }

        /// <summary>
        /// Fills the fields every persist request shares, then chooses a workflow rule when the
        /// customer's subscription to the template has a flow process. The rule must match the
        /// request type, leave the instance's current flow status, and meet its field condition. No
        /// match leaves WorkflowFlowruleName unset; more than one match throws and aborts the save
        /// or submit.
        /// </summary>
        internal static TRequestType CreatePersistRequest<TRequestType>(priroRo form, CoreModel model, string customerId, ApiUser apiUser = null) where TRequestType : PersistEDocumentInstanceRequest, new()
        {
            var request = CreateRequest<TRequestType>(customerId);

            request.ConsumerShareMode = ConsumerShareMode.NoShare;
            request.Model = model;
            request.eDocumentInstanceID = model.eDocumentInstanceID;
            request.eDocumentTemplateVersionID = model.eDocumentTemplateVersionID;
            request.ReferenceNumber = model.ReferenceNumber;
            request.CreatedOn = DateTime.Now;
            request.IgnoreSubmitUser = false;
            request.SubscriberConsumerID = model.ConsumerID;
            request.ApiUser = apiUser;

            // Only the query part of the viewer URL is kept: a URL ending in "?a=1" gives "?a=1".
            // A query of exactly "?" is dropped, and an empty query gives an empty string. new Uri
            // throws if ViewerUrl is not an absolute URI.
            if (!string.IsNullOrWhiteSpace(model.ViewerUrl))
            {
                var queryString = new Uri(model.ViewerUrl).Query;
                if (queryString != "?")
                    request.QueryString = queryString;
            }

            if (!String.IsNullOrWhiteSpace(model.SubmituserUsername))
            {
                request.SubmitUser = new eDocument.Server.Model.SubmitUser() { Username = model.SubmituserUsername };
            }

            using (var context = new PriroroContext())
            {
                // check if subscription has a flow or not.
                var subscription = (from sub in context.Subscriptions
                    join template in context.Templates on sub.TemplateId equals template.Id
                    where template.Id == model.eDocumentTemplateID && sub.SubscribedByCustomerId == model.ConsumerID
                    select sub).SingleOrDefault();

                bool depended;
                if ((depended = subscription != null && subscription.FlowProcessId != null))
                {
                    var flowProcess = context.FlowProcesses.Single(f => f.Id == subscription.FlowProcessId.Value);
                    // A deferred query, so Any and the foreach below each run against the
                    // database.
                    var rules = context.FlowRules.Where(r => r.FlowProcessId == flowProcess.Id);
                    if (rules.Any())
                    {
                        var @case = context.Cases.SingleOrDefault(c => c.InstanceId == model.eDocumentInstanceID);
                        // An instance with no case yet, such as on its first save, is treated as
                        // being at the process's start status. The .Value throws if that start
                        // status is not set.
                        Guid currentFlowstatusId = (@case != null) ? @case.FlowStatusId : flowProcess.StartStatusId.Value;

                        List<eDocument.Model.FlowRule> matchingRules = new List<eDocument.Model.FlowRule>();

                        // For any request type other than submit or save, both flags are false and
                        // rules of every type are considered.
                        bool submit = typeof(TRequestType) == typeof(SubmitEDocumentInstanceRequest);
                        bool save = typeof(TRequestType) == typeof(SavevlaRenInstanceRequest);
                        foreach (var r in rules)
                        {
                            if (submit)
                            {
                                // RuleType is compared exactly against the upper-cased enum name,
                                // so FlowType.Submit has to be stored as "SUBMIT".
                                if (r.RuleType != FlowType.Submit.ToString().ToUpperInvariant())
                                    continue;
                            }
                            else if (save)
                            {
                                if (r.RuleType != FlowType.Save.ToString().ToUpperInvariant())
                                    continue;
                            }

                            if (r.FromStatusId == currentFlowstatusId)
                            {
                                // A rule with no condition matches on status alone.
                                if (String.IsNullOrWhiteSpace(r.RuleField))
                                {
                                    matchingRules.Add(r);
                                }
                                else
                                {
                                    const char CONDITION_SPLITTER = ':';
                                    // "Municipality:Oslo" splits into a field name and a value. A
                                    // value that itself contains a colon, such as "Time:10:30",
                                    // gives three parts and the rule is logged and skipped.
                                    var ruleFields = r.RuleField.Split(CONDITION_SPLITTER); //FieldName:FieldValue
                                    if (ruleFields.Length != 2)
                                    {
                                        Log.Error(
                                            $"Invalid ruleCondition for FlowRule '{r.Name}' in process '{flowProcess.Name}': {r.RuleField}");
                                        continue;
                                    }

                                    string fieldName = ruleFields[0];
                                    string fieldValue = ruleFields[1];

                                    // Emptiness is checked before trimming; " Name : x " is
                                    // accepted and becomes "Name" and "x".
                                    if (String.IsNullOrWhiteSpace(fieldName) || String.IsNullOrWhiteSpace(fieldValue))
                                    {
                                        Log.Error(
                                            $"Invalid ruleCondition for FlowRule '{r.Name}' in process '{flowProcess.Name}': {r.RuleField} - fieldName or fieldValue has no value.");
                                        continue;
                                    }

                                    fieldName = fieldName.Trim();
                                    fieldValue = fieldValue.Trim();

                                    var field = form.GetFieldWithName(fieldName);
                                    if (field == null)
                                    {
                                        Log.Error(
                                            $"Invalid ruleCondition for FlowRule '{r.Name}' in process '{flowProcess.Name}': {r.RuleField} - no field with given name '{fieldName}' found in form.");
                                        continue;
                                    }

                                    var choiceBox = field as IChoiceControl;
                                    if (choiceBox != null)
                                    {
                                        // For choice controls, the rule matches when any selected
                                        // option's Name equals the value; no selection never
                                        // matches.
                                        var selectedChoices = choiceBox.GetSelectedOptions(model, null);
                                        if (selectedChoices == null || selectedChoices.Length == 0)
                                            continue;

                                        if (selectedChoices.Any(o => o.Name == fieldValue))
                                            matchingRules.Add(r);
                                    }
                                    else
                                    {
                                        var inputBox = field as IInput;
                                        if (inputBox != null)
                                        {
                                            var value = inputBox.GetStringValue(model, null);
                                            // For other inputs, the value must be an exact,
                                            // case-sensitive ordinal match.
                                            if (String.CompareOrdinal(value, fieldValue) == 0)
                                                matchingRules.Add(r);
                                        }
                                        else
                                        {
                                            // A field that is neither kind only logs an error; the
                                            // rule is not added.
                                            Log.Error($"Invalid ruleCondition for FlowRule '{r.Name}' in process '{flowProcess.Name}': {r.RuleField} - field with given name is neither an IChoice nor an IInput, but a '{field.GetType().FullName}'.");
                                        }
                                    }
                                }
                            }
                        }

                        if (matchingRules.Any())
                        {
                            // The exception propagates out of SaveHelper2 or SubmitHelper, so
                            // nothing is persisted when rules overlap.
                            if (matchingRules.Count > 1)
                            {
                                string error =
                                    $"Multiple FlowRules had matching ruleConditions: '{string.Join(", ", matchingRules.Select(r => r.Name))}' in process '{flowProcess.Name}'";
                                Log.Error(error);
                                throw new Exception(error);
                            }
                            request.WorkflowFlowruleName = matchingRules.First().Name;
                        }
                    }
                }
            }


            return request;
        }

        internal static string GetTemplateIdFromJsonModel(JObject json)
        {
            // All four getters read meta.<key>.v and throw if any level is missing; a present
            // value is converted to string.
            return json["meta"]["templateId"]["v"].Value<string>();
        }

        internal static string GetInstanceIdFromJsonModel(JObject json)
        {
            return json["meta"]["instanceId"]["v"].Value<string>();
        }

        internal static string GetTemplateVersionIdFromJsonModel(JObject json)
        {
            return json["meta"]["templateVersionId"]["v"].Value<string>();
        }

        internal static string GetRefIdFromJsonModel(JObject json)
        {
            return json["meta"]["refId"]["v"].Value<string>();
        }

        /// <summary>
        /// Lets callers pass a customer either as a Guid or a username. For example, a Guid that
        /// matches a customer returns that customer's Username. A non-Guid string, or a Guid with
        /// no row, comes back unchanged.
        /// </summary>
        internal static string GetUsernameFromId(string customerUsername)
        {
            Guid customerId;
            if (Guid.TryParse(customerUsername, out customerId))
            {
                using (var context = new PriroroContext())
                {
                    var customer = context.Customers.SingleOrDefault(c => c.Id == customerId);
                    if (customer != null)
                    {
                        return customer.Username;
                    }
                }
            }
            return customerUsername;
        }

        /// <summary>
        /// Reverse of GetUsernameFromId: returns the customer's Guid as a string when the username
        /// exists, and the input unchanged otherwise, including null or empty.
        /// </summary>
        internal static string GetIdFromUsername(string customerUsername)
        {
            if (!string.IsNullOrEmpty(customerUsername))
            {
                using (var context = new PriroroContext())
                {
                    var customer = context.Customers.SingleOrDefault(c => c.Username == customerUsername);
                    if (customer != null)
                    {
                        return customer.Id.ToString();
                    }
                }
            }
            return customerUsername;
        }

        /// <summary>
        /// A null NewMode always starts a fresh model; ResumeExistingDraft first looks for a
        /// matching autosave.
        /// </summary>
        public enum NewMode
        {
            ResumeExistingDraft = 0,
        }


        public class NewHelperResponse
        {
            public HttpResponseMessage HttpResponseMessage;
            public priroRo form;
        }

        /// <summary>
        /// Builds a new instance for the client. With ResumeExistingDraft it first tries to resume
        /// a matching autosave and falls back to a fresh model if resuming throws. A fresh model is
        /// built by NewHelper2, then start hooks run, then it is serialized and an autosave id is
        /// registered.
        /// </summary>
        protected async Task<NewHelperResponse> NewHelper(JObject newData, string customerUsername, string formId, bool isPreview, bool logIn, string viewerUrl, NewMode? newMode)
        {
            // Query parameters must be read from the outer object before newData is replaced by
            // its inner _priroro_data object below.
            JObject queryParams = GetQueryParams(newData);

            // as JObject yields null when _priroro_data is missing or not an object, and GetSingle
            // then receives null.
            newData = newData?["_priroro_data"] as JObject; //NewRequest posts a 2-level object: { _priroro_data: { _priroro_readOnly: null, _priroro_preview: false }, _priroro_queryParams: { _priroro_readOnly: true, _priroro_preview: true } }

            bool doResumeExisting = newMode == NewMode.ResumeExistingDraft;
            if (doResumeExisting)//Check for existing autosaves
            {
                AutosaveMetaRecord recentAutosave = AutosaveStorage.GetSingle(newData, customerUsername, formId,queryParams);

                if (recentAutosave != null)//Found something, let's resume it
                {
                    var autosaveModel = JObject.Parse(recentAutosave.Model);

                    try
                    {
                        // The stored autosave JSON is passed as resumeData, so any
                        // _priroro_queryParams saved inside it are applied to the resumed form.
                        var resumeResponse = await ResumeHelper(customerUsername, recentAutosave.InstanceId, Request, GetApiUserFromRequestContextPrincipal(), _service, _privateKey, _debug,false, false, autosaveModel);

                        // A resume that returns an error response, such as 403 or 410, is passed
                        // back as-is; only thrown exceptions fall through to a fresh model.
                        return new NewHelperResponse() { HttpResponseMessage = resumeResponse.HttpResponseMessage, form = resumeResponse.form };
                    }
                    catch(Exception e)
                    {
                        Log.Error($"Failed to resume instance #{recentAutosave.InstanceId}, will continue with a new fresh model.",e);
                    }
                }
            }

            // "logged in user"
            ApiUser apiUser = GetApiUserFromRequestContextPrincipal();
            NewHelper2Response newHelper2Response = await NewHelper2(customerUsername, formId, apiUser, isPreview, viewerUrl, _service, _privateKey, queryParams);
            if (!newHelper2Response.Response.IsSuccess)
            {
                // Any failure from NewHelper2, whether consumer context, prefill data, template or
                // preview, is reported as 400.
                return new NewHelperResponse() { HttpResponseMessage = Request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(newHelper2Response.Response)) };
            }

            // Hooks run after the model is complete and before serialization, so changes they make
            // to the model are included in the response.
            InvokeStartEvent(newHelper2Response.form, newHelper2Response.model, apiUser);

            Log.Debug($"New() json-serialized model '{newHelper2Response.model.ReferenceNumber}' using endpoint: '{newHelper2Response.currentEndpointName}'");
            JObject jsonResult = newHelper2Response.model.JsonSerialize(newHelper2Response.form, _privateKey, _debug);

            // Set or create autosaveID for new forms
            AutosaveStorage.Initialize(customerUsername, apiUser?.IdHashed, newHelper2Response.model.AutosaveId, null, true);


            return new NewHelperResponse()
            {
                HttpResponseMessage = Request.CreateResponse(HttpStatusCode.OK, jsonResult),
                form = newHelper2Response.form
            };
        }

        /// <summary>
        /// Returns null when the key is absent. The cast throws if the value is not a JSON object,
        /// and the content is logged only when debug logging is on.
        /// </summary>
        private static JObject GetQueryParams(JObject newData)
        {
            JObject queryParams = null;
            if (newData?["_priroro_queryParams"] != null)
            {
                queryParams = (JObject) newData["_priroro_queryParams"];
                if (Log.IsDebugEnabled)
                {
                    Log.Debug($"Received _priroro_queryParams: \n{queryParams.ToString(Newtonsoft.Json.Formatting.Indented)}");
                }
            }

            return queryParams;
        }

        /// <summary>
        /// Response always holds the most recent backend response checked. On an early failure, the
        /// fields filled later (form, endpoint name, subscription context) remain null.
        /// </summary>
        public class NewHelper2Response
        {
            public Response Response;
            public CoreModel model;
            public priroRo form;
            public string currentEndpointName;
            public SubscriptionContext subscrptionContext;
        }

        /// <summary>
        /// Creates a fresh CoreModel for a customer and form. Steps: get the consumer context, set
        /// the encryption mode, load backend prefill data for a logged-in user, then load either
        /// the template or a preview. It then applies query parameters and runs prefills in the
        /// endpoint scope. It returns early with the failing Response at any unsuccessful backend
        /// call, and throws for configuration errors and prefill failures.
        /// </summary>
        public static async Task<NewHelper2Response> NewHelper2(string customerUsername, string formId, ApiUser apiUser, bool isPreview, string viewerUrl, CoreService service, RSACryptoServiceProvider privateKey, JObject queryParams = null)
        {
            var newHelper2Response = new NewHelper2Response();

            var getConsumerContextRequest = CreateRequest<GetConsumerContextRequest>(customerUsername);
            getConsumerContextRequest.NeedEncryptionKey = true;
            var consumerResponse = service.GetConsumerContext(getConsumerContextRequest);
            newHelper2Response.Response = consumerResponse;

            if (!consumerResponse.IsSuccess)
                return newHelper2Response;

            CoreModel model = new CoreModel()
            {
                Source = "restApi",
                ViewerUrl = viewerUrl ?? HttpContext.Current.Request.RawUrl,
                ConsumerID = consumerResponse.ConsumerContext.Consumer.ConsumerID
            };
            newHelper2Response.model = model;

            // Encryption is used only when the customer has the "priroro-vault" module and a vault
            // URL is configured; otherwise the model is stored unencrypted.
            bool hasVaultModule = consumerResponse.ConsumerContext.Consumer.AdditionalModules.Contains("priroro-vault");
            bool isVaultConfigured = !string.IsNullOrWhiteSpace(ConfigurationSettings.Instance.VaultUrl);
            hasVaultModule &= isVaultConfigured;

            if (hasVaultModule)
            {
                // Throws rather than returning a Response, so a missing key surfaces as an
                // exception, not a 400.
                if (String.IsNullOrWhiteSpace(consumerResponse.ConsumerContext.EncryptionKey))
                    throw new Exception("Encryption enabled, but no encryptionKey found for customer.");
                model.EncryptionKeyId = consumerResponse.ConsumerContext.EncryptionKeyId;
                model.EncryptionKey = consumerResponse.ConsumerContext.EncryptionKey;
                model.EncryptionMode = Encrypt.Model;
            }
            else
            {
                model.EncryptionMode = Encrypt.Nothing;
            }

            // Backend prefill data is fetched only for a logged-in user outside preview; anonymous
            // and preview models start empty apart from client-side prefills.
            bool isUserLoggedIn = apiUser != null && !String.IsNullOrWhiteSpace(apiUser.IdHashed);
            if (isUserLoggedIn && !isPreview)
            {
                model.SubmituserUsername = apiUser.IdHashed;

                GetPrefillDataRequest request = CreateRequest<GetPrefillDataRequest>(customerUsername);

                Guid templateId;
                // formId may be a template Guid or a textual form id, and the request is filled
                // accordingly.
                bool isGuid = Guid.TryParse(formId, out templateId);
                if (isGuid)
                {
                    request.TemplateID = templateId;
                }
                else
                {
                    request.FormId = formId;
                }

                request.SubmitUser = new eDocument.Server.Model.SubmitUser() { Username = model.SubmituserUsername };

                var prefillResponse = service.GetPrefillData(request);
                newHelper2Response.Response = prefillResponse;

                if (!prefillResponse.IsSuccess)
                    return newHelper2Response;

                // Prefill form values
                if (!string.IsNullOrEmpty(prefillResponse.ModelXml))
                {
                    if (Log.IsDebugEnabled)
                    {
                        Log.DebugFormat("GetPrefillData.ModelXml: " + prefillResponse.ModelXml);
                    }

                    var prefillData = new XmlDocument();
                    prefillData.LoadXml(prefillResponse.ModelXml);

                    // Field values from the prefill XML are loaded into the model before the
                    // template is fetched.
                    model.LoadFields(prefillData);
                }
            }


            if (!isPreview)
            {
                priroRo form;
                var templateResponse = TemplatesController.GetTemplate(service, formId, customerUsername, out form, null);
                newHelper2Response.Response = templateResponse;
                if (!templateResponse.IsSuccess)
                    return newHelper2Response;

                newHelper2Response.form = form;
                newHelper2Response.currentEndpointName = templateResponse.CurrentEndpointName;

                model.eDocumentTemplateVersionID = templateResponse.eDocumentTemplate.eDocumentTemplateVersionID;
                model.eDocumentTemplateID = templateResponse.eDocumentTemplate.eDocumentTemplateID;
                model.FormId = templateResponse.eDocumentTemplate.FormId;
                model.eDocumentTemplateVersionNumber = templateResponse.eDocumentTemplate.VersionNumber;
                model.eDocumentTemplateName = templateResponse.eDocumentTemplate.Name;

                if (templateResponse.SubscriptionContext != null)
                {
                    model.PeriodOnSubscriptionId = templateResponse.SubscriptionContext.PeriodOnSubscriptionId;
                    newHelper2Response.subscrptionContext = templateResponse.SubscriptionContext;
                }
            }
            else
            {
                // A preview first looks for files on disk:
                // <BaseFolder>\eDocumentPreview\<formId>-form.json and, optionally,
                // <formId>-model.json.
                if (File.Exists(ConfigurationSettings.Instance.BaseFolder + @"\eDocumentPreview\" + formId + "-form.json"))
                {
                    using (var file = File.OpenText(ConfigurationSettings.Instance.BaseFolder + @"\eDocumentPreview\" + formId + "-form.json"))
                    {
                        var json = JObject.Parse(file.ReadToEnd());
                        newHelper2Response.form = priroRo.JsonDeserialize(json);
                    }

                    var modelPath = ConfigurationSettings.Instance.BaseFolder + @"\eDocumentPreview\" + formId + "-model.json";
                    if (File.Exists(modelPath))
                    {
                        using (var file = File.OpenText(modelPath))
                        {
                            var jsonModel = JObject.Parse(file.ReadToEnd());

                            // The model from the file replaces the one built above entirely, so
                            // settings made earlier, such as ConsumerID, encryption or prefill
                            // values, do not carry over.
                            model = CoreModel.JsonDeserialize(jsonModel, newHelper2Response.form, privateKey);
                            newHelper2Response.model = model;
                        }
                    }
                }
                else
                {
                    var request = CreateRequest<PreviewEDocumentTemplateRequest>(customerUsername);
                    // new Guid throws a FormatException when a preview formId with no files on
                    // disk is not a Guid.
                    request.eDocumentPreviewID = new Guid(formId);

                    var previewResponse = service.PreviewTemplate(request);
                    newHelper2Response.Response = previewResponse;
                    if (!previewResponse.IsSuccess)
                        return newHelper2Response;

                    newHelper2Response.form = previewResponse.eDocumentPreview.Form;
                    model.eDocumentTemplateVersionID = previewResponse.eDocumentPreview.eDocumentPreviewID;
                }
            }

            // Query parameters are written after the form is known and before prefills run.
            SetFieldToQueryParams(queryParams, newHelper2Response);

            // In preview the endpoint name is null, so the scope is opened without an endpoint.
            using (ServerPropertyLayerManager.CreateScope(newHelper2Response.currentEndpointName))
            {
                //Autosave tweaks
                if (Integration.Dibs.DibsPaymentInfo.FormContainsPayableFields(newHelper2Response.form))
                    model.ContainsPayableFields = true;

                SetIdPortenUser(model, apiUser);

                //Await prefills evaluation
                var now = DateTime.Now;
                await ExecutePrefills(newHelper2Response.form, model, customerUsername, apiUser, service, ExecutionMode.New).ConfigureAwait(false);

                // Measures only the prefill run, and logs it only when debug logging is on.
                var elapsed = DateTime.Now - now;
                if (Log.IsDebugEnabled)
                {
                    Log.Debug($"[PE] PerformanceEvent: '{nameof(ExecutePrefills)}()' took {elapsed.TotalSeconds} seconds.");
                }
            }

            return newHelper2Response;
        }

        /// <summary>
        /// Writes each query parameter into the first field with a matching query-parameter name;
        /// unmatched names are ignored. The form must already be set on the response.
        /// </summary>
        private static void SetFieldToQueryParams(JObject queryParams, NewHelper2Response newHelper2Response)
        {
            if (queryParams != null && queryParams.Count > 0)
            {
                foreach (var prop in queryParams.Properties())
                {
                    string paramName = prop.Name;
                    string paramValue = queryParams.Value<String>(paramName);
                    var field = newHelper2Response.form.GetFirstFieldWithQueryParamName(paramName);
                    if (field != null)
                    {
                        field.SetStringValue(paramValue, newHelper2Response.model, null);
                    }

                }
            }
        }

        /// <summary>
        /// Runs the form's prefill executables against the model through ExecutionRunner, using a
        /// context built for the user, customer, template and mode. Only the first failed
        /// executable that carries an exception is rethrown; a failed run without an exception
        /// completes silently.
        /// </summary>
        internal static async Task ExecutePrefills(priroRo form,ICoreModel model, string customerUsername, ApiUser apiUser, CoreService service, ExecutionMode executionMode)
        {
            if (model == null)
                throw new ArgumentNullException(nameof(model));

            var executionContextFactory = new ValuesController.ExecutionContextFactory(service);
            var executionContext = executionContextFactory.CreateContext(apiUser, customerUsername, model.eDocumentTemplateID, executionMode);
            var runResult = await ExecutionRunner.Run(form, model, executionContext).ConfigureAwait(false);

            //Throw any exception originating from a server-side prefill
            if (runResult != null && !runResult.IsSuccess)
            {
                FailedExecutable firstFailed = runResult.FailedExecutables?.FirstOrDefault();
                if (firstFailed?.Exception != null)
                    throw firstFailed.Exception;
            }
        }

        /// <param name="user">Submit with a set user, null if submitting as a normal API user.</param>
        internal async Task<HttpResponseMessage> SubmitHelper(JObject json, string customerId, bool logIn, string viewerUrl, string paymentId = null, string signJobToken = null, ApiUser user = null)
        {
            // Captured before validation, payment and signing, and later stored as SubmittedOn, so
            // the submit time is when this request began.
            var now = DateTime.Now;

            //json deserialize model and validate model
            CoreModel model;

            // Second payment step: the posted JSON is replaced by the model saved under this
            // paymentId in the first step.
            if (!string.IsNullOrWhiteSpace(paymentId))
            {
                LogPayment.Info(
                    $"NA/{paymentId}: Payment submit 2/2, start retrieving saved model");

                json = await PaymentController.GetSavedModel(paymentId);

                LogPayment.Info(
                    $"{GetRefIdFromJsonModel(json)}/{paymentId}: Payment submit 2/2, DONE retrieving saved model");
            }


            customerId = GetUsernameFromId(customerId);

            // An explicitly passed user takes precedence over the request principal.
            ApiUser apiUser = user ?? GetApiUserFromRequestContextPrincipal();
            string submitUserUsername = apiUser?.IdHashed;
            // When login is required, an anonymous caller is refused with 403 "_no_token" before
            // any template work.
            if (logIn && String.IsNullOrWhiteSpace(submitUserUsername))
                return Request.CreateErrorResponse(HttpStatusCode.Forbidden, "_no_token"); //submit from an anon user

            string templateVersionId = GetTemplateVersionIdFromJsonModel(json);
            string refId = GetRefIdFromJsonModel(json);

            priroRo form;
            var templateResponse = TemplatesController.GetTemplate(_service, templateVersionId, customerId, out form, refId);
            if (!templateResponse.IsSuccess)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));
            }

            using (ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                Log.Debug($"Submit() is going to json-DEserialize model '{refId}' using endpoint: '{templateResponse.CurrentEndpointName}'");

                model = CoreModel.JsonDeserialize(json, form, _privateKey);
                // Tracking is started before validation and stopped only after validation passes;
                // the validation-failure return leaves it running.
                model.StartTracking();

                // Validation and signing below need an attachment repository, so one is created
                // when the deserialized model has none.
                if (model.AttachmentRepository == null)
                {
                    model.AttachmentRepository = new AttachmentRepository();
                }

                // The key has the form "<templateId>#<templateVersionId>" and tells validation
                // whether form-specific resources exist.
                string resourceFolderKey = $"{templateResponse.eDocumentTemplate.eDocumentTemplateID}#{templateResponse.eDocumentTemplate.eDocumentTemplateVersionID}";
                bool hasFormResources = new ResourceRepository().HasResources(ConfigurationSettings.Instance.ResourceFolder, resourceFolderKey);

                // The model's preferred UI culture is used for validation messages, or "nb-NO"
                // when the model has none.
                var validationResult = form.Validate(model, ValidationMode.Strict, new System.Globalization.CultureInfo(model.PreferredUICulture ?? "nb-NO"), hasFormResources);

                // Validation errors are written into each field's "error" meta. The model is
                // returned with 200, so the client shows the errors on its own form instead of
                // handling an error status.
                if (!validationResult.IsSuccess)
                {
                    foreach (var failure in validationResult.Errors)
                    {
                        string errorMessage = failure.ErrorMessage;
                        if (String.IsNullOrWhiteSpace(errorMessage))
                        {
                            errorMessage = $"ValidationError occured on field '{failure.Field?.Caption}' ({failure.Field?.GetType().Name}) on page '{failure.Field?.Parent?.Name}', but no ErrorMessage was set.";
                        }

                        Log.DebugFormat($"ValidationError occured on field '{failure.Field?.Caption}' ({failure.Field?.GetType().Name}) on page '{failure.Field?.Parent?.Name}': '{errorMessage}'");
                        failure.Field.SetMeta("error", errorMessage, model, failure.Container);
                    }
                    return Request.CreateResponse(HttpStatusCode.OK, model.JsonSerialize(form, _privateKey, _debug, false));
                }

                model.StopTracking();

                // Second payment step: the payment must be confirmed and its data added to the
                // model before submit goes on. Any failure is logged and rethrown, so nothing is
                // submitted.
                if (!String.IsNullOrWhiteSpace(paymentId))
                {
                    try
                    {
                        LogPayment.Info(
                            $"{model.ReferenceNumber}/{paymentId}: Payment submit 2/2, start asserting successful payment and adding payment data to model.");


                        PaymentController.ProcessPaymentResponse(paymentId, model);


                        LogPayment.Info(
                            $"{model.ReferenceNumber}/{paymentId}: Payment submit 2/2, DONE asserting successful payment and adding payment data to model, proceeding with submit.");
                    }
                    catch (Exception e)
                    {
                        LogPayment.Error(
                            $"{model.ReferenceNumber}/{paymentId}: Payment submit 2/2, FAILED asserting successful payment and adding payment data to model: {e.Message}",
                            e);
                        throw;
                    }
                }
                else if (PaymentController.IsPayment(form, model, out int amount)) //IS PAYMENT, SAVE MODEL, AWAIT USER PAYMENT
                {
                    var customerLicense = Global.State.ServiceLocator.Resolve<LicenseHandler>().GetLicenseInfo(customerId, true).Result;
                    // Payment needs the customer license to include the "netsEasy" module; without
                    // it the submit throws.
                    if(!customerLicense.ContainsModule("netsEasy"))
                        throw new Exception($"Customer '{customerId}' does not have a license for module '{"netsEasy"}'");

                    //Create payment request
                    LogPayment.Info(
                        $"{model.ReferenceNumber}/NA: Payment submit 1/2, start creating payment");

                    var createPaymentRequestResult =
                        await PaymentController.CreatePaymentRequest(Request, amount, model, viewerUrl);


                    if (createPaymentRequestResult.IsSuccess)
                    {
                        string _paymentId = createPaymentRequestResult.PaymentId;

                        LogPayment.Info(
                            $"{model.ReferenceNumber}/{_paymentId}: Payment submit 1/2, DONE creating payment");

                        //Save model
                        string submitToken = CoreModel.CreateSubmitToken(model.eDocumentInstanceID, json, apiUser, _privateKey, DateTime.Now);

                        LogPayment.Info(
                            $"{model.ReferenceNumber}/{_paymentId}: Payment submit 1/2, start saving model");

                        // Saved under the payment id with the customer's Guid string, converted
                        // back from the username obtained above.
                        await PaymentController.SaveModel(_paymentId,
                            GetIdFromUsername(customerId), model, json, submitToken);

                        LogPayment.Info(
                            $"{model.ReferenceNumber}/{_paymentId}: Payment submit 1/2, DONE saving model, returning paymentId");

                        return Request.CreateResponse(HttpStatusCode.OK,
                            new JObject(new JProperty("paymentId", _paymentId),
                                new JProperty("submitToken", submitToken)));
                    }
                    else
                    {
                        LogPayment.Error(
                            $"{model.ReferenceNumber}/NA: Payment submit 1/2, FAILED creating payment: {createPaymentRequestResult.ErrorMessage}");

                        return Request.CreateErrorResponse(HttpStatusCode.InternalServerError, createPaymentRequestResult.ErrorMessage);
                    }
                }

                // Get signers if any
                GetConsumerContextRequest subscriberMessagesRequest = CreateRequest<GetConsumerContextRequest>(customerId);
                var subscriberMessageResponse = _service.GetConsumerContext(subscriberMessagesRequest);

                // No signers skips signing, exactly one starts single signing with that signer's
                // SSN, and more than one throws.
                ICollection<SocialSecurityNumberBox> signers = form.GetSigners(model);

                bool isSingleSigning = false;
                List<string> Ssns = new List<string>();
                if (signers != null)
                {
                    if (signers.Count == 1)
                    {
                        isSingleSigning = true;
                        var signer = signers.First();
                        Ssns.Add(signer.GetStringValue(model, null));
                    }
                    else if (signers.Count > 1)
                    {
                        throw new Exception("Støtter bare 1 signatar.");
                    }
                }

                // Signing takes two passes. Without a sign-job token, a sign job is started and
                // its response goes to the client. With a token, the signed document is fetched,
                // stored and confirmed, and submit continues.
                if (isSingleSigning)
                {
                    // Authorize them
                    AuthorizeCustomer(customerId);

                    // Check if signjob is requested
                    if (string.IsNullOrEmpty(signJobToken))
                    {
                        // start DiFi sign job, retunr results to client.
                        return DifiSignController.SignJobResponseMessage(Request, customerId, viewerUrl, form, model, subscriberMessageResponse, templateResponse, Ssns, Customer.OrgNo);
                    }
                    else
                    {
                        Stream stream;
                        // Retrieve document from DiFi
                        try
                        {
                            // The finally block expires the eSign_<instanceId> cookie whether or
                            // not fetching the document succeeds.
                            stream = ApiUtilities.GetSignedDocument(signJobToken, model.eDocumentInstanceID.ToString(), Customer.OrgNo);
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"Failed to get signed document:{ex.Message}", ex);
                            throw;
                        }
                        finally
                        {
                            // clean the cookie
                            var cookie = $"eSign_{model.eDocumentInstanceID}";
                            if (HttpContext.Current.Request.Cookies[cookie] != null) { 
                                HttpContext.Current.Request.Cookies[cookie].Expires
                                    = DateTime.Now.AddDays(-1);
                            }
                        }

                        // Save it
                        var key = model.EncryptionKey;

                        // Stored as
                        // <BaseFolder>\AttachmentRepository\<instanceId>_priroro-singelsigning;
                        // File.Create overwrites an earlier copy.
                        var url = ConfigurationSettings.Instance.BaseFolder + String.Format("\\AttachmentRepository\\{0}_{1}", model.eDocumentInstanceID, "priroro-singelsigning");
                        using (var dataFile = File.Create(url))
                        {
                            var bytes = stream.ToBinary();

                            Stream baseStream;
                            // The signed document is encrypted with the model's key when it has
                            // one, and written as plain bytes otherwise.
                            bool encypted = !string.IsNullOrEmpty(key);
                            if (encypted)
                            {
                                baseStream = ApiUtilities.GetCryptoStream(dataFile, model.eDocumentInstanceID, key);
                            }
                            else
                            {
                                baseStream = dataFile;
                            }

                            BinaryWriter binaryWriter = new BinaryWriter(baseStream);
                            binaryWriter.Write(bytes, 0, bytes.Length);
                            binaryWriter.Flush();

                            (baseStream as CryptoStream)?.FlushFinalBlock();
                            baseStream.Flush();
                        }

                        //Tell DiFi Completed
                        ApiUtilities.PostCompletion(signJobToken, model.eDocumentInstanceID.ToString(), Customer.OrgNo);
                    }
                }
                // The consumer context was fetched before signing, but its failure is only turned
                // into a 400 here, after the signing branch.
                if (!subscriberMessageResponse.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(subscriberMessageResponse));
                }
                // Keeps any submit user already on the model when the caller is anonymous.
                if (!String.IsNullOrWhiteSpace(submitUserUsername))
                    model.SubmituserUsername = submitUserUsername;

                SetIdPortenUser(model, GetApiUserFromRequestContextPrincipal());

                model.SubmittedOn = now;

                var submitRequest = CreatePersistRequest<SubmitEDocumentInstanceRequest>(form, model, customerId, apiUser);

                // An anonymous submit is marked as such only when the customer allows anonymous
                // access; otherwise the backend gets no submit user and decides for itself.
                if (TokenAuthenticationFilter.AllowAnon(customerId) && String.IsNullOrWhiteSpace(submitUserUsername))
                    submitRequest.IgnoreSubmitUser = true; //Submit anonymous model


                var submitResponse = _service.SubmitInstance(submitRequest);
                if (!submitResponse.IsSuccess)
                {
                    // Request is null when this runs outside the HTTP pipeline; in that case a
                    // failure throws and success builds the response by hand below.
                    if (Request != null)
                    {
                        return Request.CreateResponse(HttpStatusCode.BadRequest,
                            JsonStatusResponse.FromResponse(submitResponse));
                    }
                    else
                    {
                        throw new Exception(submitResponse.Message);
                    }
                }

                // The saved payment model is removed only after a successful submit, so a failed
                // submit can be retried with the same paymentId.
                if (!string.IsNullOrWhiteSpace(paymentId))
                    PaymentController.RemoveModel(paymentId);

                using (var priroro = new PriroroContext())
                {
                    // Single throws if the submitted instance has no row; the autosave flag is
                    // cleared and the model's AutosaveId stored on the row.
                    var instance = priroro.Instances.Single(i => i.Id == model.eDocumentInstanceID);
                    instance.IsCreatedByAutosave = false;
                    instance.AutosaveId = model.AutosaveId;
                    priroro.SaveChanges();
                }

                if (!String.IsNullOrWhiteSpace(submitUserUsername))
                    AutosaveStorage.RemoveByAutosaveId(submitUserUsername, model.AutosaveId);


                string template_name = model.eDocumentTemplateName;
                // Falls back to the template's name when the model carries none.
                if (String.IsNullOrWhiteSpace(template_name))
                {
                    template_name = templateResponse.eDocumentTemplate.Name;
                }


                // submitted uses the "u" pattern, yyyy-MM-dd HH:mm:ssZ, which formats the value as
                // it stands without converting it to UTC.
                var result = new
                {
                    success = true,
                    name = template_name,
                    submitted = submitResponse.SubmittedOn.ToString("u"),
                    referenceNumber = submitResponse.UpdatedReferenceNumber ?? model.ReferenceNumber,
                    externalReferenceID = submitResponse.ExternalReferenceID,
                    canResendEmailLink = !String.IsNullOrWhiteSpace(submitUserUsername) // Can't resend emails if model is submitted anonymously.
                };
                if (Request != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, result);
                }
                else
                {
                    // Without a Request, content negotiation is unavailable, so the result is
                    // serialized with the global JSON formatter directly.
                    var httpResponseMessage = new HttpResponseMessage(HttpStatusCode.OK);
                    httpResponseMessage.Content = new ObjectContent(result.GetType(), result,
                        GlobalConfiguration.Configuration.Formatters.JsonFormatter);
                    return httpResponseMessage;
                }
            }
        }
        /// <summary>
        /// Runs every registered NewInstanceHook with one context for the new form and model. The
        /// user is wrapped in an ApiUserPrincipal, or left null for an anonymous caller, and the
        /// hooks are resolved through the global service locator.
        /// </summary>
        private void InvokeStartEvent(priroRo form, ICoreModel model, ApiUser apiUser)
        {
            ApiUser.ApiUserPrincipal userPrincipal = null;
            if (apiUser != null)
                userPrincipal = new ApiUser.ApiUserPrincipal(apiUser);

            var context = new NewInstanceHook.Context(form, model, userPrincipal);

            HookHelper.ExecuteHooks<NewInstanceHook, NewInstanceHook.Context>(() => context, (hook, context1) => {
                hook.NewInstanceCreated(context1);
            }, Global.State.ServiceLocator);
        }
    }
}
