/*
 * Lets a Vapour client reject a pending (aborted) process. The api token must match a client, and
 * the subscription of the process's instance must lead to a form box configured for that same
 * client. The log text, action state and pending flag from the request are then stored. Changes
 * are saved before the aborted-process mail is sent, so the record is updated even if sending
 * fails.
 */
namespace eDocument.Api.Core.Handlers.Vapour
{
    using System;
    using System.Linq;
    using Common;
    using eDocument.Model;
    using Newtonsoft.Json.Linq;
    using Server.BLL;
    using Server.BLL.Processing;

    /// <summary>
    /// Handler som avviser gitt prosess fra Vapour.
    /// </summary>
    public class RejectPendingProcessHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly SubscriptionRepository _subscriptionRepository;
        private readonly DatabaseProcessResultPersistor _databaseProcessResultPersistor;

        public RejectPendingProcessHandler(IDbFactory dbFactory, SubscriptionRepository subscriptionRepository, DatabaseProcessResultPersistor databaseProcessResultPersistor)
        {
            _dbFactory = dbFactory;
            _subscriptionRepository = subscriptionRepository;
            _databaseProcessResultPersistor = databaseProcessResultPersistor;
        }

        /// <summary>
        /// Avviser gitt prosess, og setter den til å være enten permanent avvist, eller vil forsøkes på nytt.
        /// </summary>
        /// <param name="pendingProcessId">Id til prosess</param>
        /// <param name="isPending">Hvorvidt denne prosessen skal forsøkes en ny gang eller ikke.</param>
        /// <param name="content">Json-stringifisert content</param>
        /// <param name="apiToken">Api-token</param>
        public void RejectPendingProcess(Guid pendingProcessId, bool isPending, string content, string apiToken)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // SingleOrDefault throws if two clients share a token; no match ends the call
                // before any process data is read or changed.
                var client = db.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();
                if (client == null)
                {
                    throw new Exception("invalid apiToken");
                }

                var abortedProcess = db.AbortedProcesses.SingleOrDefault(a => a.Id == pendingProcessId);
                if (abortedProcess == null)
                {
                    throw new Exception($"No pending process with id {pendingProcessId}");
                }

                // The box is reached through the subscription of the aborted process's instance,
                // not from anything in the request.
                var subscription = _subscriptionRepository.GetByInstanceId(abortedProcess.InstanceId);
                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                {
                    throw new Exception($"No box with id {subscription.FormBoxId} found for pending process {pendingProcessId}.");
                }

                if (!box.VapourClientId.HasValue)
                {
                    throw new Exception("box is not configured to use vapour.");
                }

                // Only the client linked to the box may reject its processes.
                if (box.VapourClientId.HasValue && box.VapourClientId.Value != client.Id)
                {
                    throw new Exception("vapour client not authorized on given box.");
                }

                // Invalid JSON throws here, before anything is saved; a missing "log" or
                // "actionState" key gives null.
                var json = JObject.Parse(content);
                abortedProcess.Description = json["log"]?.Value<string>();
                abortedProcess.ActionState = json["actionState"]?.Value<string>();

                abortedProcess.IsPending = isPending;
                // A blank or missing log gets a fixed placeholder, so the description is never
                // empty.
                if (string.IsNullOrWhiteSpace(abortedProcess.Description))
                {
                    abortedProcess.Description = "Vapour returned no log-message";
                }

                db.SaveChanges();

                // Single throws if the instance or its customer no longer exists, and at that
                // point the rejection is already saved.
                var instance = db.Instances.Single(i => i.Id == abortedProcess.InstanceId);
                var consumer = db.Customers.Single(c => c.Id == instance.CustomerId);

                _databaseProcessResultPersistor.SendAbortedProcessMail(instance.RefId, consumer, abortedProcess.ProcessId, isPending);
            }
        }
    }
}
