/*
 * Builds the bundle a Vapour client downloads for a pending (aborted) process. It first runs the
 * same token, pending-process, subscription and box checks as the confirm path. It then loads the
 * instance and its core model and assembles a JObject with model metadata, the encrypted model,
 * identifiers, the stored action state and customer details. Finally it recreates the process
 * through the process factory in Execute mode, initializes any XSL transform actions with the
 * process context, and adds the serialized process under "processing".
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Server.BLL;
using eDocument.Server.BLL.Processing;
using eDocument.Server.BLL.Processing.Actions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Path = System.IO.Path;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Integration;
using System.Net.Http;
using System.Net.Http.Headers;
using eDocument.Core;

namespace eDocument.Api.Core.Handlers.Vapour
{
    public class DownloadBundleHandler : IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IDbFactory _dbFactory;
        private readonly eDocument.Server.BLL.SubscriptionRepository _subscriptionRepository;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly IScopedServiceLocator _serviceLocator;
        private readonly IProcessContextFactory _processContextFactory;

        public DownloadBundleHandler(IDbFactory dbFactory, SubscriptionRepository subscriptionRepository, ICoreModelRepository coreModelRepository, IConfigurationSettings configurationSettings, IScopedServiceLocator serviceLocator, IProcessContextFactory processContextFactory)
        {
            _dbFactory = dbFactory;
            _subscriptionRepository = subscriptionRepository;
            _coreModelRepository = coreModelRepository;
            _configurationSettings = configurationSettings;
            _serviceLocator = serviceLocator;
            _processContextFactory = processContextFactory;
        }

        public JObject GetBundle(string bundleToken, string apiToken)
        {
            if (bundleToken == null)
                throw new ArgumentNullException("bundleToken");

            if (apiToken == null)
                throw new ArgumentNullException("apiToken");

            // bundleToken is the aborted process id; the Guid constructor throws FormatException
            // for a string that is not a GUID, before any database access.
            var pendingProcessId = new Guid(bundleToken);

            using (var db = _dbFactory.CreateDbContext())
            {
                var vapourClient = db.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();
                if (vapourClient == null)
                    throw new Exception("invalid apiToken");

                var abortedProcess = db.AbortedProcesses.SingleOrDefault(x => x.Id == pendingProcessId);
                if (abortedProcess == null)
                    throw new Exception(string.Format("No pending process with id {0}", pendingProcessId));

                var subscription = _subscriptionRepository.GetByInstanceId(abortedProcess.InstanceId);
                if (subscription == null)
                    throw new Exception(string.Format("No subscription found for instance {0}, therefore unable to determine FormBoxId.", abortedProcess.InstanceId));

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                    throw new Exception(
                        string.Format("No box with id {0} found for pending process {1}.", subscription.FormBoxId,
                            pendingProcessId));

                if (!box.VapourClientId.HasValue)
                    throw new Exception("box is not configured to use vapour.");

                if (box.VapourClientId != vapourClient.Id)
                    throw new Exception("vapour client not authorized on given box.");

                // Single throws if no customer row matches; the customer is taken through
                // box.CustomerId, the box owner, rather than through the Vapour client.
                var customer = db.Customers.Single(c => c.Id == box.CustomerId);

                var instance = db.Instances.Single(x => x.Id == abortedProcess.InstanceId);
                // This one model object supplies the meta XML, the serialization encrypted with
                // VaultUrl, the FormId and the ReferenceNumber used below.
                var model = _coreModelRepository.GetCoreModelAsObject(instance.Id, ApplyTasks.None);
                var vaultUrl = _configurationSettings.VaultUrl;
                // These property names are the bundle's wire format, so renaming one changes what
                // the client receives; customer.JsonProperties is passed on as stored, next to the
                // other customer fields.
                var downloadBundleResult =
                new JObject(
                    new JProperty("instanceId", instance.Id),
                    new JProperty("modelMetaXml", model.GetMetaXmlDocument().OuterXml),
                    new JProperty("model", model.JsonSerializeEncrypted(vaultUrl)),
                    new JProperty("formId", model.FormId),
                    new JProperty("customerId", instance.CustomerId),
                    new JProperty("bundleId", abortedProcess.Id),
                    new JProperty("refId", model.ReferenceNumber),
                    new JProperty("actionState", abortedProcess.ActionState),
                    new JProperty("customer", new JObject(
                        new JProperty("Id", customer.Id),
                        new JProperty("EmailAddress", customer.EmailAddress),
                        new JProperty("Username", customer.Username),
                        new JProperty("Name", customer.Name),
                        new JProperty("OrgNo", customer.OrgNo),
                        new JProperty("JsonProperties", customer.JsonProperties)
                    ))
                );

                var processFactory = _serviceLocator.Resolve<IProcessFactory>();

                string adjustedMessage;
                // The request carries the instance, a null second argument and Execute mode; the
                // resulting context is given both to the process factory and to the XSL
                // initialization below.
                var processContext = _processContextFactory.Create(new ProcessRequest(instance, null, eDocument.Core.Actions.ProcessModes.Execute), out adjustedMessage);
                var runningProcess = processFactory.GetProcess(abortedProcess.ProcessId, processContext, out adjustedMessage);
                // Initialization runs before JsonSerialize, so XSL transform actions are
                // serialized in their initialized state.
                InitializePotentialXslTransformAction(runningProcess, processContext);
                var processJson = runningProcess.JsonSerialize();
                // The process is stored as one compact JSON string rather than a nested object, so
                // clients have to parse the "processing" value a second time.
                var processJsonString = JsonConvert.SerializeObject(processJson, Newtonsoft.Json.Formatting.None);
                downloadBundleResult.Add(new JProperty("processing", processJsonString));

                return downloadBundleResult;
            } 
        }

        /// <summary>
        /// Walks the process's actions and calls Init with the context on each one whose wrapped
        /// Action is an XslTransformAction; a null Actions list is skipped, and other action types
        /// are left untouched.
        /// </summary>
        private static void InitializePotentialXslTransformAction(IRunningProcess runningProcess, ProcessContext context)
        {
            if (runningProcess.Actions != null)
            {
                foreach (IActionDecorator actionDecorator in runningProcess.Actions)
                {
                    if (actionDecorator.Action is XslTransformAction)
                    {
                        XslTransformAction xta = (XslTransformAction)actionDecorator.Action;
                        xta.Init(context);
                    }
                }
            }
        }
    }
}
