/*
 * Records the outcome of a process run in the database. A failed or pending run becomes an
 * AbortedProcess row, created new or updated when the run resumed an earlier abort. A successful
 * run becomes an ExecutedProcess row and removes the abort it resumed. The two
 * PersistAbortedProcess overloads take different result shapes: ProcessExecutionResult carries the
 * failed action, exception and executed actions directly, while Core.Fluent.ProcessResult is a
 * list of per-action results searched for the first failure and last success. After each save the
 * row is read back for JiraAppender, so saving must come first, and every public method logs
 * exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Net.Mail;
using System.Xml.Linq;

using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Common;
using Newtonsoft.Json.Linq;

using IDbFactory = eDocument.Model.IDbFactory;

namespace eDocument.Server.BLL.Processing
{
    public class DatabaseProcessResultPersistor : IProcessResultPersistor, IApiService
    {
        /// <summary>
        /// Shared by all instances; used for debug traces, the error summary of each abort and
        /// every swallowed exception.
        /// </summary>
        private static readonly global::Common.Logging.ILog log =
            global::Common.Logging.LogManager.GetLogger(typeof (DatabaseProcessResultPersistor));

        /// <summary>
        /// The repositories serve lookups by id, while every write goes through a DbContext created
        /// from _dbFactory inside the method that needs it.
        /// </summary>
        private readonly IProcessRepository _processRepository;
        private readonly ConsumerRepository _consumerRepository;
        private readonly TemplateRepository _templateRepository;
        private readonly InstanceRepository _instanceRepository;
        private readonly IDbFactory _dbFactory;
        private readonly IClock _clock;
        private IConfigurationSettings _configurationSettings;

        public DatabaseProcessResultPersistor(IProcessRepository processRepository, ConsumerRepository consumerRepository,
            TemplateRepository templateRepository, InstanceRepository instanceRepository, IDbFactory dbFactory,
            IClock clock, IConfigurationSettings configurationSettings)
        {
            _processRepository = processRepository;
            _consumerRepository = consumerRepository;
            _templateRepository = templateRepository;
            _instanceRepository = instanceRepository;
            _dbFactory = dbFactory;
            _clock = clock;
            _configurationSettings = configurationSettings;
        }

        /// <summary>
        /// Saves a failed or pending run described by ProcessExecutionResult. With
        /// ResumeInformation set, the stored row with that Id is loaded and only its outcome fields
        /// are overwritten. Otherwise a new row is filled with instance, process, endpoint and
        /// customer ids, and the abort mail may be sent. Any exception, including Single finding no
        /// resume row, ends in the catch below and is only logged.
        /// </summary>
        public void PersistAbortedProcess(ProcessContext context, ProcessExecutionResult result, Guid processID)
        {
            try
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    AbortedProcess abortedProcess;

                    eDocument.Model.Process process = _processRepository.GetByProcessId(processID);
                    // The consumer may be null here; the error log near the end prints "null" in
                    // its place.
                    Customer consumer = _consumerRepository.GetByCustomerId(context.Instance.CustomerId);

                    if (context.ResumeInformation != null)
                    {
                        // Single throws when no row has the resume Id, so nothing is saved and the
                        // exception is logged by the outer catch.
                        abortedProcess = db.AbortedProcesses.Single(p => p.Id == context.ResumeInformation.Id);
                        log.Debug($"Found existing aborted prosess [{abortedProcess.Id}], updating existing aborted process.");
                    }
                    else
                    {
                        abortedProcess = new AbortedProcess();
                        // The entity is added before its fields are set; the context tracks it, so
                        // values assigned afterwards are still inserted on SaveChanges.
                        db.AbortedProcesses.Add(abortedProcess);
                        abortedProcess.Id = Guid.NewGuid();
                        log.Debug($"New aborted prosess [{abortedProcess.Id}], creating a new aborted process.");

                        abortedProcess.InstanceId = context.Instance.Id;
                        abortedProcess.ProcessId = process.Id;

                        // EndpointName comes from the context when it has a non-blank name, else
                        // from the server's current layer, else stays unset.
                        if (!string.IsNullOrWhiteSpace(context.EndpointName))
                            abortedProcess.EndpointName = context.EndpointName;
                        else if (!String.IsNullOrEmpty(ServerPropertyLayerManager.Instance.CurrentLayer))
                            abortedProcess.EndpointName = ServerPropertyLayerManager.Instance.CurrentLayer;

                        abortedProcess.CustomerId = context.Instance.CustomerId;

                        var template = _templateRepository.GetByInstanceId(context.Instance.Id);
                        if (!string.IsNullOrWhiteSpace(template.TemplateRepositoryUrl))
                        {
                            abortedProcess.CustomerId = context.Instance.CustomerId;
                        }

                        abortedProcess.InvokerCustomerId = context.Instance.CustomerId;

                        // Mail is sent only for a new abort, never when a resumed run fails again,
                        // and only when a result is present.
                        if (result != null)
                        {
                            bool skipMailSend = false;
                            // A failure inside SendToVapourAction suppresses the mail; any other
                            // failed action, or none, lets it go out.
                            if (result.FailedAction != null)
                                skipMailSend = result.FailedAction.Action is SendToVapourAction;

                            // The pending flag is passed on, and SendAbortedProcessMail returns at
                            // once for it, so pending aborts send no mail either.
                            if (!skipMailSend)
                                SendAbortedProcessMail(context.Instance.RefId, consumer, processID, result.Result == ProcessExecutionResult.ResultState.Pending);
                        }
                    }
                    // AbortedOn is refreshed on both new and resumed rows, so it always holds the
                    // time of the latest abort.
                    abortedProcess.AbortedOn = _clock.Now;

                    if (result.Exception != null)
                    {
                        // One level of wrapping is removed. Interpolating exc uses its ToString,
                        // so Description holds the type name, then the message and stack text in
                        // quotes.
                        Exception exc = result.Exception.InnerException ?? result.Exception; // pick innerexception
                        abortedProcess.StackTrace = exc.StackTrace;
                        abortedProcess.Description = $"{exc.GetType().FullName}: '{exc}' ";
                        abortedProcess.IsPending = false;
                    }
                    else
                    {
                        abortedProcess.StackTrace = string.Empty;
                        abortedProcess.Description = result.ErrorMessage;
                        abortedProcess.IsPending = false;
                    }

                    // Pending overrides the IsPending = false set in both branches above and also
                    // stores the state needed to continue later.
                    if (result.Result == ProcessExecutionResult.ResultState.Pending)
                    {
                        abortedProcess.IsPending = true;
                        abortedProcess.PendingState = result.PendingState;
                    }

                    // Details of the failed action are appended to Description; if producing them
                    // throws, the error text is appended instead so the row is still saved.
                    if (result.FailedAction != null)
                    {
                        try
                        {
                            abortedProcess.Description += result.FailedAction.GetLoggableInfo();
                        }
                        catch (Exception logEx)
                        {
                            log.Error("Failed to get information about the failed action: " + logEx.Message, logEx);
                            abortedProcess.Description += "Failed to get information about the failed action: " + logEx.Message;
                        }
                    }
                    if (result.FailedItem != null)
                    {
                        abortedProcess.Description += $"Item.Type='{result.FailedItem.GetType().FullName}' ";
                    }
                    // Guid.Empty with index -1 marks that no action succeeded before the abort.
                    if (result.LastSuccessfulAction != null)
                    {
                        abortedProcess.LastSuccessfulActionId = result.LastSuccessfulAction.ActionID;
                        abortedProcess.LastSuccessfulActionIndex = result.LastSuccessfulAction.Sequence;
                    }
                    else
                    {
                        abortedProcess.LastSuccessfulActionId = Guid.Empty;
                        abortedProcess.LastSuccessfulActionIndex = -1;
                    }
                    abortedProcess.ExecutedActions = result.ExecutedActions;
                    // The context's action state is stored as a JSON string so the run can be
                    // resumed from it.
                    JObject actionState = result.Context.GetActionState();
                    abortedProcess.ActionState = actionState.ToString();

                    // Saved before NotifyJira, which reads this row back by Id through a separate
                    // DAL and needs it committed.
                    db.SaveChanges();

                    log.Debug($"Persisted aborted prosess [{abortedProcess.Id}].");
                    // Logged at error level even on success of the save, with the consumer's name
                    // and username when it was found.
                    log.Error(
                        $"Aborted process: ReferenceNumber={context.Instance.RefId}, Process={process.Name}, Consumer={(consumer != null ? $"{consumer.Name} ({consumer.Username})" : "null")}, Message={abortedProcess.Description}, \nStackTrace={abortedProcess.StackTrace}");
                    NotifyJira(context, abortedProcess.Id);
                }
            }
            catch (Exception exc)
            {
                // Every failure, including in mail or JiraAppender, ends here; the caller is not
                // told that persisting failed.
                log.Error("Failed to persist aborted process: " + exc.Message, exc);
            }
        }

        /// <summary>
        /// Tells JIRA, when the settings jira.* turn it on, of a new aborted process or of a failed
        /// restart or resume of one.
        /// </summary>
        private static void NotifyJira(ProcessContext context, Guid abortedProcessId)
        {
            // Returns before any database read when notification is switched off.
            if (!JiraAppender.Instance.IsEnabled)
                return;
            // Reloads the just-saved abort row through the DAL class, so this must run after
            // SaveChanges.
            var row = new DAL.AbortedProcess().GetByAbortedProcessID(abortedProcessId);
            // No ResumeInformation means a first abort; otherwise the modes of the restart or
            // resume go along with the failure.
            if (context.ResumeInformation == null)
                JiraAppender.Instance.AbortedProcess(row);
            else
                JiraAppender.Instance.RestartedOrResumedWithFailure(row, context.ProcessModes);
        }

        /// <summary>
        /// Mails the abort to the recipients from GetAbortedProcessMailToAddresses, with a link to
        /// the Admin page for the process. The instance is found by reference number, its template
        /// by instance id, and the process name through a local context. A null consumer, missing
        /// instance, subscription or template, or an SMTP error throws and is only logged in the
        /// catch.
        /// </summary>
        public void SendAbortedProcessMail(string refId, IConsumer consumer, Guid processId, bool isPendingAbortedProcess)
        {
            try
            {
                // Pending aborts are expected to continue later, so no mail is sent for them.
                if (isPendingAbortedProcess)
                {
                    return;
                }

                // This context is used only to read the process; the recipient lookup opens its
                // own.
                using (var db = _dbFactory.CreateDbContext())
                {
                    // get instance and template
                    var instance = _instanceRepository.GetByReferenceNumber(refId);
                    var template = _templateRepository.GetByInstanceId(instance.Id);

                    // look for all mail to addresses
                    var addresses = GetAbortedProcessMailToAddresses(refId, consumer, template);
                    // No recipients means no mail and no SMTP connection.
                    if (addresses == null || addresses.Count == 0) return;

                    // get aborted process information
                    var process = db.Processes.SingleOrDefault(p => p.Id == processId);

                    // construct link to page on Admin where the aborted process may be handled
                    string link = ConfigurationManager.AppSettings["eDocument.Api.AdminUrl"]
                                  + $"/AbortedProcessListItem/List.aspx?ProcessID={processId}";

                    // construct mail message
                    var message = new MailMessage();
                    // Sender and SMTP client are both chosen per consumer id, so each consumer can
                    // mail through its own settings.
                    message.From = MailUtil.GetFromAddress(consumer.Id, _dbFactory);
                    message.IsBodyHtml = true;
                    // The subject carries the reference number, template name and FormId.
                    message.Subject = "Skjema - avbrutt prosess for '" + refId + "' - " + template.Name + " (" + template.FormId + ")";

                    // The greeting depends on whether the consumer has its own abort address,
                    // matching the branch GetAbortedProcessMailToAddresses took.
                    if (!string.IsNullOrWhiteSpace(consumer.EmailAddressAbortedProcess))
                    {
                        message.Body = "<p>Du mottar denne e-posten fordi du står som mottaker ved varsel om avbrutt prosess for '" + consumer.Name + "'.</p>";
                    }
                    else
                    {
                        message.Body = "<p>Du mottar denne e-posten fordi du er administrator for '" + consumer.Name + "'.</p>";
                    }

                    message.Body += "<p>En forsendelse har feilet:</p>";
                    message.Body += "<ul>";
                    message.Body += "<li>RefId: '" + refId + "'</li>";
                    message.Body += "<li>Skjema: '" + template.Name + "' (" + template.FormId + ")</li>";
                    // A missing process renders as an empty name instead of failing.
                    message.Body += "<li>Prosess: '" + process?.Name + "'</li>";
                    message.Body += "</ul>";
                    message.Body += "<p><a href='" + link + "'>Se avbrutte for prosessen '" + process?.Name + "'</a></p>";

                    foreach (var address in addresses)
                    {
                        // MailAddressCollection.Add throws FormatException on an entry it cannot
                        // parse, which drops the whole mail into the catch below.
                        message.To.Add(address);
                    }


                    SmtpClient smtpClient = MailUtil.ConfigureSmtpClient(consumer.Id, _dbFactory, _configurationSettings);

                    // Sent synchronously, so the caller waits for the SMTP exchange.
                    smtpClient.Send(message);
                }
            }
            catch (Exception exc)
            {
                log.Error("Error sending mail on aborted process: " + exc.Message, exc);
            }
        }

        /// <summary>
        /// Gathers recipients in two steps. First come the consumer's own comma-separated abort
        /// addresses, or when those are blank, the emails of users holding UserRoles.Super on the
        /// consumer. Then, if the consumer's subscription to the template runs a flow process, the
        /// admin users of every endpoint of that flow are added. For example, entries "a" and "b"
        /// with an empty entry between them split into two addresses; an endpoint admin whose email
        /// is "b" is not added again.
        /// </summary>
        private List<string> GetAbortedProcessMailToAddresses(string refId, IConsumer consumer, ITemplate template)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                List<string> addresses = new List<string>();

                // Email-address given in consumer?
                if (!string.IsNullOrWhiteSpace(consumer.EmailAddressAbortedProcess))
                {
                    addresses.AddRange(consumer.EmailAddressAbortedProcess.Split(new[] { ',' },
                        StringSplitOptions.RemoveEmptyEntries));
                }
                else
                {
                    // Email-address given in administrator?
                    var queryAddresses = (from userOnCustomer in db.AdminUserOnCustomer join user in db.AdminUsers on userOnCustomer.AdminUserId equals user.Id where userOnCustomer.CustomerId == consumer.Id && userOnCustomer.Roles.Contains(UserRoles.Super) select user.Email);
                    if (queryAddresses.Any())
                    {
                        addresses.AddRange(queryAddresses.ToList());
                    }
                }

                // The subscription may have endpoints with their own email-addresses
                var subscription = db.Subscriptions.Single(s => s.SubscribedByCustomerId == consumer.Id && s.TemplateId == template.Id);
                // Endpoint recipients are added only when the subscription runs a flow process.
                if (subscription.FlowProcessId.HasValue)
                {
                    var workflow = db.FlowProcesses.Single(fp => fp.Id == subscription.FlowProcessId);
                    var endpoints = db.FlowEndpoints.Where(e => e.FlowProcessId == workflow.Id).ToList();
                    foreach (var endpoint in endpoints)
                    {
                        var adminUsers = (from userOnEndpoint in db.AdminUsersOnFlowEndpoint
                                          join user in db.AdminUsers on userOnEndpoint.AdminUserId equals user.Id
                                          where userOnEndpoint.FlowEndpointId == endpoint.Id
                                          select user).ToList();
                        foreach (var adminUser in adminUsers)
                        {
                            // Endpoint admins without an email are skipped.
                            if (string.IsNullOrWhiteSpace(adminUser.Email))
                            { 
                                continue;
                            }

                            // Duplicates are found by exact, case-sensitive string comparison.
                            if (addresses.Any(t => t == adminUser.Email))
                            {
                                continue;
                            }

                            addresses.Add(adminUser.Email);
                        }
                    }
                }
                return addresses;
            }
        }

        /// <summary>
        /// Saves an abort described by a Core.Fluent.ProcessResult. Unlike the other overload it
        /// sends no mail, looks up no consumer and sets no IsPending state. EndpointName comes only
        /// from the server layer, and Comment, Source and an empty ExecutedActions are written. A
        /// resumed run reuses the passed record instead of reloading it.
        /// </summary>
        public void PersistAbortedProcess(ProcessContext context, Core.Fluent.ProcessResult result, Guid processID)
        {
            try
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    AbortedProcess abortedProcess;

                    eDocument.Model.Process process = _processRepository.GetByProcessId(processID);
                    
                    if (context.ResumeInformation != null)
                    {
                        // Here the resume record is used as passed in, not reloaded from db, and
                        // it is attached to this context so the changes below are saved.
                        abortedProcess = context.ResumeInformation;
                        db.AbortedProcesses.Attach(abortedProcess);
                        log.Debug($"Found existing aborted prosess [{abortedProcess.Id}], updating existing aborted process.");
                    }
                    else
                    {
                        // The new entity is filled in first and added to the context only at the
                        // end of this branch.
                        abortedProcess = new AbortedProcess();
                        abortedProcess.Id = Guid.NewGuid();
                        log.Debug($"New aborted prosess [{abortedProcess.Id}], creating a new aborted process.");

                        abortedProcess.InstanceId = context.Instance.Id;
                        abortedProcess.ProcessId = process.Id;
                        abortedProcess.Comment = string.Empty;
                        if (!String.IsNullOrEmpty(ServerPropertyLayerManager.Instance.CurrentLayer))
                            abortedProcess.EndpointName = ServerPropertyLayerManager.Instance.CurrentLayer;

                        abortedProcess.CustomerId = context.Instance.CustomerId;

                        var template = _templateRepository.GetByInstanceId(context.Instance.Id);
                        if (!string.IsNullOrWhiteSpace(template.TemplateRepositoryUrl))
                        {
                            abortedProcess.CustomerId = context.Instance.CustomerId;
                        }

                        abortedProcess.InvokerCustomerId = context.Instance.CustomerId;

                        db.AbortedProcesses.Add(abortedProcess);
                    }

                    abortedProcess.AbortedOn = _clock.Now;

                    // Only a failed result that carries an exception counts; failures without one
                    // leave exception null, and Description falls back to result.ToString().
                    var failedActionResult = result.Results.FirstOrDefault(actionResult => !actionResult.IsSuccess && actionResult.Exception != null);
                    Exception exception = null;
                    if (failedActionResult != null)
                        exception = failedActionResult.Exception;

                    if (exception != null)
                    {
                        abortedProcess.StackTrace = exception.StackTrace;
                        // Unlike the other overload, no inner exception is unwrapped and only the
                        // message is quoted, not the full exception text.
                        abortedProcess.Description = $"{exception.GetType().FullName}: '{exception.Message}' ";
                    }
                    else
                    {
                        abortedProcess.StackTrace = string.Empty;
                        abortedProcess.Description = result.ToString();
                    }

                    abortedProcess.Source = exception != null ? exception.Source : string.Empty;

                    // The index is the position in Results of the last successful entry; for
                    // results [ok, ok, failed] it is 1. LastSuccessfulActionId stays Guid.Empty in
                    // both branches, so only the index identifies the action.
                    var lastSuccessfulActionResult = result.Results.LastOrDefault(actionResult => actionResult.IsSuccess);
                    if (lastSuccessfulActionResult != null)
                    {
                        abortedProcess.LastSuccessfulActionId = Guid.Empty;
                        abortedProcess.LastSuccessfulActionIndex = result.Results.IndexOf(lastSuccessfulActionResult);
                    }
                    else
                    {
                        abortedProcess.LastSuccessfulActionId = Guid.Empty;
                        abortedProcess.LastSuccessfulActionIndex = -1;
                    }

                    // This result type has no executed-action list, so an empty string is stored.
                    abortedProcess.ExecutedActions = string.Empty;
                    JObject actionState = result.Context.GetActionState();
                    abortedProcess.ActionState = actionState.ToString();

                    db.SaveChanges();

                    log.Debug($"Persisted aborted prosess [{abortedProcess.Id}].");
                    // Unlike the other overload, no consumer appears in this log line.
                    log.Error(
                        "Aborted process: ReferenceNumber=" + context.Instance.RefId + ", Process=" + process.Name + ", Message=" + abortedProcess.Description + ", \nStackTrace=" + abortedProcess.StackTrace
                    );
                    // Called after SaveChanges so the row can be read back.
                    NotifyJira(context, abortedProcess.Id);
                }
            }
            catch (Exception exc)
            {
                log.Error("Failed to persist aborted process: " + exc.Message, exc);
            }
        }

        /// <summary>
        /// Records a successful run as an ExecutedProcess row. When the run resumed an abort, that
        /// AbortedProcess row is removed in the same SaveChanges, so the success and the removal
        /// commit together. Afterwards JiraAppender is told of the successful resume, using the
        /// executed row read back through the DAL.
        /// </summary>
        public void PersistExecutedProcess(string logText, Guid executedForConsumerId, Guid processId, string processName,
            ProcessContext context)
        {
            try
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    var execProcess = new ExecutedProcess();
                    db.ExecutedProcess.Add(execProcess);
                    execProcess.Id = Guid.NewGuid();

                    // Fill in default values to adhere to the rule NOT NULL.
                    execProcess.StartedOn = _clock.Now;
                    // Each timestamp reads _clock.Now separately, so the six values may differ
                    // slightly.
                    execProcess.ResponseItemLoadingStartedOn = _clock.Now;
                    execProcess.ActionExecutionStartedOn = _clock.Now;
                    execProcess.EndedOn = _clock.Now;
                    execProcess.ActionExecutionEndedOn = _clock.Now;
                    execProcess.ResponseItemLoadingEndedOn = _clock.Now;

                    execProcess.InvokerCustomerId = context.InvokerConsumer.Id;
                    execProcess.ProcessName = processName;
                    if (!String.IsNullOrEmpty(ServerPropertyLayerManager.Instance.CurrentLayer))
                        execProcess.EndpointName = ServerPropertyLayerManager.Instance.CurrentLayer;

                    // Without a template repository URL the row is owned by the consumer it ran
                    // for; with one, ownership goes to the invoking consumer.
                    if (string.IsNullOrEmpty(context.Template.TemplateRepositoryUrl))
                    {
                        execProcess.ProcessOwnerCustomerId = executedForConsumerId;
                    }
                    else
                    {
                        execProcess.ProcessOwnerCustomerId = context.InvokerConsumer.Id;
                    }

                    execProcess.InstanceId = context.CoreModel.eDocumentInstanceID;
                    execProcess.ProcessId = processId;
                    execProcess.Text = logText;

                    log.Info($"Executed process: ReferenceNumber={context.CoreModel.ReferenceNumber}, Process={processName}, Message={execProcess.Text}");

                    // The row to delete is loaded by Id into this context; Single throws when it
                    // no longer exists, and then nothing from this call is saved.
                    if (context.ResumeInformation != null)
                    {
                        log.Debug(
                            $"Deleting previously aborted process: ReferenceNumber={context.CoreModel.ReferenceNumber}, Process={processName}, Message={context.ResumeInformation.Description}");
                        // Delete previous abort process record when a successful process has been executed.

                        AbortedProcess singleByIdentifier =
                            db.AbortedProcesses.Single(x => x.Id == context.ResumeInformation.Id);
                        db.AbortedProcesses.Remove(singleByIdentifier);
                    }

                    db.SaveChanges();

                    // The executed row is loaded through the DAL by instance and matched by Id;
                    // Single throws if it is missing, which is logged below even though the save
                    // already committed.
                    if (context.ResumeInformation != null && JiraAppender.Instance.IsEnabled)
                        JiraAppender.Instance.RestartedOrResumedWithSuccess(context.ResumeInformation.Id, context.ProcessModes,
                            new DAL.ExecutedProcess().GetByEDocumentInstanceID(execProcess.InstanceId).ExecutedProcess.Single(p => p.ExecutedProcessID == execProcess.Id));
                }
            }
            catch (Exception exc)
            {
                // The failure is only logged; the caller gets no sign that the executed process
                // was not stored.
                log.Error("Failed to perssit executed process: " + exc.Message, exc);
            }
        }
    }
}
