/*
 * Gathers the state that the actions of one processing run share: the instance, its core model,
 * template, subscription, document and a registry of which response item types each action
 * produces. Actions are entered with RegisterAction, and response items are stored by type id in
 * ResponseItems. A lookup goes from the action to its registered type ids, then to the stored
 * items, then casts them to the requested type. Only one CurrentAction can be set at a time. Text
 * replacement, action state, signing data and flow history are read from the database or
 * repositories when asked for, and the action state is cached after its first load.
 */
using System;
using System.Collections.Generic;
using eDocument.Api.Common;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Server.BLL.Flow;
using eDocument.Server.BLL.Processing.Actions;
using Newtonsoft.Json.Linq;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Linq;
using eDocument.Server.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.DOM;
using FlowHistory = eDocument.Core.Model.FlowHistory;
using Signature = eDocument.Core.ResponseGen.FriendlyPdf.Signature;

namespace eDocument.Server.BLL.Processing
{
    public class ProcessContext : IActionContext, IResolver, IApiService
    {
        /// <summary>
        /// Response items keyed by response item type id. GetResponseItem and GetResponseItems
        /// index this dictionary directly with the ids registered for an action, so a registered id
        /// that has no entry here raises KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Guid, ResponseItemDecorator> _responseItems;
        /// <summary>
        /// Type lists per action, filled only by RegisterAction. An entry is never replaced once
        /// added.
        /// </summary>
        private readonly Dictionary<IAction, List<global::eDocument.Model.ResponseItemType>> _responseItemsForActions;
        private IAction _currentAction;
        /// <summary>
        /// Cache for GetActionState. It stays null until the first call and is reused after that.
        /// </summary>
        private JObject _actionState;
        private readonly IResolver _resolver;
        private readonly DifiSignHelper _difiSignHelper;
        private readonly FlowHistoryRepository _flowHistoryRepository;
        private readonly IDbFactory _dbFactory;
        private readonly FlowObjectRepository _flowObjectRepository;

        public IAction CurrentAction
        {
            get { return _currentAction; }
            set
            {
                // Setting a non-null action while another is still current throws, but null is
                // always accepted. Callers therefore clear the property between actions: setting A
                // and then B throws, while setting A, then null, then B works.
                if (_currentAction != null && value != null)
                {
                    throw new InvalidOperationException("Cannot set new Context.CurrentAction when the old one is still there.");
                }
                _currentAction = value;
            }
        }
        public IConsumer InvokerConsumer { get; set; }
        public Dictionary<Guid, ResponseItemDecorator> ResponseItems { get { return _responseItems; } }
        public ICoreModel CoreModel { get; set; }
        public IInstance Instance { get; internal set; }
        public Guid ProcessId { get; set; }
        public IDestinationSystem DestinationSystem { get; set; }
        public ActionAttribute ActionAttribute { get; set; }
        public TemplateVersion TemplateVersion { get; set; }
        public ITemplate Template { get; set; }
        public ISubscription Subscription { get; set; }
        public IFlowObject FlowObject { get; set; }
        public Dictionary<string, byte[]> DecryptedAttachments { get; set; }

        public DOM.priroRo Document { get; set; }

        public bool DryRun { get; set; }
        public string AttachmentFilenameFormat { get; set; }
        public ProcessModes ProcessModes { get; internal set; }

        public ProcessContext(
                IScopedServiceLocator serviceLocator,
                DifiSignHelper difiSignHelper,
                FlowHistoryRepository flowHistoryRepository,
                IDbFactory dbFactory,
                FlowObjectRepository flowObjectRepository
            )
        {
            _difiSignHelper = difiSignHelper;
            _flowHistoryRepository = flowHistoryRepository;
            _dbFactory = dbFactory;
            _flowObjectRepository = flowObjectRepository;
            _responseItems = new Dictionary<Guid, ResponseItemDecorator>();
            _responseItemsForActions = new Dictionary<IAction, List<global::eDocument.Model.ResponseItemType>>();
            _resolver = new AutofacResolver(serviceLocator);
        }

        /// <summary>
        /// Only Document is replaced. Registered actions, stored response items and the cached
        /// action state are kept.
        /// </summary>
        public void Reset(DOM.priroRo form)
        {
            Document = form;
        }

        public string EndpointName { get; internal set; }
        public string BasePath { get; set; }
        public IMailReceipt MailReceipt { get; set; }
        public string CurrentActionId { get; set; }
        public bool IsCloud { get; set; }
        public IAttachmentRepository AttachmentRepository { get; set; }

        /// <summary>
        /// Result order follows the action's registered type list. Each stored item counts if it is
        /// an IResponseItem&lt;T&gt;, or if it yields IResponseItem&lt;T&gt;[] from GetData(this),
        /// in which case its elements are flattened in. Items of any other shape are skipped.
        /// </summary>
        public IResponseItem<T>[] GetResponseItems<T>(IAction<T> action) where T : class
        {
            if (action == null) throw new ArgumentNullException("action");
            if (!_responseItemsForActions.ContainsKey(action))
            {
                throw new InvalidOperationException("Cannot get items for the action because the action isn't registered in the context.");
            }

            var items = new List<IResponseItem<T>>();
            foreach (var responseItemType in _responseItemsForActions[action])
            {
                var responseItem = _responseItems[responseItemType.Id].ResponseItem;

                // The array shape is tested first, so an item that implements both interfaces is
                // flattened rather than added itself. A null array adds nothing.
                var arrayItem = responseItem as IResponseItem<IResponseItem<T>[]>;
                if (arrayItem != null)
                {
                    var arrayData = arrayItem.GetData(this);
                    if (arrayData != null)
                    {
                        foreach (var item in arrayData)
                        {
                            items.Add(item);
                        }
                    }
                }
                else
                {
                    var item = responseItem as IResponseItem<T>;
                    if (item != null)
                    {
                        items.Add(item);
                    }
                }
            }
            return items.ToArray();
        }

