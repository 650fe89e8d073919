/*
 * Hands the current instance over to a connected vapour client by recording a pending
 * AbortedProcess row and notifying the client through IVapourHub with that row's id and the
 * process mode. Execute first requires the consumer module, a FormBoxId on the subscription and an
 * encrypted model, and then loads the form box. In Run or Redeliver mode a new pending row is
 * created and saved before the notification. In any other mode the ResumeInformation already on
 * the ProcessContext is reused and the client is notified again. Failures after a row exists are
 * written onto that row and mailed through DatabaseProcessResultPersistor.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;
using Result = eDocument.Core.Actions.Result;

namespace eDocument.Server.BLL.Processing.Actions
{
    [Action(typeof(XmlResponseItem),
        Caption = "Send til Mottak",
        IsSendAction = true,
        IsHidden = false
    )]
    public class SendToVapourAction : IAction
    {
        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(SendToVapourAction).FullName);

        public SendToVapourAction(
            DatabaseProcessResultPersistor databaseProcessResultPersistor,
            IDbFactory dbFactory,
            IClock clock,
            IVapourHub vapourHub
            )
        {
            _databaseProcessResultPersistor = databaseProcessResultPersistor;
            _dbFactory = dbFactory;
            _clock = clock;
            _vapourHub = vapourHub;
        }

        private readonly DatabaseProcessResultPersistor _databaseProcessResultPersistor;
        private readonly IDbFactory _dbFactory;
        private readonly IClock _clock;
        private readonly IVapourHub _vapourHub;

        public Task<Result> Execute(IActionContext context)
        {
            // Each failed check here returns a completed failed Result before any database access.
            var hasVaultModule = context.InvokerConsumer.AdditionalModules != null && context.InvokerConsumer.AdditionalModules.Contains("priroro-vault");
            if (!hasVaultModule)
                return Task.FromResult(Result.FailedFormat("Customer doesn't have priroro-vault as additionalModule " + context.InvokerConsumer.Username + " - " + context.InvokerConsumer.AdditionalModules));

            if (!context.Subscription.FormBoxId.HasValue)
                return Task.FromResult(Result.Failed("No FormBoxId set on subscription."));

            if (string.IsNullOrWhiteSpace(context.CoreModel.EncryptedModel))
                return Task.FromResult(Result.Failed("FormBoxId set, but no encrypted models in the instance."));

            var pendingProcesses = new System.Collections.Generic.List<AbortedProcess>();

            var isInitialProcess = context.ProcessModes == ProcessModes.Run;

            // The direct cast throws InvalidCastException for any IActionContext that is not a
            // ProcessContext.
            var resumeInformation = ((ProcessContext)context).ResumeInformation;

            using (var db = _dbFactory.CreateDbContext())
            {
                var boxId = context.Subscription.FormBoxId.Value;
                var box = db.FormBoxes.FirstOrDefault(x => x.Id == boxId);
                // A missing box throws instead of returning a failed Result.
                if (box == null) throw new Exception("No box found in db with id " + boxId);

                if (isInitialProcess || context.ProcessModes == ProcessModes.Redeliver)
                {
                    // Cleared so that, if CreatePendingProcess throws, the exception handler gets
                    // null, logs the error and reports a failed Result.
                    resumeInformation = null;
                    try
                    {
                        resumeInformation = CreatePendingProcess(context, box);
                        pendingProcesses.Add(resumeInformation);
                        SendToVapour(db, box, resumeInformation.Id, context.ProcessModes);
                    }
                    catch (Exception ex)
                    {
                        // If the row was saved but the notification failed, the error is recorded
                        // on that row and execution continues to the success Result below. That
                        // Result lists the box name from the row's Comment, and pendingProcesses
                        // holds at most that one row.
                        UpdatePendingProcessWithException(context, resumeInformation, ex);
                        if (resumeInformation == null)
                            return Task.FromResult(Result.Failed("Could not create pending process for box '" + box.Name + "': " + ex.Message));
                    }

                    return Task.FromResult(Result.SuccessFormat("Created pending processes for boxes " + string.Join(", ", pendingProcesses.Select(x => x.Comment))));
                }
                else
                {
                    try
                    {
                        // In resume modes a notification failure is recorded on the existing row
                        // and rethrown; a successful resend is reported through Result.Failed with
                        // a message saying it was resent.
                        SendToVapour(db, box, resumeInformation.Id, context.ProcessModes);
                        return Task.FromResult(Result.Failed("Resent to vapour-client for box '" + box.Name + "'."));
                    }
                    catch (Exception ex)
                    {
                        UpdatePendingProcessWithException(context, resumeInformation, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Reloads the row by id in a fresh context, where Single throws if it is gone, then stores
        /// the exception's message and stack trace, saves, and sends the aborted-process mail. Any
        /// failure there is only logged, so the caller's handling goes on; without a row, only the
        /// original exception is logged.
        /// </summary>
        private void UpdatePendingProcessWithException(IActionContext context, AbortedProcess pendingProcess, Exception ex)
        {
            if (pendingProcess != null)
            {
                try
                {
                    using (var db = _dbFactory.CreateDbContext())
                    {
                        var pendingProcessToUpdate = db.AbortedProcesses.Single(x => x.Id == pendingProcess.Id);

                        pendingProcessToUpdate.StackTrace = ex.StackTrace;
                        pendingProcessToUpdate.Description = ex.Message;

                        db.SaveChanges();

                        _databaseProcessResultPersistor.SendAbortedProcessMail(context.Instance.RefId, context.InvokerConsumer, pendingProcess.Id, false);
                    }
                }
                catch (Exception ex2)
                {
                    Log.Error(ex2.Message, ex2);
                }
            }
            else
            {
                Log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Checks run in order and each throws a plain Exception: the box has a client id, that
        /// client exists, and it has a non-blank ConnectionId. The mode reaches the hub as its int
        /// value.
        /// </summary>
        private void SendToVapour(PriroroContext db, FormBox box, Guid pendingProcessId, ProcessModes contextProcessModes)
        {
            if (!box.VapourClientId.HasValue)
                throw new Exception(string.Format("No vapour-client attached to box {0}, {1}", box.Name, box.Id));

            var vapourClient = db.VapourClients.FirstOrDefault(x => x.Id == box.VapourClientId.Value);
            if (vapourClient == null)
                throw new Exception(string.Format("No vapour-client with id {0} found.", box.VapourClientId));

            if (string.IsNullOrWhiteSpace(vapourClient.ConnectionId))
                throw new Exception(string.Format("Vapour-client attached to box {0}, {1} is disconnected (connectionId is not set).", box.Name, box.Id));

            _vapourHub.NotifyClientOfDelivery(pendingProcessId, vapourClient.ConnectionId, (int)contextProcessModes);
        }

        /// <summary>
        /// The row is saved in its own context before SendToVapour runs, so it already exists when
        /// the client receives its id. It stores -1 and Guid.Empty as the last successful action,
        /// the box id as text in ExecutedActions and the box name in Comment.
        /// </summary>
        private AbortedProcess CreatePendingProcess(IActionContext context, FormBox box)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var pendingProcess = new AbortedProcess();
                pendingProcess.AbortedOn = _clock.Now;
                pendingProcess.InstanceId = context.Instance.Id;
                pendingProcess.ProcessId = context.ProcessId;
                pendingProcess.Id = Guid.NewGuid();
                pendingProcess.CustomerId = context.InvokerConsumer.Id;
                pendingProcess.Description = "Initial send to vapour-client for box " + box.Name + ".";
                pendingProcess.EndpointName = context.EndpointName;
                pendingProcess.Comment = box.Name;
                pendingProcess.ExecutedActions = box.Id.ToString();
                pendingProcess.InvokerCustomerId = context.InvokerConsumer.Id;
                pendingProcess.LastSuccessfulActionId = System.Guid.Empty;
                pendingProcess.LastSuccessfulActionIndex = -1;
                pendingProcess.StackTrace = string.Empty;
                pendingProcess.Source = string.Empty;
                db.AbortedProcesses.Add(pendingProcess);
                db.SaveChanges();
                return pendingProcess;
            }
        }
    }
}
