/*
 * Exposes the instance (form fill-in) operations as async calls, each running inside its own
 * lifetime scope taken from the service locator and handing the real work to a handler resolved
 * from that scope. Most user-facing calls first look up the security level and identity providers
 * the form requires, by JSON model, form id or ref id. They then ask ApiUserAuthorizeHandler
 * whether the caller qualifies, returning the authorization result on refusal and otherwise
 * delegating to the handler and copying the authorization headers onto its result. The App* calls
 * instead pass a token straight to InstanceAppHandler. MapAttachmentRepository is a read-only
 * attachment source that serves base64 content stored under "map_" keys of a JSON object.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Model;
using eDocument.Api.Core.Handlers.SubmitUser;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Integration;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Instance {
    /// <summary>
    /// Holds no per-request state: the only instance field is the service locator, and everything a
    /// call needs is resolved from the scope opened inside that call.
    /// </summary>
    public class InstanceApi : IInstanceApi, IApiService
    {
        /// <summary>
        /// Used only for the debug timing lines written by the PerformanceTimer blocks.
        /// </summary>
        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(InstanceApi).FullName);

        private readonly IServiceLocator _serviceLocator;

        public InstanceApi(IServiceLocator serviceLocator)
        {
            // A null locator fails here at construction rather than later on the first call.
            _serviceLocator = serviceLocator ?? throw new ArgumentNullException(nameof(serviceLocator));
        }

        /// <summary>
        /// Resolves the customer, derives the required security from the posted model, authorizes,
        /// then saves; on refusal nothing is saved and the returned result carries the form id.
        /// </summary>
        public async Task<SaveInstanceHandler.Result> SaveInstance(string customerUsername, ApiUser apiUser, JObject jsonModel, SaveInstanceHandler.Options options = null) {
            if (customerUsername == null) throw new ArgumentNullException(nameof(customerUsername));
            if (jsonModel == null) throw new ArgumentNullException(nameof(jsonModel));
            // A missing options object becomes a default one, so options.Culture and
            // options.IsAdmin below can be read without null checks.
            options = options ?? new SaveInstanceHandler.Options();
            // The timer wraps the whole call, including the awaited save, so the logged seconds
            // cover lookup, authorization and saving together.
            using (new PerformanceTimer(elapsed => Log.Debug($"[PE] PerformanceEvent: '{nameof(SaveInstance)}({nameof(customerUsername)}: {customerUsername})' took {elapsed.TotalSeconds} seconds."))) {
                using (var scope = _serviceLocator.BeginLifetimeScope())
                {
                    Guid customerId;
                    // customerUsername may arrive as a customer id in Guid form; in that case it
                    // is swapped for that customer's username, because every later step looks
                    // customers up by username.
                    if (Guid.TryParse(customerUsername, out customerId))
                    {
                        // if we find the username by ID, get it from Username
                        using (var db = scope.Resolve<IDbFactory>().CreateDbContext())
                        {
                            // Single throws if no customer has this id, so an unknown Guid ends
                            // the call with an exception rather than a result.
                            customerUsername = db.Customers.AsNoTracking().Single(x => x.Id == customerId).Username;
                        }
                    }
                    // find the org's ID and IdP from the json model
                    var securityLevelAndIdpHandler = scope.Resolve<GetRequiredSecurityLevelAndIdentityProvidersHandler>();
                    // The required security level, identity providers and form id are read from
                    // the submitted JSON model itself, not from stored data.
                    var securityLevelAndIdp = securityLevelAndIdpHandler.GetByModel(jsonModel, customerUsername, options.Culture);
                    var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                    // options.IsAdmin is passed as isAdminAnonymousCall, so an admin call goes
                    // through the same authorizer with that flag set.
                    var authorizeResult = apiUserAuthorizeHandler.Authorize(true, apiUser, customerUsername, securityLevelAndIdp.RequiredSecurityLevel, securityLevelAndIdp.RequiredIdentityProviders, isAdminAnonymousCall: options.IsAdmin);
                    if (!authorizeResult.IsAuthorized) {
                        // The form id is attached only on refusal, so the caller of a refused save
                        // still learns which form was involved.
                        authorizeResult.FormId = securityLevelAndIdp.FormId;
                        return new SaveInstanceHandler.Result(authorizeResult);
                    }
                    var saveModelHandler = scope.Resolve<SaveInstanceHandler>();

                    var saveResult = await saveModelHandler.SaveModel(jsonModel, customerUsername, apiUser, options).ConfigureAwait(false);
                    // Headers produced by authorization are merged into the save result, so they
                    // reach the response alongside the saved data.
                    saveResult.AddHeaders(authorizeResult.GetHeaders());
                    return saveResult;
                }
            }
            }

        /// <summary>
        /// Checks the organization's license, optionally looks up the form's required security,
        /// authorizes, then creates a new instance of the form.
        /// </summary>
        public async Task<NewInstanceHandler.Result> NewInstance(string customerUsername, string formId, ApiUser apiUser, NewInstanceHandler.Options options = null) {
            if (customerUsername == null) throw new ArgumentNullException(nameof(customerUsername));
            if (formId == null) throw new ArgumentNullException(nameof(formId));
            options = options ?? new NewInstanceHandler.Options();
            using (new PerformanceTimer(elapsed => Log.Debug($"[PE] PerformanceEvent: '{nameof(NewInstance)}({nameof(customerUsername)}: {customerUsername}, {nameof(formId)}: {formId})' took {elapsed.TotalSeconds} seconds."))) {
                using (var scope = _serviceLocator.BeginLifetimeScope()) {
                    // check org's license
                    using (var db = scope.Resolve<IDbFactory>().CreateDbContext()) {
                        var customer = db.Customers.SingleOrDefault(c => c.Username == customerUsername);
                        // An unknown username or an inactive license raises a plain Exception
                        // instead of returning a result, so the caller gets an exception, not a
                        // status code.
                        if (customer == null || !customer.IsLicenseActive) throw new Exception("Organization has no license.");
                    }
                    GetRequiredSecurityLevelResponse securityLevelAndIdp = null;
                    // In preview mode no security lookup is made, so securityLevelAndIdp stays
                    // null and Authorize receives null for both the level and the identity
                    // providers.
                    if (!options.IsPreview) {
                        var securityLevelAndIdpHandler = scope.Resolve<GetRequiredSecurityLevelAndIdentityProvidersHandler>();
                        securityLevelAndIdp = securityLevelAndIdpHandler.GetByFormId(formId, customerUsername, options.Culture);
                    }
                    var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                    // Unlike the other calls, this one passes options.RequestUrl to the
                    // authorizer.
                    var authorizeResult = apiUserAuthorizeHandler.Authorize(false, apiUser, customerUsername, securityLevelAndIdp?.RequiredSecurityLevel, securityLevelAndIdp?.RequiredIdentityProviders, options.RequestUrl);
                    // Here the form id is set on the authorization result whether or not the user
                    // is authorized.
                    authorizeResult.FormId = formId;
                    if (!authorizeResult.IsAuthorized) {
                        return new NewInstanceHandler.Result(authorizeResult);
                    }
                    var handler = scope.Resolve<NewInstanceHandler>();
                    var result = await handler.NewInstance(customerUsername, formId, apiUser, options).ConfigureAwait(false);
                    result.AddHeaders(authorizeResult.GetHeaders());
                    return result;
                }
            }
        }

        /// <summary>
        /// Lists the caller's instances after first attaching matching instances to the signed-in
        /// user.
        /// </summary>
        public async Task<Result<JObject>> GetInstances(ApiUser apiUser, string culture) {
            using (var scope = _serviceLocator.BeginLifetimeScope()) {
                // if authorized -> attach instances to user
                if (apiUser != null) {
                    // The assignment runs before authorization, using the user's e-mail and id, so
                    // it happens even if Authorize then refuses the call.
                    var assignInstancesHandler = scope.Resolve<AssignInstancesToUserHandler>();
                    assignInstancesHandler.Handle(apiUser.EMail, apiUser.Id);
                }
                var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                // Only the user is passed here, with no customer or security requirements.
                var authorizeResult = apiUserAuthorizeHandler.Authorize(true, apiUser);
                if (!authorizeResult.IsAuthorized) {
                    return new Result<JObject>(authorizeResult);
                }
                var handler = scope.Resolve<GetInstancesHandler>();
                var result = await handler.GetInstances(apiUser, culture).ConfigureAwait(false);
                result.AddHeaders(authorizeResult.GetHeaders());
                return result;
            }
        }

        /// <summary>
        /// Performs no authorization at this level; the user, ref id, submitted flag and culture
        /// are handed unchanged to GetInstanceInfoHandler.
        /// </summary>
        public async Task<Result<JObject>> GetInstanceInfo(string customerUsername, ApiUser apiUser, string refId, bool submitted, string culture)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                // find the instance by ID
                var instanceInfoHandler = scope.Resolve<GetInstanceInfoHandler>();
                var result = await instanceInfoHandler.GetInfo(customerUsername, apiUser, refId, submitted, culture).ConfigureAwait(false);

                return result;
            }
        }

        /// <summary>
        /// Returns a stored instance's JSON model after checking the caller meets the security
        /// recorded for that instance.
        /// </summary>
        public async Task<Result<JObject>> GetInstanceModel(string customerUsername, ApiUser apiUser, string refId) {
            if (customerUsername == null) throw new ArgumentNullException(nameof(customerUsername));
            if (refId == null) throw new ArgumentNullException(nameof(refId));
            using (var scope = _serviceLocator.BeginLifetimeScope()) {
                // find the org's ID and IdP from the instance model meta
                var securityLevelAndIdpHandler = scope.Resolve<GetRequiredSecurityLevelAndIdentityProvidersHandler>();
                // The lookup is by ref id with a null culture, since the requirements come from
                // the stored instance's meta data.
                var securityLevelAndIdp = securityLevelAndIdpHandler.GetByRefId(refId, customerUsername, null);
                // A failed lookup yields 403 with the message "Forbidden", the enum name, and
                // Authorize is not called at all.
                if (!securityLevelAndIdp.IsSuccess) return new ResumeInstanceHandler.Result(System.Net.HttpStatusCode.Forbidden, System.Net.HttpStatusCode.Forbidden.ToString());
                var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                var authorizeResult = apiUserAuthorizeHandler.Authorize(true, apiUser, customerUsername, securityLevelAndIdp.RequiredSecurityLevel, securityLevelAndIdp.RequiredIdentityProviders);
                if (!authorizeResult.IsAuthorized) {
                    authorizeResult.FormId = securityLevelAndIdp.FormId;
                    return new Result<JObject>(authorizeResult);
                }
                var handler = scope.Resolve<GetInstanceModelHandler>();
                // The authorization headers are not merged into this result, unlike in
                // SaveInstance and NewInstance.
                var result = await handler.GetModel(customerUsername, refId, apiUser).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// A null externalRefId throws before the token is checked; a blank or whitespace token
        /// returns 403 with a readable message instead of throwing.
        /// </summary>
        public async Task<Result<JObject>> AppDeleteInstance(string customerUsername, string token, string externalRefId) {
            if (externalRefId == null) throw new ArgumentNullException(nameof(externalRefId));
            if (string.IsNullOrWhiteSpace(token)) return new Result<JObject>(System.Net.HttpStatusCode.Forbidden, "token header not found/set.");
            using (var scope = _serviceLocator.BeginLifetimeScope()) {
                var handler = scope.Resolve<InstanceAppHandler>();
                // Checking the token and the customer is left to InstanceAppHandler; no ApiUser is
                // involved in the App* calls.
                var result = await handler.AppDelete(token, customerUsername, externalRefId).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// The three required arguments throw when null, while a missing token is reported as a 403
        /// result.
        /// </summary>
        public async Task<Result<JObject>> AppSaveInstance(string customerUsername, string token, string formId, JObject jsonModel) {
            if (customerUsername == null) throw new ArgumentNullException(nameof(customerUsername));
            if (formId == null) throw new ArgumentNullException(nameof(formId));
            if (jsonModel == null) throw new ArgumentNullException(nameof(jsonModel));
            if (string.IsNullOrWhiteSpace(token)) return new Result<JObject>(System.Net.HttpStatusCode.Forbidden, "token header not found/set.");
            using (var scope = _serviceLocator.BeginLifetimeScope()) {
                var handler = scope.Resolve<InstanceAppHandler>();
                var result = await handler.AppSave(token, customerUsername, formId, jsonModel).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// Only the token is checked here; null username, form id or model are passed through to
        /// AppSubmit as they are.
        /// </summary>
        public async Task<Result<JObject>> AppSubmitInstance(string customerUsername, string token, string formId, JObject jsonModel) {
            if (string.IsNullOrWhiteSpace(token)) return new Result<JObject>(System.Net.HttpStatusCode.Forbidden, "token header not found/set.");
            using (var scope = _serviceLocator.BeginLifetimeScope()) {
                var handler = scope.Resolve<InstanceAppHandler>();
                var result = await handler.AppSubmit(token, customerUsername, formId, jsonModel).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// No blank-token check is made here, unlike the other App* calls; the token goes to
        /// AppGetPdf as given.
        /// </summary>
        public async Task<AttachmentResult<byte[]>> AppGetInstancePdf(string customerUsername, string token, string externalRefId)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<InstanceAppHandler>();
                var result = await handler.AppGetPdf(token, customerUsername, externalRefId).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// Checks the license, attaches instances to the signed-in user, then, unless called as
        /// admin, checks the instance's required security before resuming it.
        /// </summary>
        public async Task<ResumeInstanceHandler.Result> ResumeInstance(string customerUsername, string refId, ApiUser apiUser, ResumeInstanceHandler.Options options = null) {
            if (customerUsername == null) throw new ArgumentNullException(nameof(customerUsername));
            if (refId == null) throw new ArgumentNullException(nameof(refId));
            options = options ?? new ResumeInstanceHandler.Options();
            using (new PerformanceTimer(elapsed => Log.Debug($"[PE] PerformanceEvent: '{nameof(ResumeInstance)}({nameof(customerUsername)}: {customerUsername}, {nameof(refId)}: {refId})' took {elapsed.TotalSeconds} seconds."))) {
                using (var scope = _serviceLocator.BeginLifetimeScope()) {
                    // check org's license
                    using (var db = scope.Resolve<IDbFactory>().CreateDbContext()) {
                        var customer = db.Customers.SingleOrDefault(c => c.Username == customerUsername);
                        // As in NewInstance, a missing customer or inactive license throws instead
                        // of returning a result.
                        if (customer == null || !customer.IsLicenseActive) throw new Exception("Organization has no license.");
                    }
                    // if authorized -> attach instances to user
                    if (apiUser != null) {
                        var assignInstancesHandler = scope.Resolve<AssignInstancesToUserHandler>();
                        assignInstancesHandler.Handle(apiUser.EMail, apiUser.Id);
                    }
                    GetRequiredSecurityLevelResponse securityLevelAndIdp = null;
                    // For admin calls the ref id lookup is skipped, so Authorize gets null level
                    // and providers and a refused result carries a null form id.
                    if (!options.IsAdmin)
                    {
                        // find the org's ID and IdP from the instance model meta
                        var securityLevelAndIdpHandler = scope.Resolve<GetRequiredSecurityLevelAndIdentityProvidersHandler>();
                        securityLevelAndIdp = securityLevelAndIdpHandler.GetByRefId(refId, customerUsername, options.Culture);
                        // A failed lookup for a non-admin call returns 403 with the text
                        // "Forbidden" before any authorization.
                        if (!securityLevelAndIdp.IsSuccess) return new ResumeInstanceHandler.Result(System.Net.HttpStatusCode.Forbidden, System.Net.HttpStatusCode.Forbidden.ToString());
                    }
                    var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                    var authorizeResult = apiUserAuthorizeHandler.Authorize(true, apiUser, customerUsername, securityLevelAndIdp?.RequiredSecurityLevel, securityLevelAndIdp?.RequiredIdentityProviders, isAdminAnonymousCall: options.IsAdmin);
                    if (!authorizeResult.IsAuthorized) {
                        authorizeResult.FormId = securityLevelAndIdp?.FormId;
                        return new ResumeInstanceHandler.Result(authorizeResult);
                    }
                    var handler = scope.Resolve<ResumeInstanceHandler>();
                    // The resumed result is returned without merging the authorization headers.
                    var result = await handler.Resume(customerUsername, refId, apiUser, options).ConfigureAwait(false);
                    return result;
                }
            }
        }


        /// <summary>
        /// Authorizes the user against the customer only, with no form-level security, then deletes
        /// by ref id.
        /// </summary>
        public async Task<Result<JObject>> DeleteInstance(string customerUsername, ApiUser apiUser, string refId)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                // The delete handler is resolved before authorization; if authorization fails it
                // is simply left unused and goes away with the scope.
                var handler = scope.Resolve<DeleteInstanceHandler>();
                var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                var authorizeResult = apiUserAuthorizeHandler.Authorize(true, apiUser, customerUsername);
                if (!authorizeResult.IsAuthorized)
                {
                    return new Result<JObject>(authorizeResult);
                }

                var result = await handler.Delete(customerUsername, apiUser, refId).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// Same authorization as DeleteInstance, customer and user only, before the copy handler is
        /// resolved and run.
        /// </summary>
        public async Task<Result<JObject>> CopyInstance(string customerUsername, ApiUser apiUser, string refId)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                var authorizeResult = apiUserAuthorizeHandler.Authorize(true, apiUser, customerUsername);
                if (!authorizeResult.IsAuthorized)
                {
                    return new Result<JObject>(authorizeResult);
                }

                var handler = scope.Resolve<CopyInstanceHandler>();
                var result = await handler.CopyInstance(customerUsername, refId, apiUser).ConfigureAwait(false);
                return result;
            }
        }


        /// <summary>
        /// Like SaveInstance, but a failed security lookup is reported as well, and submission goes
        /// through SubmitInstanceHandler with selected option values.
        /// </summary>
        public async Task<SubmitInstanceHandler.Result> SubmitInstance(string customerUsername, ApiUser apiUser, JObject jsonModel, SubmitInstanceHandler.Options options = null) {
            if (customerUsername == null) throw new ArgumentNullException(nameof(customerUsername));
            if (jsonModel == null) throw new ArgumentNullException(nameof(jsonModel));
            options = options ?? new SubmitInstanceHandler.Options();
            using (new PerformanceTimer(elapsed => Log.Debug($"[PE] PerformanceEvent: '{nameof(SubmitInstance)}({nameof(customerUsername)}: {customerUsername})' took {elapsed.TotalSeconds} seconds."))) {
                using (var scope = _serviceLocator.BeginLifetimeScope())
                {
                    Guid customerId;
                    if (Guid.TryParse(customerUsername, out customerId))
                    {
                        // if we find the username by ID, get it from Username
                        using (var db = scope.Resolve<IDbFactory>().CreateDbContext())
                        {
                            // Single throws when no customer has this Guid id, just as in
                            // SaveInstance.
                            customerUsername = db.Customers.AsNoTracking().Single(x => x.Id == customerId).Username;
                        }
                    }
                    // find the org's ID and IdP from the instance model meta
                    var securityLevelAndIdpHandler = scope.Resolve<GetRequiredSecurityLevelAndIdentityProvidersHandler>();
                    var securityLevelAndIdp = securityLevelAndIdpHandler.GetByModel(jsonModel, customerUsername, options.Culture);
                    var apiUserAuthorizeHandler = scope.Resolve<ApiUserAuthorizeHandler>();
                    // Authorize runs even when the lookup failed. A failed lookup returns its own
                    // response as Forbidden; a refused user returns the authorization result.
                    var authorizeResult = apiUserAuthorizeHandler.Authorize(true, apiUser, customerUsername, securityLevelAndIdp.RequiredSecurityLevel, securityLevelAndIdp.RequiredIdentityProviders, isAdminAnonymousCall: options.IsAdmin);
                    // The lookup check comes first, so when both fail the caller sees the lookup's
                    // 403 rather than the authorization result.
                    if (!securityLevelAndIdp.IsSuccess) return new SubmitInstanceHandler.Result(securityLevelAndIdp, System.Net.HttpStatusCode.Forbidden);
                    if (!authorizeResult.IsAuthorized) return new SubmitInstanceHandler.Result(authorizeResult);
                    var handler = scope.Resolve<SubmitInstanceHandler>();

                    // Only LogIn, ViewerUrl, PaymentId and SignJobToken are taken from options;
                    // Culture and IsAdmin are used only for the lookup and authorization above.
                    var result = await handler.Submit(customerUsername, apiUser, jsonModel, options.LogIn, options.ViewerUrl, options.PaymentId, options.SignJobToken).ConfigureAwait(false);
                    return result;
                }
            }
        }

        /// <summary>
        /// The save callback is passed through unchanged to SaveInstanceAttachmentHandler; no
        /// authorization is done at this level.
        /// </summary>
        public async Task<Result> SaveInstanceAttachment(string attachmentId, Func<bool, Guid, string, Task<string>> save, string modelMetaJson) {
            using (var scope = _serviceLocator.BeginLifetimeScope()) {
                var handler = scope.Resolve<SaveInstanceAttachmentHandler>();
                var result = await handler.SaveAttachment(attachmentId, save, modelMetaJson).ConfigureAwait(false);
                return result;
            }
        }

        public async Task<Result> DeleteInstanceAttachment(string customerUsername, string attachmentId) {
            using (var scope = _serviceLocator.BeginLifetimeScope()) {
                var handler = scope.Resolve<DeleteInstanceAttachmentHandler>();
                // The handler takes the attachment id first and the username second, the reverse
                // of this method's parameter order.
                var result = await handler.DeleteAttachment(attachmentId, customerUsername).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// Builds a draft PDF from a JSON model with no authorization at this level; the handler
        /// receives the user.
        /// </summary>
        public async Task<AttachmentResult<byte[]>> GetInstancePdf(string customerUsername, ApiUser apiUser, JObject jsonModel)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<GetPdfHandler>();

                var result = await handler.GetPdfDraft(jsonModel, customerUsername, apiUser).ConfigureAwait(false);
                return result;
            }
        }

        /// <summary>
        /// Returns the PDF of a submitted instance after an authorization that passes only the
        /// user, the customer, the request URL and two positional flags.
        /// </summary>
        public async Task<AttachmentResult<byte[]>> GetInstancePdf(string customerUsername, ApiUser apiUser, string refId, string token, string requestUrl)
        {
            using (var scope = _serviceLocator.BeginLifetimeScope())
            {
                var handler = scope.Resolve<GetPdfHandler>();
                var auth = scope.Resolve<ApiUserAuthorizeHandler>();
                var authResult = auth.Authorize(true, apiUser, customerUsername, null, null, requestUrl, false, true);
                // A refused authorization is wrapped as an AttachmentResult, so the caller still
                // gets the byte[] result type.
                if (!authResult.IsAuthorized) return new AttachmentResult<byte[]>(authResult);
                var result = await handler.GetPdfSubmitted(customerUsername, refId, apiUser, token).ConfigureAwait(false);
                return result;
            }
        }
    }

    /// <summary>
    /// Attachment source backed by a JSON object: only GetStream works, and every other member
    /// throws NotSupportedException, so it can serve reads but not writes, deletes or existence
    /// checks.
    /// </summary>
    internal sealed class MapAttachmentRepository : IAttachmentRepository
    {
        private readonly JObject _json;

        public MapAttachmentRepository(JObject json)
        {
            // A null JSON object is rejected here, so GetStream can index _json without checking
            // it.
            _json = json ?? throw new ArgumentNullException(nameof(json));
        }

        public void SetBinary(Guid instanceId, string attachmentId, byte[] binary)
        {
            throw new NotSupportedException();
        }

        public byte[] GetBinary(Guid instanceId, string attachmentId)
        {
            throw new NotSupportedException();                
        }

        /// <summary>
        /// Ignores instanceId; the content depends only on the attachment id and the JSON held by
        /// this repository.
        /// </summary>
        public System.IO.Stream GetStream(Guid instanceId, string attachmentId)
        {
            var stream = new System.IO.MemoryStream();
            // The key is "map_" plus the attachment id, for example attachment "a1" reads
            // _json["map_a1"]; a missing key gives null through the null-conditional.
            string base64 = _json["map_" + attachmentId]?.Value<string>();
            // A missing, empty or whitespace value returns null rather than an empty stream, so
            // callers must handle null.
            if (string.IsNullOrWhiteSpace(base64))
            {
                return null;
            }

            // Convert.FromBase64String throws FormatException when the stored text is not valid
            // base64.
            var binary = Convert.FromBase64String(base64);
            stream.Write(binary, 0, binary.Length);
            // The stream is rewound after writing so the reader starts at the first byte instead
            // of at the end.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Both DeleteFile overloads throw, so nothing can be removed through this repository.
        /// </summary>
        public int DeleteFile(Guid instanceId)
        {
            throw new NotSupportedException();
        }

        public void DeleteFile(Guid instanceId, string attachmentId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Existence cannot be asked here either; GetStream returning null is the only sign that an
        /// attachment is absent.
        /// </summary>
        public bool FileExists(Guid instanceId, string attachmentId)
        {
            throw new NotSupportedException();
        }
    }



}
