/*
 * Runs one executable as a node in a prefill execution graph. The constructor registers the
 * executable and its output fields with the planner as transient, then asks the planner for the
 * follow-up threads of each output, which become NextThreads. Execute marks the thread as run
 * under a lock on the runner, waits for every parent's AwaitableTask, validates the inputs, and
 * runs the executable only if all of them are valid. It then starts its own AwaitableTask and
 * hands NextThreads to the runner. A failed result or an exception clears the outputs and is
 * recorded on the runner.
 */
using Common.Logging;
using eDocument.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace eDocument.Core.PrefillExecution
{
    using eDocument.Controls;
    using eDocument.Controls.FieldRelations;
    using System.Diagnostics;

    [DebuggerDisplay("Thread = {Caption}")]
    public sealed class ExecutionThread
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ExecutionThread).FullName);
        private readonly ExecutionPlanner _planner;
        /// <summary>
        /// Set once under the runner lock in EnsureNotExecuted; a second Execute call on the same
        /// instance throws.
        /// </summary>
        private bool _isExecuted;
        /// <summary>
        /// Stays null when containerId is null or whitespace; otherwise it identifies the row
        /// container that reads, writes and validation are scoped to.
        /// </summary>
        private FieldIdentificator _container;

        internal string Caption
        {
            // Casts Executable to Field, so an executable that is not a Field throws
            // InvalidCastException here, including inside log messages.
            get { return ((Field)Executable).Caption; }
        }

        /// <summary>
        /// Threads whose AwaitableTask must finish before this one runs; IsUpstreamInput also walks
        /// them recursively.
        /// </summary>
        internal IList<ExecutionThread> ParentThreads { get; }

        /// <summary>
        /// The order in which this thread started executing within the runner.
        /// </summary>
        internal int? ExecutionOrder { get; private set; }

        public IExecutable Executable { get; set; }
        public Task AwaitableTask { get; set; }
        public List<ExecutionThread> NextThreads { get; set; }


        internal ExecutionThread(IExecutable executable, ExecutionPlanner planner, string containerId)
        {
            _planner = planner ?? throw new ArgumentNullException(nameof(planner));
            Executable = executable ?? throw new ArgumentNullException(nameof(executable));
            NextThreads = new List<ExecutionThread>();
            if (!string.IsNullOrWhiteSpace(containerId))
                _container =  new FieldIdentificator(containerId);

            // The task is created but not started, so anything awaiting it blocks until
            // NotifyDownstreamThreadsOfExecutableCompletion starts it after this executable has
            // run or been skipped.
            AwaitableTask = new Task(() => {
                Console.WriteLine($"{Caption} DONE executing executable");
            });
            ParentThreads = new List<ExecutionThread>();

            planner.AddTransient(Executable as Field);
            var outputField = executable.Output;
            if (outputField == null) return;
            IRowContainer execContainer = ((Field)executable).GetParentContainer();
            foreach (var field in outputField)
            {
                // An output that also appears in the executable's own input would feed itself, so
                // construction fails immediately.
                if (executable.Input != null && executable.Input.Contains(field))
                    throw new Exception("Executable has circular input/output: " + field.Caption + " --> " + Caption +
                                        " --> " + field.Caption);
                planner.AddTransient(field);
                // Container narrowing: if the executable sits in a container and the output is in
                // that same container, the row id is kept for downstream plans. If the output is
                // in another container or none, or the executable has no container, null is passed
                // so the result applies to all rows.
                string container = containerId;
                if (execContainer != null)
                {
                    IRowContainer fieldContainer = field.GetParentContainer();
                    // if there is no container for field, or is it not whitin the same container as the executable: when output is calced, use result for all the other rows
                    if (fieldContainer == null || fieldContainer != execContainer) container = null;
                } else
                    container = null;

                NextThreads.AddRange(planner.CreatePlanInternal(field, container, this));

                // For a FieldRelation output, executables depending on its key field are planned
                // as well, with the same container.
                if (field is FieldRelation fr && fr.KeyField != null && fr.KeyField.Field != null)
                {
                    NextThreads.AddRange(planner.CreatePlanInternal(fr.KeyField.Field, container, this));
                }
            }
        }

        public async Task Execute(ExecutionRunner runner)
        {
            if (runner == null) throw new ArgumentNullException(nameof(runner));

            Log.Debug($"{Caption}.Execute() start.");
            // Runs before any waiting, so a duplicate Execute fails fast instead of waiting on
            // parents a second time.
            EnsureNotExecuted(runner);

            await WaitForUpstreamExecution().ConfigureAwait(false);

            Log.Debug($"{Caption} START executing executable.");
            // Invalid inputs only skip the executable. The task is still released and downstream
            // threads still run, so nothing waiting on this thread is left blocked.
            if (IsAllInputValid(runner))
                await RunExecutable(runner).ConfigureAwait(false);
            // Releasing AwaitableTask must come before running downstream threads, because threads
            // that list this one as a parent await it before doing any work.
            await NotifyDownstreamThreadsOfExecutableCompletion().ConfigureAwait(false);
            await RunDownstreamThreads(runner).ConfigureAwait(false);
        }

        private async Task RunDownstreamThreads(ExecutionRunner runner)
        {
            if (NextThreads == null || !NextThreads.Any())
                return;

            var threads = runner.RunInternal(NextThreads).ConfigureAwait(false);
            await threads;
        }

        private async Task NotifyDownstreamThreadsOfExecutableCompletion()
        {
            AwaitableTask.Start();
            await AwaitableTask.ConfigureAwait(false);
        }

        private async Task RunExecutable(ExecutionRunner runner)
        {
            // Field relations keep the planned container, or use null when the relation has no
            // parent container. Other executables use the first real container resolved from the
            // model.
            IFieldIdentificator executableContainer = _container;
            var isFieldRelation = (Executable is FieldRelation);
            if (!isFieldRelation)
            {
                executableContainer = ((Field)Executable).GetRealContainer(runner.Model, _container)?.FirstOrDefault();
            }
            else
            {
                var hasParent = ((Field)Executable).GetParentContainer() != null;
                if (!hasParent)
                    executableContainer = null;
            }

            // A non-relation field that evaluates as not visible is skipped without recording a
            // failure or clearing its outputs.
            if (Executable is Field field && !isFieldRelation &&
                !field.EvaluateVisible(runner.Model, executableContainer, true))
            {
                Log.Debug($"Prefill '{Executable.GetType().Name}' not executed because EvaluateVisible == false/IsHidden==true.");
                return;
            }

            try
            {
                ExecutionResult result = await Executable.Execute(_planner.Context, runner.Model, executableContainer).ConfigureAwait(false);
                // An unsuccessful result clears the outputs before the failure is recorded, so
                // stale values are not left behind for downstream threads.
                if (!result.IsSuccess)
                {
                    ClearAllOutput(runner);
                    runner.AddFailedThread(new FailedExecutable { Executable = Executable, Result = result });
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Executable threw exception: {ex.Message}", ex);
                runner.AddFailedThread(new FailedExecutable { Exception = ex, Executable = Executable });
                ClearAllOutput(runner);
            }
        }

        private void EnsureNotExecuted(ExecutionRunner runner)
        {
            lock (runner)
            {
                // The shared counter is incremented under the same lock, so concurrent threads get
                // distinct orders, for example 1, 2, 3. A duplicate call still consumes a number
                // before it throws.
                ExecutionOrder = ++runner.ThreadsExecutedCount;
                if (_isExecuted)
                    throw new Exception("Already executed.");
                _isExecuted = true;
            }
        }

        private bool IsAllInputValid(ExecutionRunner runner)
        {
            if (Executable.Input == null)
                return true;

            var areValidInputs = true;
            foreach (var input in Executable.Input)
            {
                if (input == null)
                    continue;

                var container = input.GetRealContainer(runner.Model, _container)?.FirstOrDefault();
                // Inputs that do not support validation count as valid and get no error meta.
                if (!(input is IValidationable validationSupport)) continue;

                var request = new ValidateRequest(DOM.ValidationMode.Elmer, runner.Model, _planner.Form, container);
                request.Culture = _planner.Context.UiCulture;
                var validationResult = validationSupport.Validate(request);
                // The loop does not stop at the first invalid input, so every validatable input
                // gets its error meta written on this pass.
                if (!validationResult.IsValid)
                    areValidInputs = false;

                input.SetMeta("error", validationResult.ErrorMessage, runner.Model, _container);
            }

            return areValidInputs;
        }

        private void ClearAllOutput(ExecutionRunner runner)
        {
            if (Executable.Output == null)
                return;

            foreach (var outputField in Executable.Output)
            {
                // Outputs that are not attached to a parent are skipped.
                if (outputField.Parent == null)
                {
                    continue;
                }
                IFieldIdentificator realContainer = outputField.GetRealContainer(runner.Model, _container)?.FirstOrDefault();
                outputField.ClearValue(runner.Model, realContainer);
                // A relation's key field is cleared too, mirroring how the constructor plans for
                // it.
                if (outputField is FieldRelation fieldRelation && fieldRelation.KeyField != null && fieldRelation.KeyField.Field != null)
                {
                    IFieldIdentificator cont = fieldRelation.KeyField.Field.GetRealContainer(runner.Model, _container)?.FirstOrDefault();
                    fieldRelation.KeyField.Field.ClearValue(runner.Model, cont);
                }
            }
        }

        /// <summary>
        /// Returns true when the field is an input of this executable or of any ancestor reached
        /// through ParentThreads. Example: with A as parent of B, and X as an input of A only,
        /// B.IsUpstreamInput(X) is true.
        /// </summary>
        internal bool IsUpstreamInput(Field output)
        {
            if (Executable.Input == null || !Executable.Input.Any())
                return false;

            if (Executable.Input.Contains(output))
            {
                return true;
            }

            if (!ParentThreads.Any()) return false;
            foreach (var parentThread in ParentThreads)
            {
                if (parentThread.IsUpstreamInput(output))
                    return true;
            }
            return false;
        }

        private async Task WaitForUpstreamExecution()
        {
            // A thread with no parents starts its executable immediately.
            if (!ParentThreads.Any())
                return;

            var threadTasks = ParentThreads.Select(parentThread => parentThread.AwaitableTask);
            Log.Debug($"{Caption} waiting for parent threads");
            await Task.WhenAll(threadTasks).ConfigureAwait(false);
            Log.Debug($"{Caption} DONE Waiting for parent threads");
        }
    }

}
