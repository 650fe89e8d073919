using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using Signature = eDocument.Core.ResponseGen.FriendlyPdf.Signature;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// Holds the state shared by all actions of one submission. This covers the registered response
    /// items, which action asked for which item type, and the form, model and consumer that items
    /// and placeholders are resolved against.
    /// </summary>
    public class ActionContext : IActionContext, IResolver
    {
        private bool _isItemsLoaded;
        private string _endpointName;
        private readonly JObject _actionState;
        private readonly IResolver _resolver;

        private static readonly ILog Log = LogManager.GetLogger(typeof(ActionContext).FullName);

        /// <summary>
        /// Starts every lookup collection empty so items can be registered before any model or form
        /// is set. The other constructor builds on this one.
        /// </summary>
        public ActionContext()
        {
            Items = new List<IResponseItem>();
            ItemForType = new Dictionary<Type, IResponseItem>();
            ItemTypes = new List<Type>();
            ItemTypesForAction = new Dictionary<IAction, List<Type>>();
            ItemTypesForActionExplicit = new Dictionary<IAction, List<Type>>();
        }

        /// <summary>
        /// model, form and invokerConsumer are required. actionState, resolver and endpointName may
        /// be null, but a null resolver makes IResolver.Resolve throw.
        /// </summary>
        public ActionContext(ICoreModel model, priroRo form, IConsumer invokerConsumer, bool throwOnFailure, JObject actionState, IResolver resolver, string endpointName) : this()
        {
            if (model == null) throw new ArgumentNullException(nameof(model));
            if (form == null) throw new ArgumentNullException(nameof(form));
            if (invokerConsumer == null) throw new ArgumentNullException(nameof(invokerConsumer));

            CoreModel = model;
            Document = form;
            InvokerConsumer = invokerConsumer;
            ThrowOnFailure = throwOnFailure;
            _actionState = actionState;
            _resolver = resolver;
            EndpointName = endpointName;
        }

        public string EndpointName
        {
            get { return _endpointName; }
            set
            {
                _endpointName = value;
            }
        }

        public List<IResponseItem> Items { get; set; }

        /// <summary>
        /// Sometimes there is a need for a response item that can fulfil the demands for multiple actions, but only
        /// one instance of a response item is necessary. In these cases you can overload the
        /// <see cref="IAction.RequestedItems"/>-property and return the type of those response items. This
        /// dictionary maps a response item type to an instance of the response item type.
        /// </summary>
        internal Dictionary<Type, IResponseItem> ItemForType { get; set; }

        internal List<Type> ItemTypes { get; set; }

        /// <summary>
        /// A dictionary from IAction to a list of response item type registered for it.
        /// </summary>
        internal Dictionary<IAction, List<Type>> ItemTypesForAction { get; set; }

        /// <summary>
        /// A dictionary from IAction to a list of response item type *explicitly* registered for it.
        /// </summary>
        internal Dictionary<IAction, List<Type>> ItemTypesForActionExplicit { get; set; }

        internal IAction CurrentAction
        {
            get; set;
        }


        /// <summary>
        /// The modes the ActionManager should run the actions in, with transaction and/or logging.
        /// </summary>
        public ProcessModes ProcessModes { get; set; }

        /// <summary>
        /// The model of the eDocument instance. If ProcessModes.Transaction is true, this model is readOnly and should not be
        /// changed or security vulnerabilities may occur.
        /// </summary>
        public ICoreModel CoreModel
        {
            get;
            set;
        }

        /// <summary>
        /// Information about the eDocument instance
        /// </summary>
        public IInstance Instance
        {
            get;
            set;
        }

        /// <summary>
        /// Id of the process that will execute this action.
        /// </summary>
        public Guid ProcessId
        {
            get;
        }

        /// <summary>
        /// The current flowobject
        /// </summary>
        public IFlowObject FlowObject
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the form instance
        /// </summary>
        public priroRo Document
        {
            get;
            set;
        }

        /// <summary>
        /// Used to control behaviour when running in a test environment.
        /// </summary>
        public bool DryRun { get; set; }

        /// <summary>
        /// Used as a format string when generating attachment file names
        /// </summary>
        public string AttachmentFilenameFormat { get; set; }

        /// <summary>
        /// Returns the form template
        /// </summary>
        public ITemplate Template
        {
            get;
            set;
        }

        /// <summary>
        /// The Consumer that has invoked these actions
        /// </summary>
        public IConsumer InvokerConsumer
        {
            get;
            set;
        }

        internal bool ThrowOnFailure
        {
            get; private set;
        }

        /// <summary>
        /// Information about the subscription
        /// </summary>
        public ISubscription Subscription
        {
            get;
            set;
        }

        /// <summary>
        /// Information about the destination system.
        /// </summary>
        public IDestinationSystem DestinationSystem
        {
            get;
            set;
        }

        public ActionAttribute ActionAttribute { get; set; }


        /// <summary>
        /// Base path for this eDocument instance.
        /// </summary>
        public string BasePath { get; set; }

        public IMailReceipt MailReceipt { get; set; }

        public string CurrentActionId { get; set; }

        public bool IsCloud { get; set; }

        public IAttachmentRepository AttachmentRepository { get; set; }

        public Dictionary<string, byte[]> DecryptedAttachments { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// This explicit implementation has its own storage, so a value set through IActionContext
        /// does not show up in the public ProcessId.
        /// </summary>
        Guid IActionContext.ProcessId { get; set; }

        /// <summary>
        /// Flattens items in the action's registration order. An item that yields an array of items
        /// contributes each of them (none when it yields null), a single item of the matching type
        /// contributes itself, and anything else is skipped. An unregistered action, or a type with
        /// no instance yet (before LoadItems), makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public virtual IResponseItem<T>[] GetResponseItems<T>(IAction<T> action) where T : class
        {
            var list = new List<IResponseItem<T>>();
            foreach (var type in ItemTypesForAction[action])
            {
                var item = ItemForType[type];
                var many = item as IResponseItem<IResponseItem<T>[]>;
                if (many != null)
                {
                    var items = many.GetData(this);
                    if (items != null)
                        foreach (var i in items) list.Add(i);
                }
                else
                {
                    var one = item as IResponseItem<T>;
                    if (one != null)
                        list.Add(one);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns an <see cref="IResponseItem"/> of type T in the context of the current action.
        /// </summary>
        /// <typeparam name="T">The type of item to return</typeparam>
        /// <returns>Returns the matching <see cref="IResponseItem"/></returns>
        public virtual T GetResponseItem<T>() where T : class, IResponseItem
        {
            // Matches the registered type exactly, so asking for a base class or interface of the
            // registered type returns null. An action that was never registered throws
            // KeyNotFoundException here rather than the ArgumentException of the overload below.
            if (CurrentAction == null) throw new InvalidOperationException("CurrentAction is null");
            foreach (var type in ItemTypesForAction[CurrentAction])
            {
                if (type == typeof(T))
                    return (T)ItemForType[type];
            }
            return default(T);
        }

        /// <summary>
        /// Returns an <see cref="IResponseItem"/> of type T in the context of the specified action This overload
        /// of GetResponseItem is useful if you need to get an item explicitly, regardless of the context. For
        /// instance inside BeforeExecute().
        /// </summary>
        /// <typeparam name="T">The type of item to return</typeparam>
        /// <param name="action">The action to get the item for. Use <see cref="GetResponseItem{T}()"/> instead to get
        /// the item of the current action.</param>
        /// <returns>Returns the matching <see cref="IResponseItem"/></returns>
        public T GetResponseItem<T>(IAction action) where T : class, IResponseItem
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (!ItemTypesForAction.ContainsKey(action))
                throw new ArgumentException(string.Format("The action {0} doesn't exist in the context.", action), nameof(action));
            foreach (var type in ItemTypesForAction[action])
            {
                if (type == typeof(T))
                    return (T)ItemForType[type];
            }
            return default(T);
        }

        /// <summary>
        /// Returns an <see cref="IResponseItem"/> of type T globally
        /// </summary>
        /// <typeparam name="T">The type of item to return</typeparam>
        /// <returns>Returns the matching <see cref="IResponseItem"/></returns>
        public virtual T GetGlobalResponseItem<T>() where T : class, IResponseItem
        {
            // Unlike the per-action lookups, this takes the first item in Items order that is
            // assignable to T, so subclasses and implementations match.
            foreach (var obj in Items)
            {
                var t = obj as T;
                if (t != null)
                    return t;
            }
            return default(T);
        }

        /// <summary>
        /// Context placeholders are replaced first, then form fields, with missing values blanked.
        /// A placeholder the first pass fills never reaches the field lookup, so a field named like
        /// one only takes effect when that context value is blank.
        /// </summary>
        public Task<string> GetReplacedText(string text)
        {
            var textReplacer = new ActionTextReplacer();
            var replacedText = textReplacer.Replace(text, this);
            replacedText = textReplacer.ReplaceWithFieldValues(replacedText, this, true);
            return Task.FromResult(replacedText);
        }

        public JObject GetActionState()
        {
            return _actionState;
        }

        /// <summary>
        /// This implementation always returns null, as do GetSignerInfo and GetFlowHistory below.
        /// </summary>
        public Guid? GetSuccessfulSignJobId(Guid instanceId)
        {
            return null;
        }

        public IEnumerable<Signature> GetSignerInfo()
        {
            return null;
        }

        public IEnumerable<FlowHistory> GetFlowHistory()
        {
            return null;
        }

        /// <summary>
        /// Registers that an item has been added, in the context of an action. AddItem must always be used to be able
        /// to determine the context of the response item when calling GetResponseItem. Also, new 
        /// response items can be added in BeforeExecute(). explicitlyAdded is used to determine whether the consumer
        /// has explicitly requested this response item, or if it has been added programatically.
        /// </summary>
        internal void RegisterItem(IAction action, Type itemType, bool explicitlyAdded)
        {
            // ItemTypes and the per-action list ignore repeats, but the explicit list does not.
            // Registering the same type explicitly twice for one action leaves it there twice.
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (itemType == null) throw new ArgumentNullException(nameof(itemType));

            if (!ItemTypes.Contains(itemType)) ItemTypes.Add(itemType);

            if (!ItemTypesForAction.ContainsKey(action)) ItemTypesForAction[action] = new List<Type>();
            if (!ItemTypesForAction[action].Contains(itemType)) ItemTypesForAction[action].Add(itemType);
            if (explicitlyAdded)
            {
                if (!ItemTypesForActionExplicit.ContainsKey(action)) ItemTypesForActionExplicit[action] = new List<Type>();
                ItemTypesForActionExplicit[action].Add(itemType);
            }
        }

        public void RegisterItem(IAction action, IResponseItem item)
        {
            RegisterItem(action, item.GetType(), item);
        }

        /// <summary>
        /// Used by inheritors when adding response items in BeforeItemLoad(). item must be an instance of itemType
        /// or a subclass of itemType if itemType is a class. itemType must be an interface (IResponseItem) or a 
        /// derivee (class that implements, sub-interface that inherits) of itemType
        /// </summary>
        public void RegisterItem(IAction action, Type itemType, IResponseItem item)
        {
            // The type is recorded for the action before the reference check, so it stays
            // registered even when the check below throws.
            RegisterItem(action, itemType, true);

            // One type maps to exactly one object for the whole context, so sharing an item across
            // actions requires passing the same reference every time.
            if (ItemForType.ContainsKey(itemType) && ItemForType[itemType] != item)
                throw new ArgumentException(string.Format(
                    "Cannot register item {0} for action {1}. Item is already added with a different object reference. If you need to add the same item multiple times, be sure to add the same object reference.",
                    itemType.FullName, action.GetType().FullName));
            ItemForType[itemType] = item;
            if (!Items.Contains(item)) Items.Add(item);
        }

        internal void LoadItems()
        {
            // The flag is set before loading, so a second call returns at once even if the first
            // one threw partway through.
            if (_isItemsLoaded) return;
            _isItemsLoaded = true;

            // First load response items that don't have an item in yet. Only load those once.
            foreach (var type in ItemTypes)
            {
                if (!ItemForType.ContainsKey(type))
                {
                    // Types registered without an instance are created here, which needs a public
                    // parameterless constructor. They are appended after the instances already in
                    // Items.
                    var item = (IResponseItem)Activator.CreateInstance(type);
                    ItemForType[type] = item;
                    Items.Add(item);
                }
            }

            // Then sequentially load all items
            foreach (var item in Items)
            {
                // Items load in list order, and the first null or failed result stops the loop
                // with an ApplicationException, leaving later items unloaded. A Load that adds to
                // Items while this loop runs makes the enumerator throw InvalidOperationException.
                var result = item.Load(this);
                if (result == null)
                    throw new ApplicationException(string.Format(
                        "Load() for item {0} returned null. Load() must return a Result-object.", item));
                if (!result.IsSuccess)
                    throw new ApplicationException(
                        string.Format("Load() for item {0} returned error: {1}", item, result.Message));
                Log.DebugFormat("Loaded item {0}", item);
            }
        }

        T IResolver.Resolve<T>()
        {
            if (_resolver == null) throw new InvalidOperationException("The context was not supplied with a resolver.");
            return _resolver.Resolve<T>();
        }
    }
}
