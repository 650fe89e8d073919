using eDocument.Controls;
using eDocument.DOM;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Core.Model;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.PrefillExecution
{
    /// <summary>
    /// Asynchronously executes an execution plan.
    /// </summary>
    public sealed class ExecutionRunner
    {
        /// <summary>
        /// Provides data about how a run turned out.
        /// </summary>
        public sealed class RunResult
        {
            internal RunResult()
            {
                FailedExecutables = new List<FailedExecutable>();
                Threads = new List<ExecutionThread>();
            }

            /// <summary>
            /// Success means no failure recorded; the thread count says nothing about success.
            /// </summary>
            public bool IsSuccess
            {
                // Note: If something failed, then we don't know whether all the execution thread
                // was ran successfully. Thus checking for success by counting the failures will
                // not work.
                get { return FailedExecutables == null || !FailedExecutables.Any(); }
            }

            public List<FailedExecutable> FailedExecutables { get; internal set; }

            public IList<ExecutionThread> Threads { get; internal set; }
        }

        /// <summary>
        /// One task per thread per runner, so a thread that several parents reach runs only once.
        /// </summary>
        private readonly Dictionary<ExecutionThread, Task> _threadTasks = new Dictionary<ExecutionThread, Task>();
        private readonly List<FailedExecutable> _failedExecutables = new List<FailedExecutable>();
        private bool _isRan;

        internal int ThreadsExecutedCount { get; set; }

        /// <summary>
        /// The core model the execution is being performed upon.
        /// </summary>
        public ICoreModel Model { get; private set; }

        /// <summary>
        /// Construct the <see cref="ExecutionRunner"/> with a core model.
        /// </summary>
        /// <param name="model">Core model to perform execution on.</param>
        private ExecutionRunner(ICoreModel model)
        {
            this.Model = model;
        }

        internal async Task Run(IList<ExecutionThread> threads)
        {
            // A runner keeps state from its one run, so a second run is rejected instead of mixing
            // results.
            if (_isRan)
                throw new System.InvalidOperationException("Run() can only be invoked once.");

            _isRan = true;

            await RunInternal(threads).ConfigureAwait(false);
        }

        internal async Task RunInternal(IList<ExecutionThread> threads)
        {
            if (threads == null || !threads.Any())
                return;

            // Select is lazy; the tasks start when WhenAll enumerates them, and the lock keeps
            // concurrent callers from starting the same thread twice.
            var tasks = threads.Select(thread =>
            {
                lock (this)
                {
                    if (!_threadTasks.TryGetValue(thread, out var task))
                    {
                        task = thread.Execute(this);
                        _threadTasks[thread] = task;
                    }

                    return task;
                }
            });

            // WhenAll rethrows the first fault; per-thread failures are expected to be recorded
            // through AddFailedThread.
            await Task.WhenAll(tasks).ConfigureAwait(false);
        }

        /// <summary>
        /// Create an execution plan and run it for a form, with a core model.
        /// </summary>
        /// <param name="form">The form to create the plan for.</param>
        /// <param name="model">The core model to execute the plan upon.</param>
        /// <param name="context">The context in which the execution will run.</param>
        /// <returns>Data including the threads ran and their exceptions (if any).</returns>
        public static async Task<RunResult> Run(priroRo form, Core.Model.ICoreModel model,
            IExecutionContext context = null)
        {
            var planner = new ExecutionPlanner(form, context);
            planner.Context.ExecutionMode = ExecutionMode.PreFillSetup;
            var threads = planner.CreatePlan(model);

            var runner = new ExecutionRunner(model);
            await runner.Run(threads).ConfigureAwait(false);

            // The result shares the runner's failure list, so it holds every failure recorded
            // during the run.
            var result = new RunResult
            {
                FailedExecutables = runner._failedExecutables,
                Threads = threads
            };

            return result;
        }

        /// <summary>
        /// Create an execution plan and run it for a container (that started with a trigger field).
        /// </summary>
        /// <param name="form">The form the trigger is on.</param>
        /// <param name="model">The core model to execute the plan upon.</param>
        /// <param name="triggerField">The field that was execution planned around.</param>
        /// <param name="containerId">
        /// The container id of the instance to run execution for.
        /// Note: If null, it will run execution for container src/[0].
        /// </param>
        /// <param name="context">The context in which the execution will run.</param>
        /// <returns>Data including the threads ran and their exceptions (if any).</returns>
        public static async Task<RunResult> Run(priroRo form, Core.Model.ICoreModel model, Field triggerField, string containerId, IExecutionContext context = null)
        {
            var planner = new ExecutionPlanner(form, context);
            planner.Context.ExecutionMode = ExecutionMode.ValueChange;
            var threads = planner.CreatePlan(triggerField, containerId);

            var runner = new ExecutionRunner(model);
            await runner.Run(threads).ConfigureAwait(false);

            var result = new RunResult
            {
                FailedExecutables = runner._failedExecutables,
                Threads = threads
            };

            return result;
        }

        /// <summary>
        /// Create an execution plan and run it for a container (that started with a trigger field).
        /// </summary>
        /// <param name="form">The form the trigger is on.</param>
        /// <param name="model">The core model to execute the plan upon.</param>
        /// <param name="triggerField">The field that was execution planned around.</param>
        /// <param name="container">The row container instance to execute the plan for.</param>
        /// <returns>Data including the threads ran and their exceptions (if any).</returns>
        public static async Task<RunResult> Run(priroRo form, Core.Model.ICoreModel model, Field triggerField, FieldIdentificator container = null)
        {
            // A null container is passed on as a null id, which runs the first container instance.
            return await Run(form, model, triggerField, container?.Id, null).ConfigureAwait(false);
        }

        /// <summary>
        /// Create an execution plan and run it for a container (that started with a trigger field).
        /// </summary>
        /// <param name="form">The form the trigger is on.</param>
        /// <param name="model">The core model to execute the plan upon.</param>
        /// <param name="triggerField">The field that was execution planned around.</param>
        /// <param name="container">The row container instance to execute the plan for.</param>
        /// <returns>Data including the threads ran and their exceptions (if any).</returns>
        public static async Task<RunResult> Run(priroRo form, Core.Model.ICoreModel model, Field triggerField, IRowInstance container)
        {
            return await Run(form, model, triggerField, container?.Id, null).ConfigureAwait(false);
        }

        /// <summary>
        /// Add a <see cref="FailedExecutable" /> as a failure.
        /// </summary>
        /// <param name="failedExecutable">The FailedExecutable to log.</param>
        internal void AddFailedThread(FailedExecutable failedExecutable)
        {
            // Threads may fail concurrently, and List is not thread-safe, so additions are
            // serialised on the runner.
            lock (this)
            {
                _failedExecutables.Add(failedExecutable);
            }
        }
    }
}
