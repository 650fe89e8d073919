using Common.Logging;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;
using eDocument.DOM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eDocument.Core.PrefillExecution
{
    /// <summary>
    /// Builds execution threads from executables; one thread per executable is shared across the
    /// whole plan.
    /// </summary>
    internal sealed class ExecutionPlanner
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ExecutionPlanner).FullName);

        private readonly ICollection<Field> _transient;
        /// <summary>
        /// One thread per executable: an executable reached from several triggers reuses its thread
        /// and only gets more parents.
        /// </summary>
        private readonly Dictionary<IExecutable, ExecutionThread> _threadTasks = new Dictionary<IExecutable, ExecutionThread>();
        /// <summary>
        /// Captions or ids on the current planning path, used to print the cycle when one is
        /// detected.
        /// </summary>
        private readonly Stack<string> _stack = new Stack<string>();

        /// <summary>
        /// The original priroRo (form) instance for which to create an execution plan.
        /// </summary>
        public priroRo Form { get; }

        /// <summary>
        /// The execution context for the plan.
        /// </summary>
        public IExecutionContext Context { get; }

        /// <summary>
        /// Construct the planner for a form using an optional Context.
        /// </summary>
        public ExecutionPlanner(priroRo form, IExecutionContext context = null)
        {
            this.Form = form;
            this._transient = new List<Field>();
            this.Context = context ?? new ExecutionContext();
        }

        /// <summary>
        /// Returns fields in order by which they should be executed in.
        /// </summary>
        public IList<ExecutionThread> CreatePlan(Core.Model.ICoreModel model)
        {

            return CreatePlanInternal(model);
        }

        /// <summary>
        /// Returns a new <see cref="ExecutionThread"/> for making a new plan.
        /// </summary>
        public IList<ExecutionThread> CreatePlan(Field triggerField, string containerId = null)
        {
            return CreatePlanInternal(triggerField, containerId, null);
        }

        public IList<ExecutionThread> CreatePlan(Field triggerField, Core.Model.FieldIdentificator containerId)
        {
            return CreatePlanInternal(triggerField, containerId?.Id, null);
        }

        private IList<ExecutionThread> CreatePlanInternal(Core.Model.ICoreModel model)
        {
            // The whole form is planned, but executables already run for this model are left out;
            // a form with no executables yields an empty plan.
            var unexecuted = Form.GetFieldsOfInterface(typeof(IExecutable))?
                .Cast<IExecutable>()
                .Where(e => !e.IsExecuted(model, null));

            return CreatePlanInternal(unexecuted, null, null);
        }

        /// <summary>
        /// Returns a new <see cref="ExecutionThread"/> for making a new plan.
        /// </summary>
        /// <param name="parentThread">
        /// The direct predecessor of the <see cref="IExecutable"/>
        /// that's output was responsible for triggering this new thread.
        /// </param>
        internal List<ExecutionThread> CreatePlanInternal(Field triggerField, string containerId, ExecutionThread parentThread)
        {
            // This push has no matching pop here, so the trigger stays at the bottom of the path
            // shown in cycle errors.
            StackPush(triggerField);
            var executables = triggerField.GetExecutablesThisFieldIsInputIn();

            return CreatePlanInternal(executables, containerId, parentThread);
        }

        /// <summary>
        /// Returns a new <see cref="ExecutionThread"/> for making a new plan.
        /// </summary>
        /// <param name="parentThread">
        /// The direct predecessor of the <see cref="IExecutable"/>
        /// that's output was responsible for triggering this new thread.
        /// </param>
        internal List<ExecutionThread> CreatePlanInternal(IEnumerable<IExecutable> executables, string containerId, ExecutionThread parentThread)
        {
            var plan = new List<ExecutionThread>();

            if (executables == null)
                return plan;

            var list = executables.ToList();

            if (!list.Any())
                return plan;

            foreach (IExecutable prefill in list)
            {
                // The checks run in order licence, security level, disabled and output; the first
                // that fails skips the executable with no thread and no failure recorded.
                if (Context.HasLicense != null
                    && Context.HasLicense(prefill) == false)
                {
                    Log.Debug($"Prefill '{prefill.GetType().Name}' not executed because customer does not have necessary module.");
                    continue;
                }

                // With a required level set, an unknown user level counts as too low; e.g.
                // required 4 with user level 3 or null is skipped.
                if (prefill.RequiredSecurityLevel != null &&
                    (Context.SecurityLevel == null ||
                    Context.SecurityLevel < prefill.RequiredSecurityLevel))
                {
                    Log.Debug($"Prefill '{prefill.GetType().Name}' not executed because user does not have required securityLevel.");
                    continue;
                }

                if (prefill.IsExecutableDisabled)
                {
                    Log.Debug($"Prefill '{prefill.GetType().Name}' not executed because IsExecutableDisabled == true.");
                    continue;
                }

                // Filter out... stuff w/o output (like FieldValidator)
                if (prefill is FieldRelation f)
                {
                    if (f.KeyField == null)
                    {
                        continue;
                    }
                }
                else
                {
                    if (prefill.Output == null
                        || !prefill.Output.Any())
                    {
                        continue;
                    }
                }

                // Assumes every executable is a Field; any other type makes StackPush throw on a
                // null reference.
                StackPush(prefill as Field);

                if (!_threadTasks.TryGetValue(prefill, out ExecutionThread task))
                {
                    // The cycle check runs only the first time an executable is seen; later
                    // parents are attached without checking.
                    EnsureNotCircular(parentThread, prefill);

                    task = new ExecutionThread(prefill, this, containerId);
                    _threadTasks.Add(prefill, task);
                }

                // The parent link lets later cycle checks walk upstream from this thread.
                if (parentThread != null)
                    task.ParentThreads.Add(parentThread);

                plan.Add(task);

                // Pops the executable pushed above so the path holds only the current chain.
                _stack.Pop();
            }
            return plan;
        }

        private void EnsureNotCircular(ExecutionThread parentThread, IExecutable executable)
        {
            if (parentThread != null)
            {
                if (executable.Output == null)
                    return;

                // Fails when any output of the new executable is an input further upstream of the
                // parent, such as A feeding B and B feeding A.
                if (executable.Output.Any(output =>
                {
                    if (parentThread.IsUpstreamInput(output))
                    {
                        // Pushed before throwing so the message ends at the field that closes the
                        // cycle.
                        StackPush(output);
                        return true;
                    }
                    return false;
                }))
                {
                    throw new Exception("Executable has circular input/output: " + string.Join(" --> ", _stack.Reverse()));
                }
            }
        }

        private void StackPush(Field field)
        {
            // Captions read better in messages; a blank caption falls back to the field id.
            if (!string.IsNullOrWhiteSpace(field.Caption))
                _stack.Push(field.Caption);
            else
                _stack.Push(field.Id);
        }

        /// <summary>
        /// Return all transient fields that were lazy-loaded as Execution Output for fields that
        /// have not yet be executed.
        /// </summary>
        /// <returns>A collection of fields in no particular order.</returns>
        public ICollection<Field> GetTransientFields()
        {
            return this._transient;
        }
        /// <summary>
        /// If the ExecutionPlanner is added to a prefill executable's input, it knows the Form
        /// won't start out with a particular field that was optionally made prefill output. We
        /// attach the transient, virtual field with these methods.
        /// </summary>
        internal void AddTransient(Field field)
        {
            if (this._transient.Contains(field))
                return;
            this._transient.Add(field);
        }

    }
}
