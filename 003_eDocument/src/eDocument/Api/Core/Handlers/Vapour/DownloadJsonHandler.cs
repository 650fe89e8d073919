/*
 * Serves field data as JSON for an aborted process, keyed by that process's id. It repeats the
 * token, customer, subscription and box checks used for form downloads, reaching the box through
 * the process's instance. It then delegates to VaultVapourDownloadHandler, passing the customer's
 * username, the instance, the process's endpoint name and the caller's XML field string. The
 * resulting JSON is stored in IVapourItemsContainer under the core model's instance id and
 * returned.
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.BLL;

namespace eDocument.Api.Core.Handlers.Vapour
{
    public class DownloadJsonHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly VaultVapourDownloadHandler _vaultVapourDownloadHandler;
        private readonly IVapourItemsContainer _vapourItemsContainer;
        private readonly SubscriptionRepository _subscriptionRepository;

        public DownloadJsonHandler(IDbFactory dbFactory, VaultVapourDownloadHandler vaultVapourDownloadHandler, IVapourItemsContainer vapourItemsContainer, SubscriptionRepository subscriptionRepository)
        {
            _dbFactory = dbFactory;
            _vaultVapourDownloadHandler = vaultVapourDownloadHandler;
            _vapourItemsContainer = vapourItemsContainer;
            _subscriptionRepository = subscriptionRepository;
        }

        public string DownloadJson(Guid pendingProcessId, string xmlFieldsString, string apiToken)
        {
            if (apiToken == null)
                throw new ArgumentNullException("apiToken");

            // Get on single id
            using (var db = _dbFactory.CreateDbContext())
            {
                var vapourClient = db.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();
                if (vapourClient == null)
                    throw new Exception("invalid apiToken");

                var customer = db.Customers.Where(c => c.Id == vapourClient.CustomerId).Single();

                // The pending process id names a row in AbortedProcesses; that row supplies the
                // instance and the vault endpoint name used below.
                var abortedProcess = db.AbortedProcesses.SingleOrDefault(x => x.Id == pendingProcessId);
                if (abortedProcess == null)
                    throw new Exception(string.Format("No pending process with id {0}", pendingProcessId));

                // The subscription comes from the process's instance, not from the process id
                // itself.
                var subscription = _subscriptionRepository.GetByInstanceId(abortedProcess.InstanceId);
                if (subscription == null)
                    throw new Exception(string.Format("No subscription found for instance {0}, therefore unable to determine FormBoxId.", abortedProcess.InstanceId));

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                    throw new Exception(string.Format("No box with id {0} found for pending process {1}.", subscription.FormBoxId, pendingProcessId));

                if (!box.VapourClientId.HasValue)
                    throw new Exception("box is not configured to use vapour.");

                // Rejects a box that belongs to a different vapour client than the token's.
                if (box.VapourClientId != vapourClient.Id)
                    throw new Exception("vapour client not authorized on given box.");

                var instanceId = abortedProcess.InstanceId;
                var vaultEndpointName = abortedProcess.EndpointName;

                eDocument.Core.Model.CoreModel coreModel;
                // The helper returns the JSON and fills coreModel through the out parameter; the
                // next line needs that model, so this call must come first.
                var json = _vaultVapourDownloadHandler.DownloadJsonHelper(customer.Username, instanceId, vaultEndpointName, xmlFieldsString, out coreModel);

                // The container is keyed by the model's eDocumentInstanceID rather than by
                // pendingProcessId; the action sets only the Json member of that entry.
                _vapourItemsContainer.SetItem(coreModel.eDocumentInstanceID, items => items.Json = json);

                return json;
            }
        }
    }
}
