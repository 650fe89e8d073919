/*
 * Marks an action class, at most once and inherited by subclasses, with its metadata: caption,
 * description, type id and the response item types it handles. It also holds flags for whether the
 * action is a send action, is hidden, runs for a given process mode or is transferred to a remote
 * server. Action<T>.Execute reads ResponseItemTypesAreOptional from it to decide whether a run
 * with no items fails.
 */
using System;

namespace eDocument.Core.Actions
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ActionAttribute : Attribute
    {
        private string _caption;
        private string _description;
        private bool _isSendAction;
        private string _actionTypeId;
        private ProcessModes _runForProcessMode;
        private readonly Type[] _responseItemTypes;
        private bool _transferToRemoteServer;

        public bool TransferToRemoteServer { get => _transferToRemoteServer; set => _transferToRemoteServer = value; }

        public Type[] ResponseItemTypes => _responseItemTypes;

        public ProcessModes RunForProcessMode { get => _runForProcessMode; set => _runForProcessMode = value; }

        /// <summary>
        /// If <seealso cref="ResponseItemTypesAreOptional"/> is disabled, these response items must exist in the queue.
        /// </summary>
        public bool ResponseItemTypesAreOptional { get; set; }

        public bool IsHidden { get; set; }

        public string Caption { get => _caption; set => _caption = value; }

        public string Description { get => _description; set => _description = value; }

        public bool IsSendAction { get => _isSendAction; set => _isSendAction = value; }

        public string ActionTypeID { get => _actionTypeId; set => _actionTypeId = value; }

        /// <summary>
        /// Makes every action a send action run for ProcessModes.NewAndRestart by default.
        /// ResponseItemTypes stays null when this constructor is used.
        /// </summary>
        public ActionAttribute()
        {
            IsSendAction = true;
            RunForProcessMode = ProcessModes.NewAndRestart;
        }

        /// <summary>
        /// Chains to the parameterless constructor so those defaults still apply, then stores the
        /// array as given.
        /// </summary>
        public ActionAttribute(params Type[] responseItemTypes) : this()
        {
            _responseItemTypes = responseItemTypes;
        }
    }
}
