/*
 * Holds one process definition as an ordered chain of action decorators, built from a process row
 * and a shared context, then checks and exports it. Actions enter through AddAction at the end or
 * Insert at the front, and each path updates Sequence numbers and the NextAction link. Both paths
 * also record whether a send or a non-send action has been seen. Validate reads those flags and
 * the last action, so it belongs after the chain is complete. JsonSerialize walks the same list to
 * describe each action as JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using eDocument.Core.Actions;
using eDocument.Integration.Mail;
using eDocument.Model;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Processing
{
    public sealed class RunningProcess : IRunningProcess
    {
        private readonly ProcessContext _context;
        private readonly List<IActionDecorator> _actions;
        private bool _containsSendAction = false;
        private bool _containsTransformAction = false;
        private readonly eDocument.Model.Process processRow;

        /// <summary>
        /// True only when the list is non-null and non-empty, its last entry is not null, and that
        /// entry is a send action; transform then send gives true, send then transform gives false.
        /// </summary>
        public bool LastActionIsSendable
        {
            get
            {
                return !(_actions == null || _actions.Count == 0 || _actions[_actions.Count - 1] == null || !_actions[_actions.Count - 1].ActionAttribute.IsSendAction);
            }
        }
        public Guid ProcessOwnerConsumerID
        {
            get { return processRow.CustomerId; }
        }

        public Boolean ContainsSendAction
        {
            get { return _containsSendAction; }
        }

        public Boolean ContainsTransformAction
        {
            get { return _containsTransformAction; }
        }

        public ProcessContext Context
        {
            get { return _context; }
        }

        public List<IActionDecorator> Actions { get { return _actions; } }

        public string Name
        {
            get { return processRow.Name; }
        }

        public string FullName
        {
            // Produces the owner GUID and the process name in brackets, as "[<customer
            // guid>].[<name>]".
            get { return "[" + ProcessOwnerConsumerID.ToString() + "].[" + Name + "]"; }
        }

        public Guid ProcessId { get {      return processRow.Id  ;    } }

        public RunningProcess(ProcessContext context, eDocument.Model.Process processRow)
        {
            // Name, FullName, ProcessId and the owner ID all read from this row, so it is
            // required; the context is not checked.
            if (processRow == null) throw new ArgumentNullException("processRow");
            _context = context;
            this.processRow = processRow;
            _actions = new List<IActionDecorator>();
        }

        public void Insert(ActionDecorator action)
        {
            // These flags only ever go from false to true, so a process can have both set.
            if (action.ActionAttribute.IsSendAction)
                _containsSendAction = true;
            else _containsTransformAction = true;
            this.Actions.Insert(0, action);

            // Prepending shifts every existing action, so all Sequence values are rewritten from
            // 0; with two actions present, the inserted one becomes 0 and the others 1 and 2.
            int act = 0;
            foreach (IActionDecorator action1 in this.Actions)
            {
                action1.Sequence = act++;
            }
            // Only the new head is linked to the old head; links among the later actions stay as
            // they were.
            if (this.Actions.Count > 1) this.Actions[0].NextAction = this.Actions[1];
        }

        public void AddAction(IActionDecorator action)
        {
            if (action.ActionAttribute.IsSendAction) _containsSendAction = true;
            else _containsTransformAction = true;
            // The count before adding is the new action's zero-based position, and the previous
            // tail is pointed at it so the chain stays linked.
            action.Sequence = this.Actions.Count;
            if (this.Actions.Count > 0) this.Actions[this.Actions.Count - 1].NextAction = action;
            this.Actions.Add(action);
        }

        public ValidateResult Validate()
        {
            // The first failing check is returned, so an empty list reports no actions before the
            // send checks run.
            if (_actions == null ||  _actions != null && _actions.Count == 0)
                return new ValidateResult(false, "No actions registered for process " + Name + ". Correct this by adding at least one action to the process");
            if (ContainsSendAction == false)
                return new ValidateResult(false, "No sendable actions registered for process. Process =  " + Name + ". Correct this by adding at least one sendable action to the process.");

            if (LastActionIsSendable == false)
                return new ValidateResult(false, "A non-sendable action was registered after the sendable action. Process =  " + Name + ". Correct this by re-ordering the actions so that the sendable action occur after the non-sendable action.");

            return new ValidateResult(true, null);

        }

        public JObject JsonSerialize()
        {
            JObject value = new JObject(new JProperty("name", Name));
            JArray actionValues = new JArray();
            value.Add(new JProperty("actions", actionValues));

            if (Actions != null && Actions.Count != 0)
            {
                foreach (IActionDecorator action in Actions)
                {
                    // Actions that are not IVapourAction are left out, so the JSON array can be
                    // shorter than the action list.
                    IVapourAction vAction = action.Action as IVapourAction;
                    if (vAction == null)
                    {
                        continue;
                    }

                    JObject actionValue = new JObject();
                    actionValues.Add(actionValue);
                    // Exact type comparison, so a subclass of either action gets its
                    // assembly-qualified type name instead.
                    var fileSystemSendAction = vAction.GetType() == typeof(FileSystemSendAction);

                    var xslTransformAction = vAction.GetType() == typeof(XslTransformAction);
                    
                    if (fileSystemSendAction)
                        actionValue.Add(new JProperty("type", "vapour-fs"));
                    else if (xslTransformAction)
                        actionValue.Add(new JProperty("type", "vapour-xsl"));
                    else
                        actionValue.Add(new JProperty("type", vAction.GetType().AssemblyQualifiedName));

                    actionValue.Add(new JProperty("name", action.Name));
                    actionValue.Add(new JProperty("id", action.ActionID));
                    if (vAction.GetType() == typeof(MailSendAction))
                    {
                        var mailSendAction = (MailSendAction)vAction;
                        // The mail receipt is loaded into the action's properties before they are
                        // serialized below; a failed load aborts the whole serialization with an
                        // exception.
                        if (mailSendAction.IsMailReceiptSetup == true)
                        {
                            var result = mailSendAction.LoadMailReceiptIntoProperties(Context);
                            if (!result.IsSuccess)
                                throw new Exception("Failed to invoke MailSendAction.InitAsync(): " + result.Message);
                         }
                    }
                    actionValue.Add(new JProperty("props", vAction.JsonSerialize()));
                    var resultTypes = new JArray();
                    actionValue.Add(new JProperty("items", resultTypes));
                    if (action.ResponseItemTypes != null)
                    {
                        foreach (eDocument.Model.ResponseItemType resultType in action.ResponseItemTypes)
                        {
                            //Hack to ignore some specific item types
                            string skipAttachmentfor = System.Configuration.ConfigurationManager.AppSettings["eDocument.Api.SkipAttachmentForRefnr"];
                            // The setting is read again for each item; an item is dropped only
                            // when the setting is non-blank, equals the context's reference
                            // number, and the item is named AttachmentResponseItems.
                            if (!String.IsNullOrWhiteSpace(skipAttachmentfor) && Context.CoreModel.ReferenceNumber == skipAttachmentfor && resultType.Name == "AttachmentResponseItems")
                            {
                                continue;
                            }
                            var resultTypeValue = new JObject(new JProperty("type", resultType.Name));
                            resultTypes.Add(resultTypeValue);
                        }
                    }

                }
            }

            return value;
        }
    }
}
