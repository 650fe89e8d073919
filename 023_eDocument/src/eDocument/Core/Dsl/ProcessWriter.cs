/*
 * Turns a sequence of process, action, item and property writes into a Process by forwarding them
 * to a ProcessBuilder. A ProcessFactory resolves names to action and item objects, and the last
 * action written is the target for the item and property writes that follow it.
 */
using System;
using eDocument.Core.Actions;
using eDocument.Core.Fluent;

namespace eDocument.Core.Dsl
{
    public class ProcessWriter : IProcessWriter
    {
        private readonly ProcessBuilder _builder;
        private readonly ProcessFactory _factory;

        /// <summary>
        /// Null until the first WriteAction call; WriteItem and WriteProperty throw while it is
        /// null.
        /// </summary>
        private IAction _currentAction;

        /// <summary>
        /// Starts with an empty process name, which WriteProcess can replace later.
        /// </summary>
        public ProcessWriter() : this(new ProcessFactory(), new ProcessBuilder(string.Empty))
        {
        }

        public ProcessWriter(ProcessFactory factory, ProcessBuilder builder)
        {
            if (factory == null) { throw new ArgumentNullException("factory"); }
            if (builder == null) { throw new ArgumentNullException("builder"); }
            _factory = factory;
            _builder = builder;
        }

        public Process Process
        {
            get
            {
                return _builder;
            }
        }

        public void WriteProcess(string name)
        {
            _builder.Context.Name = name;
        }

        public void WriteAction(string name)
        {
            if (name == null) { throw new ArgumentNullException("name"); }
            // Replaces the current action, so later items and properties attach to this action,
            // not to earlier ones.
            _currentAction = _factory.GetAction(name);
            _builder.Action(_currentAction);
        }

        public void WriteItem(string name)
        {
            if (name == null) { throw new ArgumentNullException("name"); }
            if (_currentAction == null) { throw new InvalidOperationException("Not inside an action. Invoke WriteAction() before invoking WriteItem()."); }
            var item = _factory.GetItem(name);
            _builder.RegisterItem(_currentAction, item);
        }

        public void WriteProperty(string name, string value)
        {
            if (name == null) { throw new ArgumentNullException("name"); }
            if (value == null) { throw new ArgumentNullException("value"); }
            if (_currentAction == null) { throw new InvalidOperationException("Not inside an action. Invoke WriteAction() before invoking WriteProperty()."); }
            // Maps the written name through the factory's alias lookup for the action's runtime
            // type, then sets that property by reflection to the raw string, so the property must
            // accept a string.
            var p = _currentAction.GetType().GetProperty(_factory.GetPropertyAlias(_currentAction.GetType(), name));
            p.SetValue(_currentAction, value);
        }
    }

}
