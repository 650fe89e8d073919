/*
 * Resumes a saved form instance for the API and returns its model as JSON. It builds a resume
 * request from the caller and the id, asks CoreService to load the instance, then checks the
 * current endpoint's identity-provider rule before going further. The id is read as a reference
 * number, or, when it parses as a GUID, as an external reference id that is accepted only for
 * customers passing AllowAnon. After a successful resume it clears the instance's autosave flag,
 * loads the template and applies query parameters from the resume data. It then either serializes
 * the model encrypted, or runs prefills and serializes it with the template form inside a scope
 * named after the endpoint, and finally initializes autosave storage for the same customer, user
 * hash and autosave id.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Processing;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;

namespace eDocument.Api.Core.Handlers.Instance
{
    /// <summary>
    /// Collaborators arrive through the constructor and are only read afterwards, so one handler
    /// instance can serve repeated Resume calls.
    /// </summary>
    public class ResumeInstanceHandler : IApiService
    {
        /// <summary>
        /// Used only for the debug line written just before the model is serialized with the
        /// template form.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ResumeInstanceHandler).FullName);

        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly GetRequiredSecurityLevelAndIdentityProvidersHandler _getRequiredSecurityLevelAndIdentityProvidersHandler;
        private readonly ExecuteHandler _executeHandler;
        private readonly CoreService _coreService;
        private readonly ICoreModelKeyStore _coreModelKeyStore;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly AutosaveStorage _autosaveStorage;
        private readonly IDbFactory _dbFactory;
        private readonly ApiUserAuthorizeHandler _apiUserAuthorizeHandler;

        public ResumeInstanceHandler(GetTemplateHandler getTemplateHandler, ExecuteHandler executeHandler, CoreService coreService, ICoreModelKeyStore coreModelKeyStore, IConfigurationSettings configurationSettings, AutosaveStorage autosaveStorage, IDbFactory dbFactory, GetRequiredSecurityLevelAndIdentityProvidersHandler getRequiredSecurityLevelAndIdentityProvidersHandler, ApiUserAuthorizeHandler apiUserAuthorizeHandler)
        {
            this._getTemplateHandler = getTemplateHandler;
            this._executeHandler = executeHandler;
            this._coreService = coreService;
            this._coreModelKeyStore = coreModelKeyStore;
            this._configurationSettings = configurationSettings;
            this._autosaveStorage = autosaveStorage;
            this._dbFactory = dbFactory;
            this._getRequiredSecurityLevelAndIdentityProvidersHandler = getRequiredSecurityLevelAndIdentityProvidersHandler;
            this._apiUserAuthorizeHandler = apiUserAuthorizeHandler;
        }

        /// <summary>
        /// Outcomes: a GUID id for a customer without anonymous access throws 403, a deleted model
        /// throws 410, any other resume failure returns a 403 Result, a wrong identity provider
        /// returns a 401 Result with prompt headers, a failed template lookup throws 400, and
        /// success returns the serialized model with its endpoint name.
        /// </summary>
        public async Task<Result> Resume(string customerUsername, string id, ApiUser apiUser, Options options)
        {
            var resumeRequest = ServiceUtil.CreateRequest<ResumevlaRenInstanceRequest>(customerUsername);
            // Anonymous calls leave SubmitUser unset; otherwise the hashed user id stands in as
            // the username.
            if (apiUser != null)
                resumeRequest.SubmitUser = new global::eDocument.Server.Model.SubmitUser()
                {
                    Username = apiUser.IdHashed
                };
            resumeRequest.ApiUser = apiUser;
            resumeRequest.IgnoreIsSubmitted = options.IgnoreIsSubmitted;
            resumeRequest.IgnoreSubscription = options.IgnoreSubscription;
            // Reference-number resumes keep the submit-user check; only external reference ids
            // for anonymous-allowed customers skip it.
            resumeRequest.IgnoreSubmitUser = false;

            // Example: id "12345" fails Guid.TryParse and becomes ReferenceNumber, while a
            // 36-character GUID string goes to ExternalReferenceID instead, so the request never
            // carries both.
            var isGuid = false;
            var externalReferenceID = Guid.Empty;
            isGuid = Guid.TryParse(id, out externalReferenceID);
            if (!isGuid)
                resumeRequest.ReferenceNumber = id;

            if (isGuid)
            {
                if (_apiUserAuthorizeHandler.AllowAnon(customerUsername))
                {
                    resumeRequest.IgnoreSubmitUser = true;
                    resumeRequest.ExternalReferenceID = id;
                }
                else
                {
                    // Thrown before any database work, so a rejected GUID resume touches nothing.
                    throw new ApiException(System.Net.HttpStatusCode.Forbidden, JsonStatusResponse.Error("Can only resume using externalRefId when not authenticated and when AllowAnon == true."));
                }
            }

            // One context serves the admin lookup, endpoint query, autosave-flag save and customer
            // lookup, and it is disposed when Resume returns or throws.
            using (var context = _dbFactory.CreateDbContext())
            {
                // Get user's admin profile
                if (apiUser != null)
                {
                    Guid adminUserId;
                    // AdminUserId is set only when the value parses as a GUID and an admin user
                    // with that id exists; any other value is dropped without error.
                    if (!string.IsNullOrWhiteSpace(apiUser.AdminUserId) && Guid.TryParse(apiUser.AdminUserId, out adminUserId))
                        if (context.AdminUsers.Any(u => u.Id == adminUserId))
                            resumeRequest.AdminUserId = adminUserId;
                }

                var resumeResponse = _coreService.ResumeInstance(resumeRequest);

                if (!resumeResponse.IsSuccess)
                {
                    // A deleted model is reported as 410 through an exception, unlike other
                    // failures, which come back as a 403 Result carrying the response message.
                    if (resumeResponse.ErrorResource == "coremodel_deleted")
                        throw new ApiException(System.Net.HttpStatusCode.Gone, JsonStatusResponse.FromResponse(resumeResponse));

                    return new Result(System.Net.HttpStatusCode.Forbidden, resumeResponse.Message);
                }

                var model = resumeResponse.Model;
                string endpointName = null;
                // Without an instance task, endpointName stays null here and the identity-provider
                // check is skipped entirely.
                if (resumeResponse.InstanceTask != null)
                {
                    var currentStatus = from e in context.FlowEndpoints
                                        join status in context.FlowStatuses on e.Id equals status.ParentEndpointId
                                        where status.Id == resumeResponse.InstanceTask.FlowStatusId
                                        select e;
                    // Single throws if the status has no parent endpoint or joins to more than
                    // one.
                    var endpoint = currentStatus.Single();

                    endpointName = endpoint.Name;

                    // Check if access to model require user to be logged in via id-porten or feide
                    var accessAsAdmin = resumeResponse.AccessAsAdmin;
                    // Admin access, or an endpoint with a blank IdentityProviders value, bypasses
                    // the provider check.
                    if (!accessAsAdmin && !string.IsNullOrWhiteSpace(endpoint.IdentityProviders))
                    {
                        var loggedInIdentityProvider = apiUser?.IdentityProvider?.ToUpperInvariant();
                        // Example: provider "minid" becomes "MINID" and counts as ID-porten; with
                        // endpoint providers "IdPorten,Feide" access is granted, but with "Feide"
                        // alone the caller gets the prompt response.
                        var loggedInIdPorten = loggedInIdentityProvider == "MINID" || loggedInIdentityProvider == "IDPORTEN";
                        var loggedInFeide = loggedInIdentityProvider == "FEIDE";

                        // Substring match on the upper-cased list, so any entry containing these
                        // words counts.
                        var accessIdPorten = endpoint.IdentityProviders.ToUpperInvariant().Contains("IDPORTEN");
                        var accessFeide = endpoint.IdentityProviders.ToUpperInvariant().Contains("FEIDE");

                        var loginIsRequiredAndUserAuthorizedHasCorrectProvider =
                             (loggedInIdPorten && accessIdPorten)
                              || (loggedInFeide && accessFeide);

                        if (!loginIsRequiredAndUserAuthorizedHasCorrectProvider)
                        {
                            // User is not logged in with an allowed identity provider - GotoPrompt with login data

                            var errorMsg = "User is logged in with identityProvider '" + apiUser?.IdentityProvider + "', which is not among the available identityProviders: '" + endpoint.IdentityProviders + "', responding with GotoPrompt";
                            // The 401 body is the indented JSON error, and the headers tell the
                            // client which providers and security level a new login must satisfy.
                            var result = new Result
                            {
                                IsSuccess = false,
                                StatusCode = System.Net.HttpStatusCode.Unauthorized,
                                Message = JsonStatusResponse.Error(errorMsg).ToString(Formatting.Indented)
                            };
                            result.AddHeader("X-priroro-gotoPrompt", "true");
                            result.AddHeader("X-priroro-requiredIdentityProviders", endpoint.IdentityProviders);

                            var requiredSecurityAndIdProvidersResponse = this._getRequiredSecurityLevelAndIdentityProvidersHandler.GetByFormId(resumeResponse.FormId, customerUsername, options.Culture);
                            // Falls back to 0 when the lookup fails or returns no level, so the
                            // header is always present.
                            var requiredSecurityLevel = 0;
                            if (requiredSecurityAndIdProvidersResponse.IsSuccess && requiredSecurityAndIdProvidersResponse.RequiredSecurityLevel.HasValue)
                                requiredSecurityLevel = requiredSecurityAndIdProvidersResponse.RequiredSecurityLevel.Value;
                            result.AddHeader("X-priroro-requiredSecurityLevel", requiredSecurityLevel.ToString());

                            return result;
                        }
                    }
                }

                // The flag is saved before the template is loaded and prefills run, so it stays
                // cleared even if those later steps throw.
                var instance = context.Instances.FirstOrDefault(i => i.Id == model.eDocumentInstanceID);
                if (instance != null && instance.IsCreatedByAutosave)
                {
                    instance.IsCreatedByAutosave = false;
                    context.SaveChanges();
                }

                // The customer is found from the model's ConsumerID and its Username, not the
                // customerUsername argument, is passed to GetTemplate; Single throws if no such
                // customer exists.
                var customer = context.Customers.Single(c => c.Id == model.ConsumerID);

                var templateResponse = this._getTemplateHandler.GetTemplate(model.eDocumentTemplateVersionID.ToString(), customer.Username, resumeResponse.ReferenceNumber, false, false, null);
                if (!templateResponse.IsSuccess)
                    throw new ApiException(System.Net.HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));

                var queryParamsJObject = (JObject)null;
                if (templateResponse.Form != null)
                {
                    //Contains queryParams from GET request that started the instance
                    if (options.ResumeData?["_priroro_queryParams"] != null)
                        queryParamsJObject = (JObject)options.ResumeData["_priroro_queryParams"];

                    if (queryParamsJObject != null && queryParamsJObject.Count > 0)
                    {
                        foreach (var queryParam in queryParamsJObject.Properties())
                        {
                            /* prefill - querystring */
                            var name = queryParam.Name;
                            // Each value is read as a string and written to the first field bound
                            // to that query parameter name; parameters with no matching field are
                            // ignored.
                            var queryParamValue = queryParamsJObject.Value<string>(name);

                            var queryParamsField = templateResponse.Form.GetFirstFieldWithQueryParamName(name);
                            if (queryParamsField != null)
                                queryParamsField.SetStringValue(queryParamValue, model, null, false);
                        }
                    }
                }

                JObject json;
                // Encrypted models are serialized with the vault URL only, skipping prefills, the
                // endpoint scope and the private key.
                if (model.EncryptionMode == Encrypt.All || model.EncryptionMode == Encrypt.Model)
                {
                     json = model.JsonSerializeEncrypted(_configurationSettings.VaultUrl);
                }
                else
                {
                    // With no instance task, the template's current endpoint names the scope and
                    // the returned Result.
                    if (endpointName == null)
                        endpointName = templateResponse.CurrentEndpointName;

                    // Prefills and serialization both run inside this scope, which is disposed
                    // before autosave storage is initialized.
                    using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(endpointName))
                    {
                        //Prefills
                        await _executeHandler.ExecutePrefills(templateResponse.Form, model, customerUsername, apiUser, null).ConfigureAwait(false);

                        Log.Debug("Resume() json-serialized model '" + model.ReferenceNumber + "' using endpoint: '" + endpointName + "'");

                        var privateKey = _coreModelKeyStore.GetKey();
                        var isDebug = _configurationSettings.IsDebug;
                        json = model.JsonSerialize(templateResponse.Form, privateKey, isDebug, true, null, true);
                    }
                }

                // Runs after serialization for both branches; an anonymous caller passes a null
                // user hash.
                _autosaveStorage.Initialize(customerUsername, apiUser?.IdHashed, model.AutosaveId, null, false);

                // EndpointName can still be null here when the model is encrypted and there was no
                // instance task.
                return new Result(json, model)
                {
                    EndpointName = endpointName
                };
            }
        }

        /// <summary>
        /// The two Ignore flags are copied straight into the resume request, ResumeData supplies
        /// the query parameters and Culture is passed to the security-level lookup.
        /// </summary>
        public class Options
        {
            public bool IgnoreIsSubmitted { get; set; }
            public bool IgnoreSubscription { get; set; }

            public JObject ResumeData { get; set; }
            public string Culture { get; set; }
            public bool IsAdmin { get; set; }
        }

        /// <summary>
        /// Carries either the serialized model with its CoreModel or an error status with a
        /// message.
        /// </summary>
        public class Result : Result<JObject>
        {
            public Result(JObject jsonModel, CoreModel model)
                : base(jsonModel)
            {
                this.Model = model;
            }

            public Result(TokenAuthorizeResult tokenAuthorizeResult)
                : base(tokenAuthorizeResult)
            {
            }

            public Result()
                : base()
            {
            }

            public Result(System.Net.HttpStatusCode httpStatusCode, string reasonPhrase)
                : base(httpStatusCode, reasonPhrase)
            {
            }

            /// <summary>
            /// Only the JSON constructor sets Model, so error results leave it null.
            /// </summary>
            public CoreModel Model { get; private set; }

            public string EndpointName { get; set; }

            /// <summary>
            /// Formats Content with indentation.
            /// </summary>
            public override string GetContent()
            {
                return Content.ToString(Formatting.Indented);
            }
        }
    }
}
