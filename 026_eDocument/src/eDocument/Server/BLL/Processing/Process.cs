/*
 * Represents one configured process: a database process row that supplies its name, owner consumer
 * and ID, plus an ordered chain of action decorators. AddAction appends and Insert prepends. Both
 * keep each action's Sequence equal to its list position, link the neighbouring action through
 * NextAction, and raise the send or transform flag. Validate checks the shape of the chain, and
 * JsonSerialize writes the name and each vapour action, with its properties and response item
 * types, to a JObject.
 */
using System;
using System.Collections.Generic;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model;
using eDocument.Core.Actions;
using eDocument.Integration.Mail;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.Processing
{
    internal sealed class Process : IRunningProcess
    {
        private readonly eDocumentDataSet.ProcessRow processRow;
        private readonly ProcessContext _context;
        private readonly List<IActionDecorator> _actions;


        /// <summary>
        /// True only when the list is non-empty, its last entry is not null and that entry's
        /// attribute marks it as a send action.
        /// </summary>
        public bool LastActionIsSendable
        {
            get
            {
                return _actions != null &&
                    _actions.Count != 0 &&
                    _actions[_actions.Count - 1] != null &&
                    _actions[_actions.Count - 1].ActionAttribute.IsSendAction;
            }
        }

        public Guid ProcessOwnerConsumerID { get { return processRow.ConsumerID; } }

        /// <summary>
        /// Set by Insert or AddAction when a send action is added; no member of this class clears
        /// it.
        /// </summary>
        private bool _containsSendAction;
        public bool ContainsSendAction
        {
            get { return this._containsSendAction; }
        }

        private bool _containsTransformAction;
        public bool ContainsTransformAction
        {
            get { return this._containsTransformAction; }
        }

        public ProcessContext Context
        {
            get { return _context; }
        }

        public List<IActionDecorator> Actions
        {
            get { return _actions; }
        }

        public string Name { get { return processRow.Name; } }

        /// <summary>
        /// For example, owner consumer GUID g and name "Orders" give "[g].[Orders]".
        /// </summary>
        public string FullName
        {
            get { return "[" + ProcessOwnerConsumerID + "].[" + Name + "]"; }
        }

        public Guid ProcessId
        {
            get { return processRow.ProcessID; }
            set { processRow.ProcessID = value; }
        }

        public Process(ProcessContext context, eDocumentDataSet.ProcessRow processRow)
        {
            if (processRow == null) throw new ArgumentNullException("processRow");

            _context = context;
            this.processRow = processRow;
            _actions = new List<IActionDecorator>();
        }

        public void Insert(ActionDecorator action)
        {
            if (action.ActionAttribute.IsSendAction)
                this._containsSendAction = true;
            else
                this._containsTransformAction = true;

            // Prepending shifts every action, so all sequences are renumbered from 0; only the new
            // first action needs a NextAction link, which points to the former first action.
            this.Actions.Insert(0, action);
            // recalculate sequence
            int count = 0;
            foreach (IActionDecorator a in this.Actions)
            {
                a.Sequence = count++;
            }

            if (this.Actions.Count > 1)
            {
                this.Actions[0].NextAction = this.Actions[1];
            }
        }

        public void AddAction(IActionDecorator action)
        {
            if (action.ActionAttribute.IsSendAction)
                this._containsSendAction = true;
            else
                this._containsTransformAction = true;

            // Appending needs no renumbering: with two actions present, the new one gets Sequence
            // 2 and the former last action points to it.
            action.Sequence = this.Actions.Count;
            if (this.Actions.Count > 0)
            {
                this.Actions[this.Actions.Count - 1].NextAction = action;
            }
            this.Actions.Add(action);
        }

        /// <summary>
        /// Checks run in order and the first failure is returned: no actions, then no send action,
        /// then a last action that is not a send action. A valid result carries no message.
        /// </summary>
        public Model.ValidateResult Validate()
        {
            if (_actions == null || (_actions != null && _actions.Count == 0))
            {
                return new Model.ValidateResult(false, "No actions registered for process " + Name + ". Correct this by adding at least one action to the process");
            }

            if (!this.ContainsSendAction)
            {
                return new Model.ValidateResult(false, "No sendable actions registered for process. Process =  " + Name + ". Correct this by adding at least one sendable action to the process.");
            }

            if (!this.LastActionIsSendable)
            {
                return new Model.ValidateResult(false, "A non-sendable action was registered after the sendable action. Process =  " + Name + ". Correct this by re-ordering the actions so that the sendable action occur after the non-sendable action.");
            }

            return new Model.ValidateResult(true, null);
        }

        public JObject JsonSerialize()
        {
            // Resulting shape: {"name": ..., "actions": [{"type": "vapour-fs", "name": ..., "id":
            // ..., "props": {...}, "items": [{"type": ...}]}]}. actions is an empty array when the
            // process has none.
            JObject process = new JObject(
                new JProperty("name", Name)
            );

            var actionsArray = new JArray();
            process.Add(new JProperty("actions", actionsArray));

            /* Example: [{
                type: function-name
                props: {
                  fileExtension: pdf
                }               
               }]
            */

            if (this.Actions != null && this.Actions.Count > 0)
            {
                foreach (var actionDecorator in this.Actions)
                {
                    // Only actions that implement IVapourAction are written; all others are left
                    // out of the JSON.
                    var vapourAction = actionDecorator.Action as IVapourAction;

                    if (vapourAction == null) continue;

                    var actionObject = new JObject();
                    actionsArray.Add(actionObject);

                    // Types are compared exactly, so a subclass of FileSystemSendAction or
                    // XslTransformAction is written with its assembly-qualified name instead of
                    // the vapour-fs or vapour-xsl tag.
                    var isXslTransform = vapourAction.GetType() == typeof(XslTransformAction);
                    
                    if (vapourAction.GetType() == typeof(FileSystemSendAction))
                        actionObject.Add(new JProperty("type", "vapour-fs"));
                    else if (isXslTransform)
                        actionObject.Add(new JProperty("type", "vapour-xsl"));
                    else
                        actionObject.Add(new JProperty("type", vapourAction.GetType().AssemblyQualifiedName));

                    actionObject.Add(new JProperty("name", actionDecorator.Name));
                    actionObject.Add(new JProperty("id", actionDecorator.ActionID));

                    // For a mail action with a receipt set up, the receipt is loaded into the
                    // action's properties before props is serialized below. A failed load aborts
                    // the whole serialization with an exception.
                    if (vapourAction.GetType() == typeof(MailSendAction) )
                    {
                        var mailSendAction = (MailSendAction)vapourAction;
                        if (mailSendAction.IsMailReceiptSetup)
                        {
                            var result = mailSendAction.LoadMailReceiptIntoProperties(this.Context);
                            if (!result.IsSuccess)
                                throw new Exception("Failed to invoke MailSendAction.InitAsync(): " + result.Message);
                        }
                    }
                    
                    actionObject.Add(new JProperty("props", vapourAction.JsonSerialize()));

                    var itemsArray = new JArray();
                    actionObject.Add(new JProperty("items", itemsArray));

                    // Each response item type adds an items entry with its Name. The exception is
                    // AttachmentResponseItems, which is left out when the
                    // eDocument.Api.SkipAttachmentForRefnr app setting is set and equals the
                    // instance's reference number.
                    if (actionDecorator.ResponseItemTypes != null)
                    {
                        foreach (var responseItemType in actionDecorator.ResponseItemTypes)
                        {
                            
                            var skipAttSkippForRefnr = System.Configuration.ConfigurationManager.AppSettings["eDocument.Api.SkipAttachmentForRefnr"];
                            if ((!string.IsNullOrWhiteSpace(skipAttSkippForRefnr))
                                    &&
                                Context.CoreModel.ReferenceNumber == skipAttSkippForRefnr
                                &&
                                responseItemType.Name == "AttachmentResponseItems")
                            {
                                // These lines skippes the attachment handling for a reference number that should be ignored
                            }
                            else
                            {
                                var itemsObject = new JObject(
                                        new JProperty("type", responseItemType.Name)
                                );
                                itemsArray.Add(itemsObject);
                            }
                        }
                    }
                }
            }

            return process;
        }
    }
}
