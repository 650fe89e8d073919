/*
 * Runs document processes for one instance request. Process picks which processes apply, and
 * ProcessEDocumentInstance asks for a ProcessContext per process and starts ExecuteProcess for
 * each, combining the tasks into one whose array holds their results. ExecuteProcess gets the
 * process from the factory, chooses a run path by the resolved process type, and passes each run
 * result to PersistResult. PersistResult writes an executed or aborted record or, with persistence
 * off, turns a failure into an exception. RunAbortedProcess and RunExecutedProcess rebuild a
 * request from a stored record and replay it through a handler resolved from a new lifetime scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Integration;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model;
using Environment = System.Environment;


namespace eDocument.Server.BLL.Processing
{
    /// <summary>
    /// Used for handling processes.
    /// </summary>
    /// <remarks>
    /// This would normally be registered as <see cref="IApiService"/>, but may not currently be used this way due to a problem with Autofac and dispose methods.
    /// </remarks>
    public sealed class ProcessHandler : IProcessHandler, IApiService
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ProcessHandler).FullName);

        private readonly IProcessResolver _processResolver;
        private readonly IProcessFactory _processFactory;
        private readonly IProcessResultPersistor _processResultPersistor;
        private readonly IProcessContextFactory _processContextFactory;
        private readonly IProcessRunner _processRunner;
        /// <summary>
        /// Used only by the two replay methods, to load the instance that a stored record points
        /// to.
        /// </summary>
        private readonly InstanceRepository _instanceRepository;
        /// <summary>
        /// Opens short-lived database contexts: one for the flow-rule lookup in Process and one per
        /// replay call.
        /// </summary>
        private readonly IDbFactory _dbFactory;

        public ProcessHandler(IProcessResolver processResolver, IProcessFactory processFactory, IProcessContextFactory processContextFactory, IProcessResultPersistor processResultPersistor, IProcessRunner processRunner, InstanceRepository instanceRepository, IDbFactory dbFactory)
        {
            _processResolver = processResolver;
            _processFactory = processFactory;
            _processResultPersistor = processResultPersistor;
            _processContextFactory = processContextFactory;
            _processRunner = processRunner;
            _instanceRepository = instanceRepository;
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Validation and resolution errors are thrown directly by this call, not through the
        /// returned task. Validate forbids a process ID together with a flow rule, so at most one
        /// of the first two branches can apply, and the resolver branch runs only when neither is
        /// set.
        /// </summary>
        public Task<ProcessExecutionResult[]> Process(ProcessRequest request)
        {
            if (request == null) throw new ArgumentNullException("request");
            request.Validate();

            // Resolve the different (base and possibly underlying) process(s) based on the given request
            var resolvedProcesses = new List<ResolvedProcess>();
            if (request.ProcessID != Guid.Empty)
            {
                // If the request has a process ID, the request is for a specific process
                ResolvedProcess resolvedProcess = _processResolver.Resolve(request, request.ProcessID);
                // A specific ID that cannot be resolved is an error rather than an empty run.
                if (resolvedProcess == null) throw new Exception(string.Format("Unable to resolve process with id {0}", request.ProcessID));

                resolvedProcesses.Add(resolvedProcess);
            }
            else if (request.FlowRule != null)
            {
                // For a flow rule, the processes come straight from the rule's mapping rows rather
                // than from the resolver, and the context lives only for this lookup.
                using (var dbContext = _dbFactory.CreateDbContext())
                {
                    // Rows are only read, so change tracking is turned off. A rule with no rows
                    // gives an empty list and thus an empty result array.
                    var result = dbContext.ProcessesOnFlowRules.AsNoTracking().Where(x => x.FlowRuleID == request.FlowRule.Id).ToList();
                    foreach (var processOnFlowRule in result)
                    {
                        var resolved = new ResolvedProcess(processOnFlowRule.ProcessID);
                        if (processOnFlowRule.TargetEndpointId != null && processOnFlowRule.TargetEndpointId != Guid.Empty)
                        {
                            // Single throws unless exactly one endpoint row has that ID, so a
                            // target endpoint with no row fails the whole request.
                            var flowEndpoint = dbContext.FlowEndpoints.Single(x => x.Id == processOnFlowRule.TargetEndpointId);
                            // The endpoint name later replaces the context's endpoint for this one
                            // process only.
                            resolved.EndpointName = flowEndpoint.Name;
                        }
                        resolvedProcesses.Add(resolved);
                    }
                }
            }
            else
            {
                // If the request does not have a specific process ID, all resolved processes are relevant
                resolvedProcesses.AddRange(_processResolver.Resolve(request));
            }

            // Execute the resolved processes
            var processResult = ProcessEDocumentInstance(resolvedProcesses, request);

            return processResult;
        }

        /// <summary>
        /// Returns Task.WhenAll over one ExecuteProcess task per resolved process. The result array
        /// keeps resolution order and faults if any task faults. It is an empty, completed array
        /// when nothing resolved or every context request failed.
        /// </summary>
        private Task<ProcessExecutionResult[]> ProcessEDocumentInstance(List<ResolvedProcess> resolvedProcesses, ProcessRequest request)
        {
            // The request culture is set on the calling thread before any process starts, and it
            // stays on that thread after this call returns.
            if (request.Culture != null)
                Thread.CurrentThread.CurrentCulture = request.Culture;

            var tasks = new List<Task<ProcessExecutionResult>>();

            if (resolvedProcesses != null)
            {
                foreach (ResolvedProcess resolvedProcess in resolvedProcesses)
                {
                    // ExecuteProcess is async, so its failures travel through its task. This catch
                    // only sees GetContext and endpoint failures, which are logged and drop that
                    // one process from the array while the others still run.
                    try
                    {
                        // A context is requested for each process rather than once per request, so
                        // a context failure skips only that process.
                        ProcessContext context = GetContext(request);
                        // An endpoint from the flow-rule mapping overrides the context's endpoint;
                        // an empty name keeps the context's own.
                        if (!string.IsNullOrEmpty(resolvedProcess.EndpointName))
                            context.EndpointName = resolvedProcess.EndpointName;
                        var result = ExecuteProcess(resolvedProcess, context);
                        tasks.Add(result);
                    }
                    catch (Exception exc)
                    {
                        log.Error(exc);
                    }
                }
            }

            Task<ProcessExecutionResult[]> result1 = Task.WhenAll(tasks.ToArray());
            return result1;
        }

        /// <summary>
        /// Turns the factory's out-parameter error into an InvalidOperationException, so callers
        /// get a context or an exception, never null.
        /// </summary>
        public ProcessContext GetContext(ProcessRequest request)
        {
            string errorMessage;
            ProcessContext context = _processContextFactory.Create(request, out errorMessage);
            if (context == null)
            {
                throw new InvalidOperationException("Failed to create ProcessContext: " + errorMessage);
            }

            return context;
        }

        /// <summary>
        /// Decides what a run outcome leaves behind. With context.PersistExecutionResult on,
        /// success writes an executed-process record with the run log text and failure writes an
        /// aborted-process record. With it off, success is dropped and failure is thrown as the
        /// stored exception, else as the error message, else as a generic message. That throw lands
        /// in ExecuteProcess's catch, which rethrows it because persistence is off.
        /// </summary>
        private void PersistResult(ProcessExecutionResult processResult, ProcessContext context, ResolvedProcess resolvedProcess, IRunningProcess runningProcess)
        {
            if (context.PersistExecutionResult)
            {
                if (processResult.Result == ProcessExecutionResult.ResultState.Success)
                {
                    log.Debug(string.Format("Process executed without errors. Persisting executed process. ProcessName='{0}'", runningProcess.Name));
                    _processResultPersistor.PersistExecutedProcess(processResult.Log.ToString(), runningProcess.ProcessOwnerConsumerID, runningProcess.ProcessId, runningProcess.Name, context);
                }
                else
                {
                    log.Debug(string.Format("Process executed with errors. Persisting aborted process. ProcessID='{0}'", resolvedProcess.ProcessID));
                    _processResultPersistor.PersistAbortedProcess(context, processResult, resolvedProcess.ProcessID);
                }
            }
            else if (processResult.Result != ProcessExecutionResult.ResultState.Success)
            {
                log.Debug(string.Format("Request.PersistExecutionResult==false. Not persisting processResult. ProcessID='{0}'", resolvedProcess.ProcessID));
                if (processResult.Exception != null) throw processResult.Exception;
                if (!string.IsNullOrEmpty(processResult.ErrorMessage)) throw new Exception(processResult.ErrorMessage);
                throw new Exception("Process failed, no exception or error message set.");
            }
        }

        /// <summary>
        /// Runs one resolved process inside an endpoint scope that stays open across every await
        /// below. It returns the run result, or null when nothing ran or when a failure was
        /// recorded as aborted. Nothing runs for a base process without send actions or for a sub
        /// process whose base dry run failed. resultPersisted records that PersistResult already
        /// handled this run, so the catch does not write a second aborted record.
        /// </summary>
        public async Task<ProcessExecutionResult> ExecuteProcess(ResolvedProcess resolvedProcess, ProcessContext context)
        {
            var resultPersisted = false;

            ProcessExecutionResult processResult = null;
            try
            {
                // Register endpoint within the current call context for downstream service access
                using (ServerPropertyLayerManager.CreateScope(context.EndpointName))
                {
                    log.Debug(string.Format("Getting the process from the processFactory. ProcessID='{0}'", resolvedProcess.ProcessID));
                    string errorMessage;
                    IRunningProcess mainProcess = _processFactory.GetProcess(resolvedProcess.ProcessID, context, out errorMessage);
                    // A factory miss becomes an exception, so the catch below handles it like any
                    // run failure.
                    if (mainProcess == null)
                    {
                        throw new ApplicationException("Unable to get process: " + errorMessage);
                    }
                    // Standalone: validate, run and persist the process itself.
                    if (resolvedProcess.Type == ResolvedProcessType.Standalone)
                    {
                        ValidateResult validateResult = mainProcess.Validate();
                        if (!validateResult.IsValid) throw new ApplicationException(validateResult.InvalidMessage);

                        log.Debug(string.Format("Executing the process. ProcessName='{0}'", mainProcess.Name));
                        processResult = await _processRunner.Run(mainProcess).ConfigureAwait(false);
                        this.PersistResult(processResult, context, resolvedProcess, mainProcess);
                        resultPersisted = true;
                    }
                    else if (resolvedProcess.Type == ResolvedProcessType.Base)
                    {
                        //Special case. Transform from-template.
                        if (string.IsNullOrEmpty(context.Template.TemplateRepositoryUrl))
                        {
                            // Without a template repository URL, a base process runs exactly like
                            // a standalone one.
                            ValidateResult validateResult = mainProcess.Validate();
                            if (!validateResult.IsValid) throw new ApplicationException(validateResult.InvalidMessage);

                            log.Debug(string.Format("Executing the process. ProcessName='{0}'", mainProcess.Name));
                            processResult = await _processRunner.Run(mainProcess).ConfigureAwait(false);
                            this.PersistResult(processResult, context, resolvedProcess, mainProcess);
                            resultPersisted = true;
                        }
                        else
                        {
                            // With a repository URL, the base process runs only if it holds a send
                            // action. Otherwise it is skipped, nothing is persisted and the result
                            // stays null.
                            if (mainProcess.ContainsSendAction)
                            {
                                ValidateResult validateResult = mainProcess.Validate();
                                if (!validateResult.IsValid) throw new ApplicationException(validateResult.InvalidMessage);

                                log.Debug(string.Format("Executing the process. ProcessName='{0}'", mainProcess.Name));
                                processResult = await _processRunner.Run(mainProcess).ConfigureAwait(false);
                                this.PersistResult(processResult, context, resolvedProcess, mainProcess);
                                resultPersisted = true;
                            }
                            else
                            {
                                log.Debug("The base process contains no sendable actions. Not executing or persisting it.");
                            }
                        }
                    }
                    else if (resolvedProcess.Type == ResolvedProcessType.Sub)
                    {
                        // Sub: the base process is fetched by ExtendsProcessID, which must have a
                        // value here, or .Value throws.
                        log.Debug(string.Format("Process is extending another process. Getting the base process for processID='{0}'", resolvedProcess.ProcessID));
                        IRunningProcess baseProcess = _processFactory.GetProcess(resolvedProcess.ExtendsProcessID.Value, context, out errorMessage);

                        ProcessExecutionResult baseProcessResult = null;
                        // The base runs only when it contains transform actions, and its result
                        // decides whether the main process runs.
                        if (baseProcess.ContainsTransformAction)
                        {
                            log.Debug(string.Format("Executing the base process with dry run because it contains one or more transform-actions. ProcessName='{0}'", baseProcess.Name));
                            // The base and main runs share this context, so DryRun is forced on
                            // for the base run and the caller's value is restored before the main
                            // process runs.
                            bool originalDryRunValue = context.DryRun;
                            context.DryRun = true;
                            baseProcessResult = await _processRunner.Run(baseProcess).ConfigureAwait(false);
                            context.DryRun = originalDryRunValue;

                            // Only persist transform exceptions in base-process
                            if (baseProcessResult.Result != ProcessExecutionResult.ResultState.Success)
                            {
                                this.PersistResult(baseProcessResult, context, resolvedProcess, mainProcess); 
                                resultPersisted = true;
                            }
                        }
                        else
                        {
                            log.Debug("Not executing the base process because it does not contain any transform-actions.");
                        }

                        // The main process runs when the base was skipped (null result) or
                        // succeeded. A failed base was already passed to PersistResult above,
                        // which either recorded it or threw, and processResult stays null.
                        if (baseProcessResult == null || baseProcessResult.Result == ProcessExecutionResult.ResultState.Success)
                        {
                            log.Debug(string.Format("Executing the main process. ProcessName='{0}'", mainProcess.Name));
                            ValidateResult validateResult = mainProcess.Validate();
                            if (!validateResult.IsValid) throw new ApplicationException(validateResult.InvalidMessage);

                            processResult = await _processRunner.Run(mainProcess).ConfigureAwait(false);
                            this.PersistResult(processResult, context, resolvedProcess, mainProcess);
                            resultPersisted = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                log.Error(exc.Message, exc);
                // With persistence on and no record yet, the failure is stored as an aborted
                // process and swallowed, so the task completes with whatever processResult holds.
                // Otherwise it is rethrown and faults the task.
                if (context.PersistExecutionResult && !resultPersisted)
                {
                    // A minimal failed result built from the context carries the exception into
                    // the aborted record.
                    var result = new ProcessExecutionResult(context)
                    {
                        Exception = exc,
                        Result = ProcessExecutionResult.ResultState.Failed
                    };
                    _processResultPersistor.PersistAbortedProcess(context, result, resolvedProcess.ProcessID);
                }
                else
                {
                    throw;
                }
            }
            return processResult;
        }

        /// <summary>
        /// Replays a stored aborted process. The record must exist exactly once, or Single throws,
        /// and it supplies the instance, process ID, resume information and endpoint.
        /// ResumeInformation is always set, so Validate accepts the Resume mode. A null instance
        /// from the repository makes the ProcessRequest constructor throw ArgumentNullException.
        /// </summary>
        public void RunAbortedProcess(Guid abortedProcessID, ProcessModes mode, IScopedServiceLocator serviceLocator)
        {
            using (var dbContext = _dbFactory.CreateDbContext())
            {
                AbortedProcess abortedProcess = dbContext.AbortedProcesses.Single(x => x.Id == abortedProcessID);

                InstanceRepository instanceRepository = _instanceRepository;
                eDocument.Model.Instance instance = instanceRepository.GetByInstanceId(abortedProcess.InstanceId);
                // With no flow rule, a non-empty stored process ID sends Process down its
                // single-process branch.
                ProcessRequest request = new ProcessRequest(instance, null, mode);
                request.ProcessID = abortedProcess.ProcessId;
                request.ResumeInformation = abortedProcess;
                // The stored endpoint replaces the request's endpoint only when it is not blank.
                if (!string.IsNullOrWhiteSpace(abortedProcess.EndpointName))
                    request.EndpointName = abortedProcess.EndpointName;

                using (IScopedServiceLocator scope = serviceLocator.BeginLifetimeScope())
                {
                    // The request runs through a handler taken from the new scope rather than
                    // through this instance.
                    ProcessHandler handler = scope.Resolve<ProcessHandler>();
                    // The returned task is waited on, so the lifetime scope and the db context
                    // stay alive until the processes have finished.
                    handler.Process(request).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// Reruns a stored executed process in Transform mode. Unlike RunAbortedProcess, a missing
        /// record or instance is reported as an ArgumentException that names the record ID.
        /// </summary>
        public void RunExecutedProcess(Guid executedProcessID, IScopedServiceLocator serviceLocator)
        {
            if (executedProcessID == Guid.Empty) throw new ArgumentException("executedProcessID cannot be Guid.Empty.", "executedProcessID");

            using (var dbContext = _dbFactory.CreateDbContext())
            {
                ExecutedProcess executedProcess = dbContext.ExecutedProcess.SingleOrDefault(x => x.Id == executedProcessID);
                if (executedProcess == null) throw new ArgumentException(String.Format("No executedProcess with ID: {0}", executedProcessID));

                eDocument.Model.Instance instance = _instanceRepository.GetByInstanceId(executedProcess.InstanceId);
                if (instance == null)
                    throw new ArgumentException(String.Format("The instance that was referenced in the executedProcess does not exist. executedProcessID={0}", executedProcessID));

                using (IScopedServiceLocator scope = serviceLocator.BeginLifetimeScope())
                {
                    ProcessHandler handler = scope.Resolve<ProcessHandler>();

                    var request = new ProcessRequest(instance, null, ProcessModes.Transform);
                    request.ProcessID = executedProcess.ProcessId;
                    if (!string.IsNullOrWhiteSpace(executedProcess.EndpointName))
                        request.EndpointName = executedProcess.EndpointName;
                    // This task is waited on as well; the scope is disposed only after the
                    // processes have finished.
                    handler.Process(request).GetAwaiter().GetResult();
                }
            }
        }
    }
}