        public virtual T GetResponseItem<T>() where T : class, IResponseItem
        {
            if (CurrentAction == null)
            {
                throw new InvalidOperationException("Cannot invoke GetResponseItem() without action param when Context.CurrentAction is not set.");
            }
            return GetResponseItem<T>(CurrentAction);
        }

        /// <summary>
        /// Returns the first item, in registered type order, that casts to T. Returns null when
        /// none matches, but throws if the action was never registered.
        /// </summary>
        public virtual T GetResponseItem<T>(IAction action) where T : class, IResponseItem
        {
            if (action == null) throw new ArgumentNullException("action");
            if (!_responseItemsForActions.ContainsKey(action))
            {
                throw new InvalidOperationException("Cannot get item for the action because the action isn't registered in the context.");
            }

            foreach (var responseItemType in _responseItemsForActions[action])
            {
                var responseItem = _responseItems[responseItemType.Id].ResponseItem;
                var castedItem = responseItem as T;
                if (castedItem != null)
                {
                    return castedItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the first registration of an action is kept. A repeat returns false and leaves the
        /// earlier type list in place.
        /// </summary>
        public bool RegisterAction(IActionDecorator actionDecorator)
        {
            if (!_responseItemsForActions.ContainsKey(actionDecorator.Action))
            {
                _responseItemsForActions[actionDecorator.Action] = actionDecorator.ResponseItemTypes;
                return true;
            }

            return false;
        }

        public bool ContainsResponseItem(Guid responseItemTypeId)
        {
            return _responseItems.ContainsKey(responseItemTypeId);
        }

        /// <summary>
        /// Searches every stored item, whatever action it belongs to. When several items match T,
        /// the winner depends on the dictionary's enumeration order.
        /// </summary>
        public T GetGlobalResponseItem<T>() where T : class, IResponseItem
        {
            foreach (var responseItemDecorator in _responseItems.Values)
            {
                var castedItem = responseItemDecorator.ResponseItem as T;
                if (castedItem != null)
                {
                    return castedItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Replacement runs in three passes: ActionTextReplacer placeholders, then field values,
        /// then the flow object's metadata. Each meta entry fills four forms: {Name},
        /// {flowmeta:Name}, {meta:Name} and {flow:Name}. For example, a meta "Ref" with value "42"
        /// turns "{meta:Ref}" into "42". The work is synchronous and the result comes back as a
        /// completed task. Instance must be set.
        /// </summary>
        public Task<string> GetReplacedText(string text)
        {
            var replacer = new ActionTextReplacer();
            string result = replacer.Replace(text, this);
            result = replacer.ReplaceWithFieldValues(result, this, true);
            var o = _flowObjectRepository.GetByInstanceId(Instance.Id);
            if (o != null)
            {
                using (var priroroContext = _dbFactory.CreateDbContext())
                {
                    // The query is enumerated inside the using block, while the database context
                    // is still open.
                    var metas = priroroContext.FlowObjectMetas.Where(x => x.FlowObjectID == o.FlowObjectID);
                    foreach (var meta in metas)
                    {
                        result = result.Replace("{" + meta.Name + "}", meta.Value);

                        result = result.Replace("{flowmeta:" + meta.Name + "}", meta.Value);
                        result = result.Replace("{meta:" + meta.Name + "}", meta.Value);
                        result = result.Replace("{flow:" + meta.Name + "}", meta.Value);
                    }
                }
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// Without ResumeInformation, or when the aborted row has no stored state, the result is an
        /// empty JObject. When resuming, Single throws if no aborted-process row matches. Later
        /// calls return the same object, so changes made by actions stay in this context.
        /// </summary>
        public JObject GetActionState()
        {
            if (_actionState != null)
                return _actionState;

            using (eDocument.Model.PriroroContext dbContext = _dbFactory.CreateDbContext())
            {
                AbortedProcess aborted = null;
                if (ResumeInformation != null)
                    aborted = dbContext.AbortedProcesses.Single(a => a.Id == ResumeInformation.Id);

                if (aborted != null && !string.IsNullOrEmpty(aborted.ActionState))
                    _actionState = JObject.Parse(aborted.ActionState);
                else
                    _actionState = new JObject();

            }

            return _actionState;

        }

        public AbortedProcess ResumeInformation { get; internal set; }
        public bool PersistExecutionResult { get; internal set; }

        public Guid? GetSuccessfulSignJobId(Guid instanceId)
        {
            using (eDocument.Model.PriroroContext dbContext = _dbFactory.CreateDbContext())
            {
                // Returns null when no error-free job exists for the instance. SingleOrDefault
                // throws when more than one exists.
                return dbContext.DifiSignJobs.SingleOrDefault(s => s.InstanceId == instanceId && s.IsError == false)?.Id;
            }
        }

        public IEnumerable<Signature> GetSignerInfo()
        {
            // Keyed by CoreModel.eDocumentInstanceID, so CoreModel must be set before this call
            // and before GetFlowHistory.
            var signers = _difiSignHelper.GetSignerInfo(CoreModel.eDocumentInstanceID);
            return signers;
        }

        public IEnumerable<FlowHistory> GetFlowHistory()
        {
            return _flowHistoryRepository.GetByInstanceId(CoreModel.eDocumentInstanceID);
        }

        public T Resolve<T>() where T : class
        {
            return _resolver.Resolve<T>();
        }
    }
}
