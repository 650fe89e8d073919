/*
 * Exposes save, submit, delete and PDF download of form instances to an external app, gated by a
 * shared app token. Every public method first calls AuthenticateTrustedApp and throws a Forbidden
 * ApiException if the token is rejected. Save and submit both build a fresh instance through
 * NewInstanceHandler and load the caller's simplified JSON into it. Save then serializes the model
 * for SaveInstanceHandler, while submit sends a persist request straight to CoreService. Delete
 * and the friendly-PDF fallback call CoreService with SkipAuthorization set. The PDF path first
 * tries to render from the stored core model, and otherwise asks the service for the friendly PDF.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Server.Model;

namespace eDocument.Api.Core.Handlers.Instance
{
    /// <summary>
    /// This class contains methods that supports a 'fully mediated model'. This means that all PDF or XFT binaries passed in or out of these
    /// methods are already 'mediated' with the consumerdata set, and all PDF or XFT binaries which are passed in our out
    /// need to pass this operation.
    /// The idea is that we can control the GetXft or GetResource calls to deliver content that has consumerdata bound to it.
    /// An app that uses this mode of operations migth have offline / mobil capabilities because all pdf and source data can be stored and used
    /// without interacting with the service.
    /// </summary>
    public class InstanceAppHandler : IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (InstanceAppHandler).FullName);
        private readonly NewInstanceHandler _newInstanceHandler;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly SaveInstanceHandler _saveInstanceHandler;
        private readonly IDbFactory _dbFactory;
        /// <summary>
        /// Fetched once in the constructor and passed to JsonSerialize on every AppSave call made
        /// through this instance.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly CoreService _service;
        private readonly AdminAuthorizeHandler _adminAuthorizeHandler;
        private readonly ITemplateRepository _templateRepository;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly PdfGenerator _pdfGenerator;

        public InstanceAppHandler(
            NewInstanceHandler newInstanceHandler,
            IConfigurationSettings configurationSettings,
            SaveInstanceHandler saveInstanceHandler,
            IDbFactory dbFactory,
            ICoreModelKeyStore coreModelKeyStore,
            CoreService service,
            AdminAuthorizeHandler adminAuthorizeHandler,
            ITemplateRepository templateRepository,
            ICoreModelRepository coreModelRepository,
            PdfGenerator pdfGenerator
            )
        {
            _newInstanceHandler = newInstanceHandler;
            _configurationSettings = configurationSettings;
            _saveInstanceHandler = saveInstanceHandler;
            _dbFactory = dbFactory;
            _service = service;
            _adminAuthorizeHandler = adminAuthorizeHandler;
            _templateRepository = templateRepository;
            _coreModelRepository = coreModelRepository;
            _pdfGenerator = pdfGenerator;
            // The key store is asked only here, so this instance keeps whatever key GetKey
            // returned at construction.
            _privateKey = coreModelKeyStore.GetKey();
        }

        /// <summary>
        /// Creates a new instance for formId, optionally fills it from jsonModel, and saves it. The
        /// result is the content returned by SaveInstanceHandler.SaveModel, passed back unchanged.
        /// </summary>
        public async Task<Result<JObject>> AppSave(string token, string customerUsername, string formId, JObject jsonModel)
        {
            Log.Debug("AppSave(customerUsername:" + customerUsername + ", formId:" + formId + ") start");
            if (jsonModel != null)
            {
                Log.Debug("jsonModel:\n" + jsonModel.ToString(Formatting.Indented));
            }

            string authenticateError;
            // The token is checked before any instance is created, so a rejected caller causes no
            // side effects.
            if (!AuthenticateTrustedApp(token, out authenticateError))
                throw new ApiException(HttpStatusCode.Forbidden, authenticateError);

            // Only the customer username and form id are supplied. All other creation options are
            // null or false.
            var newHelperResponse = await _newInstanceHandler.NewInstanceInternal(customerUsername, formId, null, false, null, null, null);

            Server.Model.Responses.Response errorResponse = newHelperResponse.Response;
            // A null Response counts as success. A failed creation is reported as Forbidden, not
            // BadRequest.
            if (errorResponse != null && !errorResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.Forbidden, JsonStatusResponse.FromResponse(errorResponse));

            var newModel = newHelperResponse.Model;
            var form = newHelperResponse.Form;

            //the rise of simplified json deserializer, we only ship simplified json into the engine
            if(jsonModel != null)
            {
                newModel.LoadJsonSimplified(jsonModel, form, false, false);
            }

            // When jsonModel was null, the newly created model is serialized with no caller data
            // loaded.
            JObject modelToSave = newModel.JsonSerialize(form, _privateKey, _configurationSettings.IsDebug, true, null, false);

            // Saves with a null third argument and default Options. Any failure handling belongs
            // to SaveModel, since its response is not checked here.
            var saveResponse = await _saveInstanceHandler.SaveModel(modelToSave, customerUsername, null, new SaveInstanceHandler.Options());

            return new Result<JObject>(saveResponse.Content);
        }

        /// <summary>
        /// Like AppSave, builds a new instance from formId and the caller's JSON, but submits it
        /// through CoreService instead of saving it. It returns the resulting reference data.
        /// </summary>
        public async Task<Result<JObject>> AppSubmit(string token, string customerUsername, string formId, JObject jsonModel)
        {
            Log.Debug("AppSubmit(customerUsername:" + customerUsername + ", formId:" + formId + ") start");
            if (jsonModel != null)
            {
                Log.Debug("jsonModel:\n" + jsonModel.ToString(Formatting.Indented));
            }

            string authenticateError;
            if (!AuthenticateTrustedApp(token, out authenticateError))
                throw new ApiException(HttpStatusCode.Forbidden, authenticateError);

            var newHelperResponse = await _newInstanceHandler.NewInstanceInternal(customerUsername, formId, null, false, null, null, null);

            Server.Model.Responses.Response errorResponse = newHelperResponse.Response;
            if (errorResponse != null && !errorResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.Forbidden, JsonStatusResponse.FromResponse(errorResponse));

            var newModel = newHelperResponse.Model;
            var form = newHelperResponse.Form;

            //the rise of simplified json deserializer, we only ship simplified json into the engine
            newModel.LoadJsonSimplified(jsonModel, form, false, false);

            // The persist request is built from the same form and model that were just loaded,
            // using the handler's db factory.
            SubmitEDocumentInstanceRequest submitRequest = SaveInstanceHandler.CreatePersistRequest<SubmitEDocumentInstanceRequest>(
                    form, newModel, customerUsername, _dbFactory);
            SubmitEDocumentInstanceResponse submitResponse = _service.SubmitInstance(submitRequest);
            // Submit failures map to BadRequest, while instance-creation failures above map to
            // Forbidden.
            if (!submitResponse.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(submitResponse));

            dynamic resultObject = new JObject();
            resultObject.isSuccess = true;
            // Prefers the reference number returned by the submit. It falls back to the model's
            // own number when the service returns null.
            resultObject.refId = submitResponse.UpdatedReferenceNumber ?? newModel.ReferenceNumber;
            resultObject.updatedOn = submitResponse.SavedOn;
            resultObject.externalRefId = submitResponse.ExternalReferenceID;
            return new Result<JObject>(resultObject);
        }

        /// <summary>
        /// Deletes the instance whose external reference id matches. The customerId argument goes
        /// to CreateRequest, and the log labels it as the username. The work is synchronous and
        /// wrapped in a completed Task.
        /// </summary>
        public Task<Result<JObject>> AppDelete(string token, string customerId, string externalRefId)
        {
            Log.Debug("AppDelete(customerUsername:" + customerId + ", externalRefId:" + externalRefId + ") start");
            string authenticateError;
            if (!AuthenticateTrustedApp(token, out authenticateError))
                throw new ApiException(HttpStatusCode.Forbidden, authenticateError);

            // SkipAuthorization is set, so on this path the token is the only check made here
            // before the delete call.
            var request = ServiceUtil.CreateRequest<DeleteInstanceRequest>(customerId);
            request.SkipAuthorization = true;
            request.DeleteCoreModel = true;
            request.ExternalReferenceId = externalRefId;
            var response = _service.DeleteInstance(request);
            if (!response.IsSuccess)
                throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(response));

            dynamic resultObject = new JObject();
            resultObject.isSuccess = true;
            return Task.FromResult(new Result<JObject>(resultObject));
        }

        /// <summary>
        /// Returns a PDF for the instance with externalRefId. If an XFT id is available from the
        /// template or subscription, the PDF is generated from the stored core model. Otherwise it
        /// falls back to the service's friendly PDF.
        /// </summary>
        public Task<AttachmentResult<byte[]>> AppGetPdf(string token, string customerUsername, string externalRefId)
        {
            Log.Debug("AppGetPdf(customerUsername = " + customerUsername + ", externalRefId = " + externalRefId + ")");
            string authenticateError;
            if (!AuthenticateTrustedApp(token, out authenticateError))
            {
                Log.Error("AuthenticateTrustedApp failed");
                throw new ApiException(HttpStatusCode.Forbidden, authenticateError);
            }

            byte[] pdfBinary = null;
            bool found = false;

            using (var context = _dbFactory.CreateDbContext())
            {
                // With several instances sharing the external reference id, FirstOrDefault takes
                // one of them. With none, the method goes to the friendly-PDF fallback.
                var instance = context.Instances.FirstOrDefault(i => i.ExternalReferenceId == externalRefId);
                if (instance != null)
                {
                    Log.Debug("Found instance " + instance.Id);
                    // The customer is resolved only after an instance is found. Its Id is used for
                    // the subscription lookup and for PDF generation.
                    eDocument.Model.Customer customer = _adminAuthorizeHandler.AuthorizeCustomer(customerUsername);

                    var templateRow = _templateRepository.GetByTemplateVersionId(instance.TemplateVersionId);
                    // Single requires exactly one template with the repository row's Id. Zero or
                    // several matches throw instead of reaching the fallback.
                    var template = context.Templates.Single(t => t.Id == templateRow.Id);
                    Log.Debug("Found template == " + template.FormId);

                    // The subscription must belong both to this template and to the requesting
                    // customer. A missing subscription leads to the fallback.
                    var subscription = context.Subscriptions.FirstOrDefault(
                        s => s.TemplateId == template.Id && s.SubscribedByCustomerId == customer.Id);
                    if (subscription != null)
                    {
                        Log.Debug("Found subscription " + subscription.Id);
                        Guid? useXftId = null;
                        // The template's PdfTemplateId wins over the subscription's XftId. For
                        // example, with both set, the template's value is the one logged and
                        // chosen.
                        if (template.PdfTemplateId != null)
                        {
                            Log.Debug("Template.XftId is set: " + template.PdfTemplateId);
                            useXftId = template.PdfTemplateId;
                        }
                        else if (subscription.XftId.HasValue)
                        {
                            Log.Debug("Subscription.XftId is set: " + subscription.XftId);
                            useXftId = subscription.XftId;
                        }

                        // The chosen id only decides whether to generate. It is not passed to
                        // GetPdfWithConsumerDataAndInstanceData, which receives the customer id
                        // and the model.
                        if (useXftId != null)
                        {
                            // The core model is loaded with ApplyTasks.None before it is handed to
                            // the PDF generator.
                            var model = _coreModelRepository.GetCoreModelAsObject(instance.Id,
                                ApplyTasks.None);
                            Log.Debug("Model is loaded");
                            pdfBinary = _pdfGenerator.GetPdfWithConsumerDataAndInstanceData(customer.Id, model);
                            Log.Debug("XFT binary retrieved, length: " + pdfBinary.Length);

                            // Set only after a PDF was produced, so every earlier miss leaves
                            // found false.
                            found = true;
                        }
                    }
                }
            }

            // Reached when there is no instance, no subscription, or no XFT id on either the
            // template or the subscription, although the log line names only the last case.
            if (!found)
            {
                Log.Debug("Subsription.XftId is NOT set, generating 'friendly' pdf.");
                //if there is no related xft, we default to the Friendly Pdf that we have generated in the database
                var request = _service.CreateRequest<GetInstanceFriendlyPdfRequest>(customerUsername);
                request.SkipAuthorization = true;
                request.ExternalReferenceId = externalRefId;
                request.EnableForSaved = true;
                var response = _service.GetInstanceFriendlyPdf(request);
                // A service failure raises a BadRequest ApiException carrying the service's
                // status. No PDF is returned in that case.
                if (!response.IsSuccess)
                {
                    Log.Error("Failed to generate friendly PDF: " + response.Message);
                    throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(response));
                }
                pdfBinary = response.FriendlyPdfBinary;
            }


            // The download name comes from the external reference id. For example, "A17" becomes
            // "A17.pdf".
            var result = new AttachmentResult<byte[]>(pdfBinary)
            {
                FileName = externalRefId + ".pdf",
                ContentType = "application/pdf"
            };
            return Task.FromResult(result);
        }

        /// <summary>
        /// Returns true only when a non-blank trusted token is configured and equals appToken
        /// exactly, using case-sensitive ordinal string equality. A blank configuration rejects
        /// every caller, even one sending a blank token. For example, configured "abc" rejects
        /// "ABC" with the "not trusted" message. On failure, message holds the text that the public
        /// methods put into the Forbidden ApiException.
        /// </summary>
        private bool AuthenticateTrustedApp(string appToken, out string message)
        {
            message = null;
            string serTrustedAppToken = _configurationSettings.TrustedAppToken;
            if (string.IsNullOrWhiteSpace(serTrustedAppToken))
            {
                message = "No trusted-app is configured.";
                return false;
            }
            if (serTrustedAppToken != appToken)
            {
                message = "Given app-token is not trusted.";
                return false;
            }
            return true;
        }
    }
}
