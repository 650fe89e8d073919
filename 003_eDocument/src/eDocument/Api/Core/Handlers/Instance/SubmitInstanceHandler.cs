/*
 * Handles form submission from a JSON instance model. It resolves the customer and template,
 * deserializes the model inside a scope for the template's endpoint, and runs strict server-side
 * validation. Payment forms take two calls: the first creates a payment and saves the model under
 * the payment id; the second reloads that model and confirms the payment. A form with one signer
 * likewise first starts a signing job and submits only when called again with the job token, after
 * storing the signed PDF. The model then goes to the core service, the instance row and autosave
 * data are updated, and a Result carries the processing task and an optional task-id header.
 */
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Customer;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.DOM;
using eDocument.Integration.Dibs;
using eDocument.Integration.DifiSignering;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;
using AbstractionLayer = eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Api.Core.Handlers.Instance
{
    public class SubmitInstanceHandler : IApiService
    {
        private readonly CustomerProvider _customerProvider;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly LicenseHandler _licenseHandler;
        private readonly PaymentHandler _paymentHandler;
        private readonly CoreService _service;
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly bool _debug;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly AutosaveStorage _autosaveStorage;
        private readonly AbstractionLayer.IResourceRepository _resourceRepository;
        private readonly AdminAuthorizeHandler _adminAuthorizeHandler;
        private readonly DifiSignHandler _difiSignHandler;
        private readonly IDbFactory _dbFactory;
        private readonly IClock _clock;
        private readonly ApiTasks _apiTasks;
        private readonly ApiUserAuthorizeHandler _apiUserAuthorizeHandler;
        private readonly IAttachmentRepository _attachmentRepository;

        /// <summary>
        /// The second logger has a "_Payment" suffix so the payment steps, tagged
        /// "refId/paymentId", can be routed and read apart from the general log.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(SubmitInstanceHandler).FullName);
        private static readonly ILog LogPayment = LogManager.GetLogger(typeof(SubmitInstanceHandler).FullName + "_Payment");

        public SubmitInstanceHandler(CustomerProvider customerProvider, GetTemplateHandler getTemplateHandler, LicenseHandler licenseHandler, PaymentHandler paymentHandler, CoreService service, ICoreModelKeyStore coreModelKeyStore, IConfigurationSettings configurationSettings, AutosaveStorage autosaveStorage, AbstractionLayer.IResourceRepository resourceRepository, AdminAuthorizeHandler adminAuthorizeHandler, DifiSignHandler difiSignHandler, IDbFactory dbFactory, IClock clock, ApiTasks apiTasks, ApiUserAuthorizeHandler apiUserAuthorizeHandler, IAttachmentRepository attachmentRepository)
        {
            _customerProvider = customerProvider;
            _getTemplateHandler = getTemplateHandler;
            _licenseHandler = licenseHandler;
            _paymentHandler = paymentHandler;
            _service = service;
            _configurationSettings = configurationSettings;
            _autosaveStorage = autosaveStorage;
            _resourceRepository = resourceRepository;
            _adminAuthorizeHandler = adminAuthorizeHandler;
            _difiSignHandler = difiSignHandler;
            _dbFactory = dbFactory;
            _clock = clock;
            _apiTasks = apiTasks;
            _apiUserAuthorizeHandler = apiUserAuthorizeHandler;
            _attachmentRepository = attachmentRepository;

            _debug = configurationSettings.IsDebug;
            // The key is read once, here. It is used to deserialize and serialize models and to
            // create submit tokens.
            _privateKey = coreModelKeyStore.GetKey();
        }

        public sealed class Options
        {
            public string Culture { get; set; }
            public bool LogIn { get; set; }
            public string ViewerUrl { get; set; }
            public string PaymentId { get; set; }
            public string SignJobToken { get; set; }
            public bool IsAdmin { get; set; }
        }

        /// <summary>
        /// Besides the JSON content, it carries in-process data for callers on the server side: the
        /// model, the background processing task, the summary info, validation errors and the
        /// subscription context.
        /// </summary>
        public sealed class Result : Result<JObject>
        {
            public Result(JObject json) : base(json)
            {
            }

            /// <summary>
            /// Copies every public part of another result, so a failed template lookup reaches the
            /// caller unchanged in this type.
            /// </summary>
            public Result(Result<JObject> otherResult)
            {
                Content = otherResult.Content;
                IsSuccess = otherResult.IsSuccess;
                Headers = otherResult.Headers;
                Message = otherResult.Message;
                StatusCode = otherResult.StatusCode;
            }

            public Result(TokenAuthorizeResult authorizeResult) : base(authorizeResult)
            {
            }

            public Result(Response response, HttpStatusCode httpStatusCode = HttpStatusCode.InternalServerError) : base(response, httpStatusCode)
            {
            }

            public CoreModel Model { get; set; }
            public Task<ProcessExecutionResult[]> ProcessingTask { get; set; }
            public SubmitResultInfo Info { get; set; }
            public IEnumerable<ValidateResult> ValidationErrors { get; set; }
            public ISubscription SubscriptionContext { get; set; }

            public override string GetContent()
            {
                return Content.ToString(Formatting.Indented);
            }
        }

        /// <summary>
        /// The property names are lower-case because JsonConvert writes them as declared and they
        /// become the response's JSON keys.
        /// </summary>
        public class SubmitResultInfo
        {
            public bool isSuccess { get; set; }
            public string name { get; set; }
            public string updatedOn { get; set; }
            public string refId { get; set; }
            public string externalRefId { get; set; }
            public bool isAuthenticated { get; set; }
        }

        /// <summary>
        /// Returns early, without submitting, in three cases: validation fails, a payment must
        /// first be created, or a signing job must first be started. Throws ApiException when logIn
        /// is set without a user token, when payment creation fails and when the consumer context
        /// fails.
        /// </summary>
        public async Task<Result> Submit(string customerUsername, ApiUser apiUser, JObject json, bool logIn, string viewerUrl, string paymentId = null, string signJobToken = null)
        {
            // The time is taken at the very start, so SubmittedOn reflects when the request
            // arrived and not the time spent on payment or signing calls.
            var submitTask = _clock.Now;
            // The context is captured before any await. The continuations after
            // ConfigureAwait(false) may run without the ASP.NET request context, where
            // HttpContext.Current can be null.
            var httpContext = HttpContext.Current;
            if (!string.IsNullOrWhiteSpace(paymentId))
            {
                // if paymentId is available, we might have edited the form (without storing it) before submit, so we want to check that retrieved
                // model is up to date with what user submits, there is no way to work around re-writing the model, since we do not leak dibsModel
                // from payment create step when returning
                LogPayment.Info($"NA/{paymentId}: Payment submit 2/2, start retrieving saved model");
                // The client's JSON is replaced completely by the model saved at payment creation,
                // so any edits sent with this call are ignored.
                json = await _paymentHandler.GetSavedModel(paymentId).ConfigureAwait(false);
                LogPayment.Info($"{CoreModel.GetRefIdFromJsonModel(json)}/{paymentId}: Payment submit 2/2, DONE retrieving saved model");
            }

            // From here on, every lookup uses the value returned by the customer provider.
            customerUsername = _customerProvider.GetUsernameFromId(customerUsername);
            var username = apiUser?.IdHashed;
            if (logIn && string.IsNullOrWhiteSpace(username)) throw new ApiException(HttpStatusCode.Forbidden, "_no_token");

            var templateVersionId = CoreModel.GetTemplateVersionIdFromJsonModel(json);
            var refId = CoreModel.GetRefIdFromJsonModel(json);

            var templateResponse = _getTemplateHandler.GetTemplate(templateVersionId, customerUsername, refId);

            // Template errors go straight back to the caller, before any deserialization.
            if (!templateResponse.IsSuccess) return new Result(templateResponse);

            // The scope stays open for everything below, including deserialization, validation,
            // payment, signing and the core service calls.
            using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
            {
                Log.Debug($"Submit() is going to json-DEserialize model '{refId}' using endpoint: '{templateResponse.CurrentEndpointName}'");
                var model = CoreModel.JsonDeserialize(json, templateResponse.Form, _privateKey);
                // Tracking spans only validation. It is stopped once validation succeeds.
                model.StartTracking();

                // has resources set?
                var resourceFileKey = $"{templateResponse.eDocumentTemplate.eDocumentTemplateID}#{templateResponse.eDocumentTemplate.eDocumentTemplateVersionID}";
                var hasResources = _resourceRepository.HasResources(_configurationSettings.ResourceFolder, resourceFileKey);
                
                // Check if has attachments set?
                if (model.AttachmentRepository == null)
                {
                    model.AttachmentRepository = _attachmentRepository;
                }

                var isPartOfWorkflow = templateResponse.eDocumentTemplate.Flow != null;
                
                // server-side validation
                var validationResult = templateResponse.Form.Validate(model, ValidationMode.Strict, new CultureInfo(model.PreferredUICulture ?? "nb-NO"), hasResources, isPartOfWorkflow);
                if (!validationResult.IsSuccess)
                {
                    foreach (var result in validationResult.Errors)
                    {
                        var msg = result.ErrorMessage;
                        // Gives an error with no message a text built from the field's caption,
                        // type and page, so the client still sees something.
                        if (string.IsNullOrWhiteSpace(msg)) msg = $"ValidationError occured on field '{result.Field?.Caption}' ({result.Field?.GetType().Name}) on page '{result.Field?.Parent?.Name}', but no ErrorMessage was set.";
                        Log.DebugFormat($"ValidationError occured on field '{result.Field?.Caption}' ({result.Field?.GetType().Name}) on page '{result.Field?.Parent?.Name}': '{msg}'");
                        // The error is stored as "error" metadata on the field, so the model
                        // serialized below brings it back to the client.
                        result.Field.SetMeta("error", msg, model, result.Container);
                    }

                    var jsonModel = model.JsonSerialize(templateResponse.Form, _privateKey, _debug);

                    // Validation failure is returned as the re-serialized model with errors
                    // attached, not as an exception.
                    return new Result(jsonModel)
                    {
                        ValidationErrors = validationResult.Errors
                    };
                }

                model.StopTracking();

                // load dibs-model from payment response if paymentId is supplied
                if (!string.IsNullOrWhiteSpace(paymentId))
                {
                    try
                    {
                        LogPayment.Info($"{model.ReferenceNumber}/{paymentId}: Payment submit 2/2, start asserting successful payment and adding payment data to model.");

                        using (var db = _dbFactory.CreateDbContext())
                        {
                            // Single throws unless exactly one customer has this username.
                            var customer = db.Customers.Single(c => c.Username == customerUsername);
                            await DibsController.ProcessPaymentResponse(paymentId, model, customer).ConfigureAwait(false);
                        }

                        LogPayment.Info($"{model.ReferenceNumber}/{paymentId}: Payment submit 2/2, DONE asserting successful payment and adding payment data to model, proceeding with submit.");
                    }
                    catch (Exception ex)
                    {
                        LogPayment.Error($"{model.ReferenceNumber}/{paymentId}: Payment submit 2/2, FAILED asserting successful payment and adding payment data to model: {ex.Message}", ex);
                        throw;
                    }
                }
                else
                {
                    // First payment call: IsPayment reports the amount. A payment needs the
                    // "netsEasy" license module, then a payment is created and the model saved
                    // under its id. The client gets paymentId and submitToken back and must call
                    // again with the paymentId.
                    if (DibsController.IsPayment(templateResponse.Form, model, out var amount))
                    {
                        // if submit is a payment, we need to create a payment-request
                        var licenseInfo = await _licenseHandler.GetLicenseInfo(customerUsername, true).ConfigureAwait(false);
                        if (!licenseInfo.ContainsModule("netsEasy")) throw new Exception($"Customer '{customerUsername}' does not have a license for module 'netsEasy'");

                        LogPayment.Info($"{model.ReferenceNumber}/NA: Payment submit 1/2, start creating payment");
                        global::eDocument.Model.Customer customer;
                        using (var db = _dbFactory.CreateDbContext())
                        {
                            customer = db.Customers.Single(c => c.Username == customerUsername);
                        }

                        var response = await _paymentHandler.CreatePaymentRequest(amount, model, viewerUrl, customer).ConfigureAwait(false);
                        if (response.IsSuccess)
                        {
                            var createdPaymentId = response.PaymentId;
                            LogPayment.Info($"{model.ReferenceNumber}/{createdPaymentId}: Payment submit 1/2, DONE creating payment");

                            // create submittoken to supply to client
                            var submitToken = CoreModel.CreateSubmitToken(model.eDocumentInstanceID, json, apiUser, _privateKey, _clock.Now);

                            LogPayment.Info($"{model.ReferenceNumber}/{createdPaymentId}: Payment submit 1/2, start saving model");
                            await _paymentHandler.SaveModel(createdPaymentId, _customerProvider.GetIdFromUsername(customerUsername), model, json, submitToken).ConfigureAwait(false);
                            LogPayment.Info($"{model.ReferenceNumber}/{createdPaymentId}: Payment submit 1/2, DONE saving model, returning paymentId");

                            var submitResultJson = new JObject
                            {
                                new JProperty("paymentId", createdPaymentId),
                                new JProperty("submitToken", submitToken)
                            };

                            return new Result(submitResultJson);
                        }

                        LogPayment.Error($"{model.ReferenceNumber}/NA: Payment submit 1/2, FAILED creating payment: {response.ErrorMessage}");
                        // A failed payment creation ends the submit with HTTP 500 carrying the
                        // provider's error message.
                        throw new ApiException(HttpStatusCode.InternalServerError, response.ErrorMessage);
                    }
                }

                // The consumer context is fetched here, but its success is checked only after the
                // signing branch.
                var consumerRequest = ServiceUtil.CreateRequest<GetConsumerContextRequest>(customerUsername);
                var consumerContextResponse = _service.GetConsumerContext(consumerRequest);

                // Exactly one sign field turns signing on, with that field's value as the signer;
                // more than one throws; none or null means no signing.
                var signFields = templateResponse.Form.GetSigners(model);
                var isSigning = false;
                var signers = new List<string>();
                if (signFields != null)
                {
                    if (signFields.Count == 1)
                    {
                        isSigning = true;
                        var ssno = signFields.First();
                        signers.Add(ssno.GetStringValue(model, null));
                    }
                    else if (signFields.Count > 1)
                    {
                        throw new Exception("Støtter bare 1 signatar.");
                    }
                }

                if (isSigning)
                {
                    var customer = _adminAuthorizeHandler.AuthorizeCustomer(customerUsername);
                    // Without a job token this is the first signing call: a signing job is started
                    // and its response returned, and nothing is submitted yet.
                    if (string.IsNullOrEmpty(signJobToken))
                    {
                        var signResult = await _difiSignHandler.SignJobResponseMessage(customerUsername, viewerUrl, templateResponse.Form, model, consumerContextResponse, templateResponse, signers, customer.OrgNo, httpContext.Response).ConfigureAwait(false);
                        return new Result(signResult);
                    }

                    Stream signedPdf;
                    try
                    {
                        // The token is used to fetch the signed PDF. Failures are logged and
                        // rethrown.
                        signedPdf = ApiUtilities.GetSignedDocument(signJobToken, model.eDocumentInstanceID.ToString(), customer.OrgNo, httpContext?.Request);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($@"Failed to get signed document:{ex.Message}", ex);
                        throw;
                    }
                    finally
                    {
                        // Reset cookie
                        var cookieId = $"eSign_{model.eDocumentInstanceID}";
                        // Runs whether or not the fetch succeeded, and sets the
                        // "eSign_{instanceId}" cookie's expiry one day in the past.
                        if (httpContext.Request.Cookies[cookieId] != null)
                        {
                            httpContext.Request.Cookies[cookieId].Expires = _clock.Now.AddDays(-1);
                        }
                    }

                    var encryptionKey = model.EncryptionKey;
                    // The file name is the instance id followed by "_priroro-singelsigning".
                    // File.Create overwrites an existing file with that name.
                    var path =
                            $@"{_configurationSettings.BaseFolder}\AttachmentRepository\{model.eDocumentInstanceID}_priroro-singelsigning";
                    using (var fileStream = File.Create(path))
                    {
                        using (var memoryStream = new System.IO.MemoryStream())
                        {
                            // The whole signed PDF is buffered in memory and then written in one
                            // call.
                            signedPdf.CopyTo(memoryStream);
                            var bytes = memoryStream.ToArray();
                            Stream stream = fileStream;
                            var encrypt = !string.IsNullOrEmpty(encryptionKey);
                            // When the model has an encryption key, the bytes go through a crypto
                            // stream wrapped around the file. Otherwise they are written to the
                            // file as they are.
                            stream = encrypt ? ApiUtilities.GetCryptoStream(fileStream, model.eDocumentInstanceID, encryptionKey) : stream;
                            var writer = new BinaryWriter(stream);
                            writer.Write(bytes, 0, bytes.Length);
                            writer.Flush();
                            // FlushFinalBlock writes the last padded cipher block. Without it the
                            // encrypted file would be incomplete and could not be decrypted.
                            if (stream is CryptoStream) ((CryptoStream)stream).FlushFinalBlock();
                            stream.Flush();
                        }
                    }

                    // Completion is posted only after the signed PDF has been stored.
                    ApiUtilities.PostCompletion(signJobToken, model.eDocumentInstanceID.ToString(), customer.OrgNo, httpContext?.Request);
                }

                // A failed consumer context stops the submit here with BadRequest, after any
                // signed PDF has already been stored.
                if (!consumerContextResponse.IsSuccess) throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(consumerContextResponse));

                // check if user is authenticated
                if (!string.IsNullOrWhiteSpace(username)) model.SubmituserUsername = username;
                Util.SetIdPortenUser(model, apiUser);

                // Uses the time captured at the start of the method.
                model.SubmittedOn = submitTask;
                var submitRequest = SaveInstanceHandler.CreatePersistRequest<SubmitEDocumentInstanceRequest>(templateResponse.Form, model, customerUsername, _dbFactory);
                submitRequest.ApiUser = apiUser;

                // if user is not authenticated, we need to check that subscription allows anonymous - from options
                if (string.IsNullOrWhiteSpace(username) && _apiUserAuthorizeHandler.AllowAnon(customerUsername)) submitRequest.IgnoreSubmitUser = true; // ask service ignore submitUsername, otherwise the service will check

                var submitResponse = _service.SubmitInstance(submitRequest);
                if (!submitResponse.IsSuccess)
                {
                    // Any failure from the core service is returned as Forbidden, whatever its
                    // cause.
                    return new Result(submitResponse, HttpStatusCode.Forbidden);
                }

                // The saved payment model is removed only after a successful submit, so it stays
                // stored when the submit fails.
                if (!string.IsNullOrWhiteSpace(paymentId)) _paymentHandler.RemoveModel(paymentId);

                using (var db = _dbFactory.CreateDbContext())
                {
                    // Single throws if the submitted instance row is missing. The row is marked as
                    // no longer created by autosave and is linked to the model's autosave id.
                    var instance = db.Instances.Single(i => i.Id == model.eDocumentInstanceID);
                    instance.IsCreatedByAutosave = false;
                    instance.AutosaveId = model.AutosaveId;
                    db.SaveChanges();
                }

                // The draft is removed only for a logged-in user, since autosaves are looked up by
                // username.
                if (!string.IsNullOrWhiteSpace(username)) _autosaveStorage.RemoveByAutosaveId(username, model.AutosaveId);

                var templateName = model.eDocumentTemplateName;
                if (string.IsNullOrWhiteSpace(templateName))
                {
                    // Get templateName from template
                    templateName = templateResponse.eDocumentTemplate.Name;
                }

                var resultObject = new SubmitResultInfo
                {
                    isSuccess = true,
                    name = templateName,
                    updatedOn = submitResponse.SubmittedOn.ToString("u"),
                    refId = submitResponse.UpdatedReferenceNumber ?? model.ReferenceNumber,
                    externalRefId = submitResponse.ExternalReferenceID,
                    isAuthenticated = !string.IsNullOrWhiteSpace(username)
                };

                // The round trip through JsonConvert turns the info object into a JObject with the
                // declared lower-case keys.
                var jsonResultObject = JObject.Parse(JsonConvert.SerializeObject(resultObject));
                var submitResult = new Result(jsonResultObject)
                {
                    Model = model,
                    ProcessingTask = submitResponse.ProcessingTask,
                    Info = resultObject,
                    SubscriptionContext = templateResponse.SubscriptionContext
                };

                // we must create response state to be able to return the processing task to the caller
                if (_configurationSettings.CreateApiStateTasks)
                {
                    // The task id goes into the X-PRIRORO-TASKID header so the caller can ask for the
                    // processing result later.
                    var submitProcessingApiTaskId = _apiTasks.RegisterTask(submitResponse.ProcessingTask, submitResult);
                    submitResult.Headers.Add(new Tuple<string, string>("X-PRIRORO-TASKID", submitProcessingApiTaskId));
                }

                // Runs at the end of every successful submit, whether or not a state task was
                // registered, keyed by "SubmitInstance-" plus the reference number.
                _apiTasks.Done($"SubmitInstance-{model.ReferenceNumber}", submitResult);
                return submitResult;
            }
        }
    }
}
