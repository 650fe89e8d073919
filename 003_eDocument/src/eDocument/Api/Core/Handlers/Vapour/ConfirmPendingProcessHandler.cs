/*
 * Confirms that a Vapour client has finished a pending (aborted) process. The API token selects
 * the client, and the aborted process leads to its subscription and form box, which must be bound
 * to that same client. Once that holds, an ExecutedProcess record is written with the supplied
 * execution log and the aborted record is deleted. Both changes are saved in one SaveChanges call.
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.BLL;

namespace eDocument.Api.Core.Handlers.Vapour
{
    public class ConfirmPendingProcessHandler : IApiService
    {
        private readonly SubscriptionRepository _subscriptionRepository;
        private readonly IDbFactory _dbFactory;

        public ConfirmPendingProcessHandler(IDbFactory dbFactory, SubscriptionRepository subscriptionRepository)
        {
            _dbFactory = dbFactory;
            _subscriptionRepository = subscriptionRepository;
        }

        public void ConfirmPendingProcess(Guid pendingProcessId, string executionLog, string apiToken)
        {
            if (apiToken == null)
                throw new ArgumentNullException("apiToken");

            using (var db = _dbFactory.CreateDbContext())
            {
                // SingleOrDefault returns null for an unknown token, which is turned into an
                // error, but it throws if two clients share the same token.
                var vapourClient = db.VapourClients.Where(vapourClient => vapourClient.Token == apiToken).SingleOrDefault();
                if (vapourClient == null)
                    throw new Exception("invalid apiToken");

                // Get on single id
                var abortedProcess = db.AbortedProcesses.SingleOrDefault(x => x.Id == pendingProcessId);
                if (abortedProcess == null)
                    throw new Exception(string.Format("No pending process with id {0}", pendingProcessId));

                // Get subscriptions
                var subscription = _subscriptionRepository.GetByInstanceId(abortedProcess.InstanceId);
                if (subscription == null)
                    throw new Exception(string.Format("No subscription found for instance {0}, therefore unable to determine FormBoxId.", abortedProcess.InstanceId));

                var box = db.FormBoxes.SingleOrDefault(x => x.Id == subscription.FormBoxId);
                if (box == null)
                    throw new Exception(
                        string.Format("No box with id {0} found for pending process {1}.", subscription.FormBoxId,
                            pendingProcessId));

                // Two separate checks: a box with no VapourClientId is rejected outright, and a
                // box bound to another client is rejected even though the token itself was valid.
                if (!box.VapourClientId.HasValue)
                    throw new Exception("box is not configured to use vapour.");

                if (box.VapourClientId != vapourClient.Id)
                    throw new Exception("vapour client not authorized on given box.");

                // Move to executed processes
                var executedProcess = new ExecutedProcess();
                // Single throws if the ProcessId recorded on the aborted row has no Process, which
                // ends the call before anything is changed.
                var process = db.Processes.Single(p => p.Id == abortedProcess.ProcessId);

                executedProcess.Id = Guid.NewGuid();
                // All six timing fields get the same local-time instant, so any duration derived
                // from them comes out as zero.
                executedProcess.ResponseItemLoadingStartedOn =
                    executedProcess.ResponseItemLoadingEndedOn =
                        executedProcess.ActionExecutionStartedOn =
                            executedProcess.ActionExecutionEndedOn =
                                executedProcess.StartedOn =
                                    executedProcess.EndedOn = DateTime.Now;
                executedProcess.InvokerCustomerId = abortedProcess.InvokerCustomerId;
                executedProcess.ProcessId = abortedProcess.ProcessId;
                executedProcess.ProcessName = process.Name;
                executedProcess.ProcessOwnerCustomerId = process.CustomerId;
                executedProcess.Text = executionLog;
                executedProcess.InstanceId = abortedProcess.InstanceId;

                db.ExecutedProcess.Add(executedProcess);
                db.AbortedProcesses.Remove(abortedProcess);

                // The Add and the Remove are committed together by this one SaveChanges; if it
                // throws, the process stays pending and no executed record is written.
                db.SaveChanges();
            }
        }
    }
}
