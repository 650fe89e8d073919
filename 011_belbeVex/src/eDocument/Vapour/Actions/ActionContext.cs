/*
 * Holds the state one action run works with: the bundle contents, model objects, cached response
 * items and a nested JSON log. The log is a tree of JObjects. PushLogContext adds a child object
 * under the current one and makes it current, and Dispose moves back to the parent, so callers
 * wrap a push in a using block. Response items come from ResponseItemFactory and are stored in
 * ResponseItems by name. Text replacement runs locally first and falls back to the API client only
 * when braces remain. GetResponseItems(action), the sign, signer and flow-history lookups and
 * Resolve all throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using System.IO.Abstractions;

namespace eDocument.Vapour.Actions
{
    public class ActionContext : IActionContext, IResolver, IDisposable
    {
        /// <summary>
        /// AddLog and AddException write into this object; it always equals the top entry of
        /// _logContexts.
        /// </summary>
        private JObject _currentLogContext;
        /// <summary>
        /// The bottom entry is the root object pushed in the constructor. It is never popped,
        /// because PopLogContext refuses when only one entry remains.
        /// </summary>
        private readonly Stack<JObject> _logContexts;
        /// <summary>
        /// Stays null until the first GetActionState call, which fills it.
        /// </summary>
        private JObject _actionState;
        private readonly IVapourApiClient _vapourApiClient;
        private readonly ResponseItemFactory _responseItemFactory;


        public Model.BundleContents Contents { get; }


        public ActionContext(Model.BundleContents contents, ProcessModes processMode, IVapourApiClient vapourApiClient, ResponseItemFactory responseItemFactory)
        {
            Contents = contents;
            _currentLogContext = new JObject();
            _logContexts = new Stack<JObject>();
            // The root stays on the stack for the context's whole life, and GetLog returns it.
            _logContexts.Push(_currentLogContext);

            // Keyed by response item type name; ResponseItemFactory reads and fills it so that a
            // context reuses one item per name.
            ResponseItems = new Dictionary<string, IResponseItem<byte[]>>();
            ProcessModes = processMode;
            _vapourApiClient = vapourApiClient;
            _responseItemFactory = responseItemFactory;

            // The three values land in an "environment" child of the root. Disposing at the end of
            // the block pops back to the root.
            using (PushLogContext("environment"))
            {
                AddLog("MachineName", Environment.MachineName);
                AddLog("UserDomainName", Environment.UserDomainName);
                AddLog("UserName", Environment.UserName);
            }
        }

        public string BasePath { get; set; }

        public IMailReceipt MailReceipt { get; set; }

        public ProcessModes ProcessModes { get; set; }
        public ICoreModel CoreModel { get; set; }
        public IInstance Instance { get; set; }
        public Guid ProcessId { get; set; }
        public IFlowObject FlowObject { get; set; }
        public priroRo Document { get; set; }

        public string CurrentActionId { get; set; }

        public bool DryRun { get; }

        public string AttachmentFilenameFormat { get; set; }

        public bool IsCloud { get; set; }

        public IAttachmentRepository AttachmentRepository { get; set; }

        public ITemplate Template { get; set; }

        public IConsumer InvokerConsumer { get; set; }

        public ISubscription Subscription { get; }

        public IDestinationSystem DestinationSystem { get; }

        public ActionAttribute ActionAttribute { get; set; }

        public string EndpointName { get; }

        public string FieldsXml { get; set; }

        public Dictionary<string, byte[]> DecryptedAttachments { get; set; }

        public void AddLog(string name, string value)
        {
            // The name is reserved because AddLog(message) keeps its array under that property.
            if (name == "_messages") throw new ArgumentException("name cannot be _messages, as that name is reserved.");
            // JObject.Add throws if the current context already has a property with this name.
            _currentLogContext.Add(new JProperty(name, value));
        }

        public void AddLog(string message)
        {
            // The cast yields null on the first message in this context, so the array is created
            // lazily.
            JArray log = _currentLogContext["_messages"] as JArray;


            if (log == null)
            {
                log = new JArray();
                _currentLogContext["_messages"] = log;
            }

            log.Add(message);
        }

        public JObject GetLog()
        {
            // Stack<T> enumerates from top to bottom, so Last() is the root. The whole tree is
            // returned however deep the current context is.
            return _logContexts.Last();
        }

        public ActionContext PushLogContext(string name)
        {
            JObject log = new JObject();
            // The property is added before the current context changes. A duplicate name therefore
            // throws with the stack and current context left unchanged.
            _currentLogContext.Add(new JProperty(name, log));
            _currentLogContext = log;
            _logContexts.Push(log);

            return this;
        }

        private void PopLogContext()
        {
            // A count of one means only the root remains.
            if (_logContexts.Count == 1)
                throw new InvalidOperationException("Cannot Pop, Push must be done first.");

            _logContexts.Pop();
            _currentLogContext = _logContexts.Peek();
        }

        public void AddException(Exception exception)
        {
            // A second AddException in the same context collides with the existing "exception"
            // property and throws.
            using (PushLogContext("exception"))
            {
                _currentLogContext.Add(new JProperty("type", exception.GetType().Name));
                _currentLogContext.Add(new JProperty("message", exception.Message));
                _currentLogContext.Add(new JProperty("stackTrace", exception.StackTrace));
            }
        }

        public void Dispose()
        {
            // Each Dispose undoes one PushLogContext; without a prior push it throws
            // InvalidOperationException.
            PopLogContext();
        }

        public Dictionary<string, IResponseItem<byte[]>> ResponseItems { get; }

        public IResponseItem<T>[] GetResponseItems<T>(IAction<T> action) where T : class
        {
            throw new NotSupportedException("Not supported for 'closed action'.");
        }

        public T GetResponseItem<T>() where T : class, IResponseItem
        {
            // The factory also stores the item in ResponseItems under the type's short name.
            IResponseItem<byte[]> rt = _responseItemFactory.GetResponseItem<T>(this);
            return (T)rt;
        }

        public T GetGlobalResponseItem<T>() where T : class, IResponseItem
        {
            return GetResponseItem<T>();
        }

        public async Task<string> GetReplacedText(string text)
        {
            var replacer = new ActionTextReplacer();
            // Local replacement runs first; the API is consulted only for what it leaves behind.
            text = replacer.Replace(text, this);

            // Example: "Hello" comes back from the local pass unchanged and is returned. "Dear
            // {x}" still contains a brace and goes to the API. Null or whitespace text is returned
            // as is.
            bool containsPlaceholders = !string.IsNullOrWhiteSpace(text) && (text.Contains("{") || text.Contains("}"));

            if (!containsPlaceholders)
                return text;

            return await _vapourApiClient.GetReplacedText(text, this).ConfigureAwait(false);
        }

        public JObject GetActionState()
        {
            // The cached object is returned, so changes a caller makes to it persist for later
            // calls on this context.
            if (_actionState != null)
                return _actionState;

            // JObject.Parse throws when the stored text is not a JSON object; empty or null state
            // gives an empty object.
            if (!string.IsNullOrEmpty(Contents.ActionState))
                _actionState = JObject.Parse(Contents.ActionState);
            else
                _actionState = new JObject();


            return _actionState;
        }

        public Guid? GetSuccessfulSignJobId(Guid instanceId)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<Core.ResponseGen.FriendlyPdf.Signature> GetSignerInfo()
        {
            throw new NotSupportedException();
        }

        public IEnumerable<FlowHistory> GetFlowHistory()
        {
            throw new NotSupportedException();
        }

        public T Resolve<T>() where T : class
        {
            throw new NotSupportedException();
        }
    }
}
