/*
 * Loads an instance's core model through the core service and returns it as JSON along with the
 * model object itself. The request turns off the submitted and subscription checks, and it carries
 * an admin user id only after the database confirms that id. Models encrypted as Encrypt.All or
 * Encrypt.Model are serialized against the configured vault URL. Any other model needs its
 * template form, which is fetched through GetTemplateHandler for the owning customer. That form is
 * serialized with the stored private key inside a server property scope for the template's
 * endpoint. A failed model fetch becomes a 403 ApiException, and a failed template fetch becomes a
 * 400.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.Services;
using Newtonsoft.Json.Linq;
using Common.Logging;
using System.Security.Cryptography;
using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;


namespace eDocument.Api.Core.Handlers.Instance
{
    public class GetInstanceModelHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly Server.CoreService _service;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly GetTemplateHandler _getTemplateHandler;
        /// <summary>
        /// The key is read from the key store once, at construction, and reused for every
        /// unencrypted serialization this handler does.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        private static readonly ILog Log = LogManager.GetLogger(typeof(GetInstanceModelHandler).FullName);


        public GetInstanceModelHandler(IDbFactory dbFactory,
                                            Server.CoreService service,
                                            IConfigurationSettings configurationSettings,
                                            GetTemplateHandler getTemplateHandler,
                                            ICoreModelKeyStore coreModelKeyStore)
        {
            _dbFactory = dbFactory;
            _service = service;
            _configurationSettings = configurationSettings;
            _getTemplateHandler = getTemplateHandler;
            _privateKey = coreModelKeyStore.GetKey();

        }

        public Task<GetModelResult> GetModel(string customerUsername, string id, ApiUser apiUser)
        {
            Log.Debug($"Resume(customerUsername:{customerUsername}, id:{id}) start");
            var username = apiUser.IdHashed;

            var request = ServiceUtil.CreateRequest<ResumevlaRenInstanceRequest>(customerUsername);
            request.SubmitUser = new global::eDocument.Server.Model.SubmitUser { Username = username };
            request.IgnoreIsSubmitted = true;
            request.IgnoreSubscription = true;
            request.ReferenceNumber = id;
            using (var db = _dbFactory.CreateDbContext())
            {
                // AdminUserId is set only when it is non-blank, parses as a Guid and matches a row
                // in AdminUsers; if any check fails, the request goes on without it and no error
                // is raised.
                if (!string.IsNullOrWhiteSpace(apiUser.AdminUserId))
                {
                    if (Guid.TryParse(apiUser.AdminUserId, out Guid adminUserId))
                    {
                        if (db.AdminUsers.Any(u => u.Id == adminUserId))
                        {
                            request.AdminUserId = adminUserId;
                        }
                    }
                }
                var response = _service.GetModel(request);
                if (!response.IsSuccess)
                {
                    // Any failure from GetModel is reported as Forbidden, whatever its cause.
                    throw new ApiException(HttpStatusCode.Forbidden, JsonStatusResponse.FromResponse(response));
                }

                CoreModel coreModel = response.Model;
                JObject jsonModel;
                // The encrypted branch needs neither the customer row nor the template.
                if (coreModel.EncryptionMode == Encrypt.All || coreModel.EncryptionMode == Encrypt.Model)
                {
                    var url = _configurationSettings.VaultUrl;
                    jsonModel = coreModel.JsonSerializeEncrypted(url);
                }
                else
                {
                    // Single throws when no customer, or more than one, has the model's
                    // ConsumerID, so a model without its customer fails here.
                    var customer = db.Customers.Single(c => c.Id == coreModel.ConsumerID);
                    var templateResponse = _getTemplateHandler.GetTemplate(
                        coreModel.eDocumentTemplateVersionID.ToString(),
                        customer.Username, response.ReferenceNumber, false, false, null);
                    if (!templateResponse.IsSuccess)
                    {
                        throw new ApiException(HttpStatusCode.BadRequest, JsonStatusResponse.FromResponse(templateResponse));
                    }

                    // Disposing the scope at the end of the block limits the endpoint setting to
                    // this serialization.
                    using (global::eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(templateResponse.CurrentEndpointName))
                    {
                        // serialize Full-model
                        jsonModel = coreModel.JsonSerialize(templateResponse.Form, _privateKey, _configurationSettings.IsDebug);
                        Log.Debug($"GetModel() json-serialized model '{id}' using endpoint: '{templateResponse.CurrentEndpointName}'");
                    }
                }
                // The work runs synchronously, and the result is wrapped in a completed Task; the
                // database context is disposed when the method returns.
                return Task.FromResult(new GetModelResult(jsonModel, coreModel));
            }
        }

        /// <summary>
        /// Callers get the JSON together with the CoreModel, so they can use the model without
        /// parsing the JSON again.
        /// </summary>
        public class GetModelResult : Result<JObject>
        {
            public GetModelResult(JObject jsonModel, ICoreModel coreModel) : base(jsonModel)
            {
                Model = coreModel;
            }
            public ICoreModel Model { get; }
        }
    }
}
