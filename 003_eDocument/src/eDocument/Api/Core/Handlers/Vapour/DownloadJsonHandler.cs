/*
 * Returns the JSON of a pending process's instance to a Vapour client, after resolving the client
 * and its customer from the token. The download itself is delegated to VaultVapourDownloadHandler,
 * using the customer's username, the instance and the endpoint name stored on the aborted process.
 * The JSON is also handed to the items container for that instance.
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

        public DownloadJsonHandler(IDbFactory dbFactory, VaultVapourDownloadHandler vaultVapourDownloadHandler, IVapourItemsContainer vapourItemsContainer)
        {
            _dbFactory = dbFactory;
            _vaultVapourDownloadHandler = vaultVapourDownloadHandler;
            _vapourItemsContainer = vapourItemsContainer;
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

                var abortedProcess = db.AbortedProcesses.SingleOrDefault(x => x.Id == pendingProcessId);
                if (abortedProcess == null)
                    throw new Exception(string.Format("No pending process with id {0}", pendingProcessId));

                var instanceId = abortedProcess.InstanceId;
                var vaultEndpointName = abortedProcess.EndpointName;

                eDocument.Core.Model.CoreModel coreModel;
                // The helper also outputs the core model, and the container entry below is keyed
                // by that model's eDocumentInstanceID rather than by abortedProcess.InstanceId.
                var json = _vaultVapourDownloadHandler.DownloadJsonHelper(customer.Username, instanceId, vaultEndpointName, xmlFieldsString, out coreModel);

                // What the container keeps depends on the registered implementation; the default
                // one ignores this call.
                _vapourItemsContainer.SetItem(coreModel.eDocumentInstanceID, items => items.Json = json);

                return json;
            }
        }
    }
}
