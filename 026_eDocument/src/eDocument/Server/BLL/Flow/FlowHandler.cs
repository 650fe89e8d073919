/*
 * Runs a workflow state machine for document instances. The rule-id ExecuteFlow checks that the
 * instance's flow object is in the rule's from-status, moves it to the rule's to-status, saves
 * metadata and history, and runs a ProcessHandler resolved from a new lifetime scope. The
 * flow-type overload first finds the flow process through the customer's template subscription,
 * creates the flow object if needed, picks the one applicable rule and then calls the rule-id
 * overload. After any rule other than CUSTOM, CheckForAutoprocessing may call ExecuteFlow again
 * when a rule's stored match model fits the current model. Helpers resolve assignees from property
 * layer user fields and create submit user rows when none exist. Many helpers open their own db
 * context from the factory, so one execution is saved in several separate units rather than one
 * transaction.
 */
using System;
using System.Collections.Generic;
using Common.Logging;
using System.Linq;
using System.Security.Cryptography;
using Brevity;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Processing;
using eDocument.Core.Actions;
using eDocument.DOM;
using Newtonsoft.Json;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using Instance = eDocument.Model.Instance;
using Template = eDocument.Model.Template;

namespace eDocument.Server.BLL.Flow
{
    /// <summary>
    /// Handles the state machine. Measures state change, and files a 
    /// response instance to the current task at the completed endpoint.
    /// </summary>
    public sealed partial class FlowHandler : IDisposable, IApiService
    {
        /// <summary>
        /// Logger named by the full type name; it writes debug traces of flow meta and errors from
        /// autoprocess match models.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(FlowHandler).FullName);

        /// <summary>
        /// The only dependency the constructor checks for null; ExecuteFlow uses it to begin a
        /// lifetime scope that resolves the ProcessHandler for each execution.
        /// </summary>
        private readonly IScopedServiceLocator _serviceLocator;
        private readonly TemplateRepository _templateRepository;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly ICaseHandler _caseHandler;
        private readonly IDbFactory _dbFactory;
        private readonly ISubmitUserRepository _submitUserRepository;
        /// <summary>
        /// Supplies every timestamp this class writes (UpdatedOn, CreatedOn), instead of reading
        /// the system time directly.
        /// </summary>
        private readonly IClock _clock;

        /// <summary>
        /// Carries the display names, not the ids, of the status the flow object ends in and of
        /// that status's parent endpoint.
        /// </summary>
        public class ExecuteFlowResult
        {
            public string CurrentStatus { get; set; }
            public string CurrentEndpoint { get; set; }
        }

        /// <summary>
        /// Only serviceLocator is checked here; any other null dependency is stored as given and
        /// fails only when first used.
        /// </summary>
        public FlowHandler(
            IScopedServiceLocator serviceLocator, 
            TemplateVersionRepository templateVersionRepository, 
            ICoreModelRepository coreModelRepository, 
            ICaseHandler caseHandler, 
            IDbFactory dbFactory, 
            TemplateRepository templateRepository, 
            ISubmitUserRepository submitUserRepository, 
            IClock clock
        )
        {
            _serviceLocator = serviceLocator ?? throw new ArgumentNullException(nameof(serviceLocator));
            _templateVersionRepository = templateVersionRepository;
            _coreModelRepository = coreModelRepository;
            _caseHandler = caseHandler;
            _dbFactory = dbFactory;
            _templateRepository = templateRepository;
            _submitUserRepository = submitUserRepository;
            _clock = clock;
        }

        /// <summary>
        /// Measures state. Creates a InstanceTask and sets new flowstate in FlowObject. CreateFlowHistory.
        /// </summary>
        /// <param name="instanceId">Instance id</param>
        /// <param name="flowRuleId">Flow rule id</param>
        /// <returns>Current status and endpoint</returns>
        public ExecuteFlowResult ExecuteFlow(
            Guid instanceId, Guid flowRuleId, FlowObjectMeta[] flowObjectMeta, string loggedInUsername, ICoreModel model, 
            bool synchronous = false, Guid? adminUserId = null)
        {
            // This context tracks the flow object, rule and instance row that are changed below;
            // helpers that open their own contexts do not share its pending changes.
            using (var db = _dbFactory.CreateDbContext())
            {
                LogFlowMeta(flowObjectMeta);

                // do not remove this variable. cannot be inlined since it will be reassigned due to delayed execution.
                var priroroCase = UpdateCaseAndCreateCaseChange(instanceId, flowRuleId, adminUserId);

                // SingleOrDefault throws if more than one flow object exists for the instance;
                // zero rows give the explicit exception on the next line.
                var flowObject = db.FlowObjects.SingleOrDefault(o => o.InstanceId == instanceId);

                if (flowObject == null) throw new Exception("No flowObject for eDocumentInstanceID = " + instanceId);

                var flowRule = db.FlowRules.SingleOrDefault(x => x.Id == flowRuleId);

                if (flowRule == null) throw new Exception("No flowRule for flowRuleID = " + flowRuleId);

                // Must run before CurrentFlowStatusId is overwritten, because it compares the
                // stored status with the rule's FromStatusId; e.g. an object in status A with a
                // rule from status B throws a message naming both.
                AssertAppropriateCurrentStatusForRuleExecution(instanceId, flowObject, flowRule);

                // Single throws if the instance row is missing, even though its flow object was
                // found.
                var instanceRow = db.Instances.Single(i => i.Id == instanceId);

                // The move to the rule's target status is held only in this context until
                // SaveChanges below.
                flowObject.CurrentFlowStatusId = flowRule.ToStatusId;
                flowObject.UpdatedOn = _clock.Now;

                // Runs before any save, so if the AD manager check throws, the new status and
                // UpdatedOn are discarded with the context.
                var ADManagerUsername = AdManagement(loggedInUsername, flowRule, instanceRow);

                // Saves the status change before the helpers below run, since they work through
                // their own contexts and the flow object id they receive must refer to a stored
                // row.
                db.SaveChanges();
                db.SaveChanges();

                // When meta is supplied this also writes a history row carrying the COMMENT value,
                // in addition to the row PersistFlowChanges writes below; with null meta
                // (flow-type overload, autoprocessing) it does nothing.
                UpdateFlowMeta(flowObjectMeta, loggedInUsername, flowObject, ADManagerUsername, flowRule);

                CreateDestinationTask(flowRule, instanceId, model);

                using (var scope = _serviceLocator.BeginLifetimeScope())
                {
                    // The two branches differ only in order and in PersistExecutionResult: RESUME
                    // processes first without persisting the execution result and saves history
                    // afterwards, every other rule type saves history first and then processes
                    // with persisting on.
                    if (flowRule.RuleType == "RESUME")
                    {
                        // process the state here and not in Synchronize function in Core. we need to make sure the mutex has been released when the subsequent flowrules are executed. by doing it here the flows are processed asynchronously
                        var processRequest = new ProcessRequest(instanceRow, flowRule, ProcessModes.SaveCoreFromTemplate)
                        {
                            PersistExecutionResult = false
                        };

                        var processHandler = scope.Resolve<ProcessHandler>();

                        processHandler.Process(processRequest);

                        // we need to persist the flow changes after the process to avoid them being overriden by the synchronization
                        PersistFlowChanges(loggedInUsername, flowObject, flowRule, db);
                    }
                    else
                    {
                        PersistFlowChanges(loggedInUsername, flowObject, flowRule, db);

                        // process the state here and not in Synchronize function in Core. we need to make sure the mutex has been released when the subsequent flowrules are executed. by doing it here the flows are processed asynchronously
                        var processRequest = new ProcessRequest(instanceRow, flowRule, ProcessModes.SaveCoreFromTemplate)
                        {
                            PersistExecutionResult = true
                        };

                        var processHandler = scope.Resolve<ProcessHandler>();

                        processHandler.Process(processRequest);
                    }
                }

                // Reads the status the object now holds, which is the rule's ToStatusId; if that
                // row is missing currentStatus is null and the next line fails on
                // ParentEndpointId.
                var currentStatus = db.FlowStatuses.SingleOrDefault(x => x.Id == flowObject.CurrentFlowStatusId);
                var currentEndpoint = db.FlowEndpoints.SingleOrDefault(x => x.Id == currentStatus.ParentEndpointId);

                // CUSTOM rules never autoprocess; for other types CheckForAutoprocessing may
                // re-enter ExecuteFlow while this context is still open.
                if (flowRule.RuleType != "CUSTOM")
                    CheckForAutoprocessing(priroroCase, model);

                // Names come from the rows just loaded, so a deleted endpoint row would leave
                // currentEndpoint null here.
                return new ExecuteFlowResult
                    {
                        CurrentStatus = currentStatus.Name,
                        CurrentEndpoint = currentEndpoint.Name
                    };
            }
        }

        /// <summary>
        /// Upserts each supplied meta entry by Name on the flow object and then writes one history
        /// row with the collected comment. Null or empty meta skips everything, including the
        /// history row. ADMANAGER entries take the manager resolved by AdManagement instead of the
        /// client value, and the last COMMENT entry in the array supplies the comment.
        /// </summary>
        private void UpdateFlowMeta(FlowObjectMeta[] flowObjectMeta, string loggedInUsername, global::eDocument.Model.FlowObject flowObject, string ADManagerUsername, FlowRule flowRule)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                if (flowObjectMeta != null && flowObjectMeta.Length > 0)
                {
                    Log.DebugFormat("\tMeta found in request, start updating meta");
                    var comment = string.Empty;
                    for (int i = 0; i < flowObjectMeta.Length; i++)
                    {
                        Log.DebugFormat("\t\titerating meta {0}", i);
                        // Reloaded on every iteration so rows inserted for earlier entries are
                        // found; e.g. two entries both named X make the first insert a row and the
                        // second update it.
                        var currentMeta = db.FlowObjectMetas.Where(x => x.FlowObjectID == flowObject.Id).ToList();
                        var wasMetaAdded = false;
                        if (currentMeta.Count > 0)
                        {
                            Log.DebugFormat("found existing meta for flowobject");

                            for (int j = 0; j < currentMeta.Count; j++)
                            {
                                var row = currentMeta[j];

                                // Every stored row with a matching name is updated, not only the
                                // first, and each update is saved at once.
                                if (row != null && row.Name == flowObjectMeta[i].Name)
                                {
                                    Log.DebugFormat("found existing meta for given name");

                                    // The client-sent value is ignored for ADMANAGER; the stored
                                    // value is the AD manager username, which is an empty string
                                    // when the rule does not require the AD check.
                                    if (flowObjectMeta[i].Name == "ADMANAGER")
                                    {
                                        row.Value = ADManagerUsername;
                                    }
                                    else
                                    {
                                        row.Value = flowObjectMeta[i].Value;
                                    }

                                    // Later COMMENT entries overwrite earlier ones, so only the
                                    // last one reaches the history row.
                                    if (flowObjectMeta[i].Name == "COMMENT")
                                    {
                                        comment = flowObjectMeta[i].Value;
                                    }

                                    db.SaveChanges();
                                    Log.Debug("FlowObjectMetaID:" + row.FlowObjectMetaID.ToString() +
                                                "FlowObjectID:" + row.FlowObjectID.ToString() +
                                                " Name: " + row.Name +
                                                " Value: " + row.Value);
                                    wasMetaAdded = true;
                                }
                            }
                        }
                        else
                        {
                            Log.DebugFormat("existing meta not found");
                        }

                        // Reached when no stored row had this name; Caption is only set on insert,
                        // so an update keeps the caption the row already had.
                        if (!wasMetaAdded)
                        {
                            Log.DebugFormat("meta did not exist for object, creating new meta object");

                            var newFlowObjectMeta = new FlowObjectMeta();

                            newFlowObjectMeta.FlowObjectMetaID = Guid.NewGuid();
                            newFlowObjectMeta.FlowObjectID = flowObject.Id;
                            newFlowObjectMeta.Name = flowObjectMeta[i].Name;

                            if (flowObjectMeta[i].Name == "ADMANAGER")
                            {
                                newFlowObjectMeta.Value = ADManagerUsername;
                            }
                            else
                            {
                                newFlowObjectMeta.Value = flowObjectMeta[i].Value;
                            }

                            if (flowObjectMeta[i].Name == "COMMENT")
                            {
                                comment = flowObjectMeta[i].Value;
                            }

                            newFlowObjectMeta.Caption = flowObjectMeta[i].Caption;

                            db.FlowObjectMetas.Add(newFlowObjectMeta);
                            db.SaveChanges();
                            Log.Debug("FlowObjectMetaID:" + newFlowObjectMeta.FlowObjectMetaID.ToString() +
                                        "FlowObjectID:" + newFlowObjectMeta.FlowObjectID.ToString() +
                                        " Name: " + newFlowObjectMeta.Name +
                                        " Value: " + newFlowObjectMeta.Value);
                        }
                        else
                        {
                            Log.DebugFormat("existing meta found and updated");
                        }
                    }

                    // The comment is an empty string, not null, when no COMMENT entry was
                    // supplied.
                    CreateFlowHistory(loggedInUsername, flowObject, flowRule, comment);
                }
            }
        }

        /// <summary>
        /// Applies only when the rule sets ExecuteOnFlowToADManager to 1 and a username is given;
        /// otherwise it returns an empty string. It walks the LDAP manager chain upward from the
        /// instance's submit user until it reaches the logged-in user or an empty name, e.g.
        /// submitter S, manager M1, M1's manager M2: user M2 passes on the second lookup, while a
        /// user outside the chain fails once the chain ends.
        /// </summary>
        private string AdManagement(string loggedInUsername, FlowRule flowRule, Instance instanceRow)
        {
            string ADManagerUsername = string.Empty;
            if (flowRule.ExecuteOnFlowToADManager == 1 && !string.IsNullOrEmpty(loggedInUsername))
            {
                // need to check that the loggedin user is a manager
                // in ad for the SubmitUser on the instance

                bool isRecursiveManagerFound = false;
                var submitUser = _submitUserRepository.GetById(instanceRow.SubmitUserId);

                // First step of the chain is the submitter's direct manager.
                var manager = LDAP.GetManager(submitUser.Username);
                if (manager == loggedInUsername)
                {
                    isRecursiveManagerFound = true;
                }
                else
                {
                    while (manager != loggedInUsername)
                    {
                        manager = LDAP.GetManager(manager);
                        if (manager == loggedInUsername)
                        {
                            isRecursiveManagerFound = true;
                            break;
                        }
                        // An empty manager name marks the top of the chain and ends the search
                        // without a match.
                        if (manager == "")
                        {
                            break;
                        }
                    }
                }

                if (!isRecursiveManagerFound)
                {
                    throw new Exception("Logged on user has no right to execute this flow. Username: " + loggedInUsername);
                }

                // The returned value is the logged-in user's own manager, not the submitter's; it
                // becomes the ADMANAGER meta value, and its absence is treated as an error.
                ADManagerUsername = LDAP.GetManager(loggedInUsername);
                if (ADManagerUsername.Length == 0)
                {
                    throw new Exception("No manager in Active Directory for username = " + loggedInUsername);
                }
            }

            return ADManagerUsername;
        }


        /// <summary>
        /// Check if current status in instance-row matches from-status in the rule being executed.
        /// </summary>
        private void AssertAppropriateCurrentStatusForRuleExecution(Guid instanceId, global::eDocument.Model.FlowObject flowObject, FlowRule flowRule)
        {
            // A context is opened only on mismatch, to load both status names for the message;
            // Single throws if either status row is missing, replacing the descriptive exception.
            if (flowObject.CurrentFlowStatusId != flowRule.FromStatusId)
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    var currentStatus = db.FlowStatuses.Single(x => x.Id == flowObject.CurrentFlowStatusId);
                    var ruleFromStatus = db.FlowStatuses.Single(x => x.Id == flowRule.FromStatusId);
                    throw new Exception($"Cannot execute rule {flowRule.Name} on instance {instanceId}. Rule.FromStatus is {ruleFromStatus.Name} ({ruleFromStatus.Id}), but FlowObject.CurrentStatus is {currentStatus.Name} ({currentStatus.Id}).");
                }
            }
        }

        /// <summary>
        /// Does nothing unless debug logging is on, and nothing for null or empty meta.
        /// </summary>
        private static void LogFlowMeta(FlowObjectMeta[] flowObjectMeta)
        {
            if (Log.IsDebugEnabled)
            {
                if (flowObjectMeta != null && flowObjectMeta.Length > 0)
                {
                    for (int i = 0; i < flowObjectMeta.Length; i++)
                    {
                        Log.Debug("flowObjectMeta[" + flowObjectMeta[i].Name + "] = " + flowObjectMeta[i].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Measures state if flow is subscribed. Creates a InstanceTask and sets new flowstate in FlowObject. CreateFlowHistory.
        /// </summary>
        /// <param name="instanceId">Instance id</param>
        /// <param name="flowType">Type</param>
        /// <returns>Current status and endpoint</returns>
        public ExecuteFlowResult ExecuteFlow(Guid instanceId, FlowType flowType, string loggedInUsername, string flowruleName, ICoreModel model, bool isFirstSubmit = false)
        {
            // Loaded before the context opens; its Id selects the subscription for the instance's
            // customer.
            var template = _templateRepository.GetByInstanceId(instanceId);

            using (var db = _dbFactory.CreateDbContext())
            {
                var instance = db.Instances.Single(i => i.Id == instanceId);
                var customerId = instance.CustomerId;

                // Find the flow process, that is, check that there is a subscription.
                var subscription = db.Subscriptions.SingleOrDefault(s => s.TemplateId == template.Id && s.SubscribedByCustomerId == customerId);
                // A missing subscription or one without FlowProcessId means the template has no
                // flow for this customer, and null is returned without touching the database.
                var flowProcess = GetFlowProcess(subscription);
                if (flowProcess == null) return null;

                // always make sure there is a flowobject for the instance.
                var flowObject = EnsureFlowObject(instanceId, flowProcess, db);

                // Returns null when no rule of this type leaves the current status; returning here
                // skips SaveChanges, so a flow object created just above is discarded.
                var flowRule = GetFlowRule(flowType, flowruleName, flowObject, flowProcess);
                if (flowRule == null) return null;


                // Shares this context, so whatever it adds is saved together with the flow object
                // below.
                EnsureCase(instanceId, flowProcess, template, flowRule, subscription, model, db);

                // A source task is only created on the first submit of the instance.
                if (isFirstSubmit)
                    CreateSourceTask(flowRule.Id, instanceId);

                // Must save before the call below, which opens its own context and throws if it
                // cannot find the flow object.
                db.SaveChanges();

                // Runs with no meta and no admin user, so no comment history row is written and
                // the default asynchronous mode applies.
                return ExecuteFlow(instanceId, flowRule.Id, null, loggedInUsername, model);
            }
        }

        /// <summary>
        /// Bundles a rule with its from and to statuses and endpoints, so GetTargetUserId can
        /// compare endpoints and match statuses without further queries.
        /// </summary>
        public class RuleWithExtraInfo
        {
            public FlowRule rule { get; set; }
            public FlowStatus toStatus { get; set; }
            public FlowEndpoint toEndpoint { get; set; }

            public FlowStatus fromStatus { get; set; }
            public FlowEndpoint fromEndpoint { get; set; }
        }

        /// <summary>
        /// Ensure targetUSerId
        /// </summary>
        private Guid GetTargetUserId(Guid instanceId, ICoreModel model, bool isCaseRule, RuleWithExtraInfo rule, PriroroContext db, Instance instance, Guid targetUserId)
        {
            // A missing model is loaded with committed tasks only.
            if (model == null)
                model = _coreModelRepository.GetCoreModelAsObject(instanceId, ApplyTasks.CommittedOnly);

            // For a case rule that creates an instance task, the fallback user is the submit user
            // of the newest task for this root instance in the destination status, or Guid.Empty
            // when there is none.
            if (isCaseRule && rule.rule.CreateInstanceTask) // "case" rule, and the latest stop - create instance task
            {
                var submitUserId = db.InstanceTasks.Where(
                        t => t.FlowStatusId == rule.toStatus.Id && t.RootInstanceId == instanceId && t.SubmitUserId != null)
                    .OrderByDescending(t => t.CreatedOn)
                    .FirstOrDefault()?.SubmitUserId;
                
                targetUserId = GetUserIdFromContent(model, rule, db, instance, submitUserId ?? Guid.Empty);
            }
            else  //select the assignee anyway 
            {
                // A rule that stays on the same endpoint yields Guid.Empty without reading the
                // model.
                if (rule.fromEndpoint.Id == rule.toEndpoint.Id)
                    // If the flow-rule type is only commenting we should not find a user by checking the ToEndpoint
                    return Guid.Empty;
                var tmpId = GetUserIdFromContent(model, rule, db, instance, targetUserId);
                // Guid.Empty here means no change of assignee: e.g. incoming X resolving to X or
                // to nothing gives Guid.Empty, while resolving to Y gives Y.
                if (tmpId == Guid.Empty || tmpId == targetUserId) return Guid.Empty;
                targetUserId = tmpId;

            }
            return targetUserId;
        }

        /// <summary>
        /// For every rule type except TIMEOUT, records each property layer's user field value into
        /// the instance's FlowUserFields JSON, keyed by layer name. It then reads the username from
        /// the layer named after the destination endpoint and maps it to a SubmitUser row, creating
        /// the row if needed. The given targetUserId comes back unchanged when there is no such
        /// layer, no user field or no username.
        /// </summary>
        private Guid GetUserIdFromContent(ICoreModel model, RuleWithExtraInfo rule, PriroroContext db, Instance instance, Guid targetUserId)
        {
            var priroro = _templateVersionRepository.GetEDocumentObject(model.eDocumentTemplateVersionID);

            var storage = priroro.GetPropertyLayerStorage();
            var propertyLayers = storage?.GetPropertyLayers();

            // prepare updated JSON for FlowUserFields property
            var flowUserFieldsJson = instance.FlowUserFields;
            // Blank JSON is treated as an empty object so Parse does not throw.
            if (string.IsNullOrWhiteSpace(flowUserFieldsJson)) flowUserFieldsJson = "{}";
            var userFieldsJObject = JObject.Parse(flowUserFieldsJson);

            // Case-insensitive: any rule type other than TIMEOUT counts as forward.
            var isForwardRule = rule.rule.RuleType.ToUpperInvariant() != FlowType.Timeout.ToString().ToUpper();
            
            var isTimeoutRule = !isForwardRule;
            if (isForwardRule)
            {
                // store the current User for the fileds
                if (propertyLayers != null)
                {
                    foreach (var l in propertyLayers)
                    {
                        if (l.UserField != null)
                        {
                            var userName = l.UserField.GetStringValue(model, null);
                            if (!string.IsNullOrWhiteSpace(userName))
                            {
                                // Only non-blank values are written, so a field cleared in the
                                // model keeps the name recorded earlier for that layer.
                                userFieldsJObject[l.Name] = userName;
                            }
                        }
                    }
                }

                // Saved through the caller's context even when no destination layer is found
                // afterwards.
                instance.FlowUserFields = userFieldsJObject.ToString(Formatting.Indented);
                db.SaveChanges();
            }

            // find target forward layer
            var rightLayer = propertyLayers?.SingleOrDefault(l => l.Name == rule.toEndpoint.Name);

            // no target endpoint or user field ==> nothing to add
            if (rightLayer == null || rightLayer.UserField == null)
                return targetUserId;

            // get not hashed username 
            var username = rightLayer.UserField.GetStringValue(model, null);
            // For timeout rules an empty field falls back to the name a forward rule stored
            // earlier for this layer in FlowUserFields.
            if (isTimeoutRule && string.IsNullOrWhiteSpace(username))
                username = userFieldsJObject?[rightLayer.Name]?.Value<string>();

            if (string.IsNullOrWhiteSpace(username)) return targetUserId;

            // Find the SubmitUser row corresponding to this username.
            global::eDocument.Model.SubmitUser submitUserRow;
            // UserId layers match on the hashed name; Email layers match on the uppercased email,
            // and any other data kind throws.
            if (rightLayer.Data == DictionaryPropertyLayerStorage.PropertyLayer.UserData.UserId)
            {
                var hashedUsername = ApiUser.GetHashedUserId(username); // in db we store hashed username
                submitUserRow = db.SubmitUsers.FirstOrDefault(u => u.Username == hashedUsername);
                if (submitUserRow == null)
                {
                    submitUserRow = new global::eDocument.Model.SubmitUser
                    {
                        Id = Guid.NewGuid(),
                        Username = hashedUsername,
                        CreatedOn = _clock.Now,
                        Namespace = string.Empty,
                        ConsumerId = instance.CustomerId
                    };
                    db.SubmitUsers.Add(submitUserRow);
                    // Saved immediately so the returned Id refers to a stored row.
                    db.SaveChanges();
                }
            }
            else if (rightLayer.Data == DictionaryPropertyLayerStorage.PropertyLayer.UserData.Email)
            {
                // email is always stored uppercase
                var email = username.ToUpperInvariant();
                submitUserRow = db.SubmitUsers.FirstOrDefault(u => u.Email == email);
                if (submitUserRow == null)
                {
                    // A user created from an email gets the hash of the uppercased email as its
                    // username as well as the plain email.
                    var hashedUsername = ApiUser.GetHashedUserId(email); // in db we store hashed username
                    submitUserRow = new global::eDocument.Model.SubmitUser
                    {
                        Id = Guid.NewGuid(),
                        Username = hashedUsername,
                        CreatedOn = _clock.Now,
                        Namespace = string.Empty,
                        ConsumerId = instance.CustomerId,
                        Email = email
                    };
                    db.SubmitUsers.Add(submitUserRow);
                    db.SaveChanges();
                }
            }
            else
            {
                throw new Exception("Unsupported PropertyLayer.UserData: " + rightLayer.Data);
            }

            return submitUserRow.Id;
        }

        /// <summary>
        /// Reloads the case and its status, then assigns the default assignee unless the status is
        /// locked or the case already has that assignee. A status DefaultAssigneeId of Guid.Empty
        /// means no default at all; null falls back to the endpoint's default.
        /// </summary>
        private void FindAndNotifyDefaultAssignee(Case priroroCase)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                priroroCase = db.Cases.Single(c => c.Id == priroroCase.Id);

                var status = db.FlowStatuses.Single(s => s.Id == priroroCase.FlowStatusId);
                var endpoint = db.FlowEndpoints.Single(e => e.Id == status.ParentEndpointId);

                Guid? defaultAssigneeId = null;
                if (status.IsLocked)
                    return;
                // e.g. status default Guid.Empty gives no assignment; status null with endpoint
                // default E assigns E; status S assigns S regardless of the endpoint.
                if (status.DefaultAssigneeId == Guid.Empty)
                    defaultAssigneeId = null;
                else
                    defaultAssigneeId = status.DefaultAssigneeId ?? endpoint.DefaultAssigneeId;

                if (defaultAssigneeId != null)
                {
                    // if the default assignee is already the case assignee, don't do a re-assign
                    if (priroroCase.AssignedUserId == defaultAssigneeId)
                        return;

                    var dummy = _caseHandler.AssignCase(priroroCase.Id, defaultAssigneeId.Value);
                }

            }
        }

        /// <summary>
        /// Finds rules leaving the case's current status that carry MatchModels JSON, loads each
        /// into a CoreModel and matches the current model against it, keeping only complete
        /// matches. With one candidate it is applied; with several the unique highest Hits wins and
        /// a tie applies nothing. The chosen rule is run through ExecuteFlow after the case is
        /// flagged as auto-processed.
        /// </summary>
        private void CheckForAutoprocessing(Case @case, ICoreModel model)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // get all flow rules exiting the current flow status that have a list of models specified
                var autoprocessFlowRules = db.FlowRules.Where(rule =>
                                rule.FromStatusId == @case.FlowStatusId
                                && rule.MatchModels != null
                                && rule.MatchModels != string.Empty);

                // return immediately if there are no flow rules with specified list of models
                if (!autoprocessFlowRules.Any())
                    return;

                // InstanceId.Value throws if the case has no instance.
                if (model == null)
                    model = _coreModelRepository.GetCoreModelAsObject(@case.InstanceId.Value, ApplyTasks.CommittedOnly);

                var priroro = _templateVersionRepository.GetEDocumentObject(model.eDocumentTemplateVersionID);

                var matchCandidates = new Dictionary<CoreModel.MatchResult, FlowRule>();

                // check current model against each of the models in the flow rules
                // a flow rule will be a match candidate only if there is a complete match (no mismatches)
                foreach (var rule in autoprocessFlowRules)
                {
                    // A malformed or unmatchable MatchModels entry is logged and skipped, so one
                    // bad rule does not stop the others being checked.
                    try
                    {
                        var json = JObject.Parse(rule.MatchModels);
                        var deserializedModel = new CoreModel();
                        deserializedModel.LoadJsonSimplified(json, priroro, false, false);

                        var matchResult = model.Match(deserializedModel, priroro);

                        if (matchResult.CompleteMatch)
                            matchCandidates[matchResult] = rule;
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception.Message, exception);
                    }
                }

                // return if there are no match results with complete match
                if (!matchCandidates.Any())
                    return;

                FlowRule ruleToApply = null;
                if (matchCandidates.Count == 1)
                {
                    ruleToApply = matchCandidates.First().Value;
                }
                else
                {
                    // e.g. hits 3, 5, 5 leave a tie and no rule runs; hits 3, 5 apply the rule
                    // with 5.
                    var maxHit = matchCandidates.Keys.Max(r => r.Hits);
                    var maxHits = matchCandidates.Keys.Where(r => r.Hits == maxHit);
                    if (maxHits.Count() == 1)
                    {
                        ruleToApply = matchCandidates[maxHits.First()];
                    }
                }

                if (ruleToApply != null)
                {
                    // The flag is saved before the nested ExecuteFlow, so it stays set even if
                    // that call throws.
                    var theCase = db.Cases.Single(c => c.Id == @case.Id);
                    theCase.IsAutoProcessed = true;
                    db.SaveChanges();

                    // A null username makes AdManagement skip its check, and the nested call may
                    // autoprocess again from the new status.
                    var dummy = ExecuteFlow(
                            @case.InstanceId.Value,
                            ruleToApply.Id,
                            null,
                            null,
                            model);
                }
            }
        }

        /// <summary>
        /// The history row is saved through its own context; db.SaveChanges then flushes whatever
        /// the caller's context still has pending.
        /// </summary>
        private void PersistFlowChanges(string loggedInUsername, global::eDocument.Model.FlowObject flowObject, FlowRule flowRule, PriroroContext db)
        {
            CreateFlowHistory(loggedInUsername, flowObject, flowRule);
            db.SaveChanges();
        }

        /// <summary>
        /// Endpoints are derived from the parent of each status; Single throws if either status row
        /// is missing. ADManager is always written empty here.
        /// </summary>
        private void CreateFlowHistory(string loggedInUsername, global::eDocument.Model.FlowObject flowObject, FlowRule flowRule, string comment = null)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                var flowHistory = new global::eDocument.Model.FlowHistory();

                flowHistory.Id = Guid.NewGuid();

                flowHistory.FlowObjectId = flowObject.Id;
                flowHistory.CreatedOn = _clock.Now;

                flowHistory.FromFlowStatusId = flowRule.FromStatusId;
                var flowStatus = context.FlowStatuses.Single(x => x.Id == flowRule.FromStatusId);
                flowHistory.FromFlowEndpointId = flowStatus.ParentEndpointId;

                flowHistory.ToFlowStatusId = flowRule.ToStatusId;
                flowStatus = context.FlowStatuses.Single(x => x.Id == flowRule.ToStatusId);
                flowHistory.ToFlowEndpointId = flowStatus.ParentEndpointId;

                flowHistory.FlowRuleId = flowRule.Id;
                flowHistory.FlowRuleType = flowRule.RuleType;

                flowHistory.Comment = comment;
                flowHistory.ADManager = string.Empty;
                flowHistory.LoggedInUsername = loggedInUsername;

                context.FlowHistory.Add(flowHistory);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// When the rule's destination endpoint has ManageByADManager set to 1, looks up the
        /// logged-in user's manager and upserts an ADMANAGER meta row with the same caption. A
        /// non-null loggedInUsername is required in that case. Returns the manager name or an empty
        /// string.
        /// </summary>
        private string AdStuff(string loggedInUsername, FlowRule flowRule, global::eDocument.Model.FlowObject flowObject)
        {
            string ADMANAGER = string.Empty;

            using (var db = _dbFactory.CreateDbContext())
            {
                var flowStatusRow = db.FlowStatuses.Single(x => x.Id == flowRule.ToStatusId);

                var flowEndpointRow = db.FlowEndpoints.SingleOrDefault(x => x.Id == flowStatusRow.ParentEndpointId);

                if ((flowEndpointRow != null) && (flowEndpointRow.ManageByADManager == 1))
                {
                    if (loggedInUsername.Length > 0)
                    {
                        ADMANAGER = LDAP.GetManager(loggedInUsername);
                    }

                    // An empty manager name leaves the meta untouched.
                    if (ADMANAGER.Length > 0)
                    {

                        var flowObjectMetaRows = db.FlowObjectMetas.Where(x =>
                            x.FlowObjectID == flowObject.Id)
                            .ToList();
                        var metaWasAdded = false;
                        if (flowObjectMetaRows.Count > 0)
                        {
                            for (int i = 0; i < flowObjectMetaRows.Count; i++)
                            {
                                var row = flowObjectMetaRows[i];

                                // Every row named ADMANAGER is updated, each with its own save.
                                if ((row != null) && (row.Name == "ADMANAGER"))
                                {
                                    row.Value = ADMANAGER;
                                    db.SaveChanges();
                                    Log.Debug("FlowObjectMetaID:" + row.FlowObjectMetaID.ToString() +
                                               "FlowObjectID:" + row.FlowObjectID.ToString() +
                                               " Name: " + row.Name +
                                               " Value: " + row.Value);
                                    metaWasAdded = true;
                                }
                            }
                        }

                        // if meta was not present, create it.
                        if (!metaWasAdded)
                        {
                            var newFlowObjectMeta = new FlowObjectMeta();
                            newFlowObjectMeta.FlowObjectMetaID = Guid.NewGuid();
                            newFlowObjectMeta.FlowObjectID = flowObject.Id;
                            newFlowObjectMeta.Name = "ADMANAGER";
                            newFlowObjectMeta.Value = ADMANAGER;
                            newFlowObjectMeta.Caption = "ADMANAGER";

                            db.FlowObjectMetas.Add(newFlowObjectMeta);
                            db.SaveChanges();
                            Log.Debug("FlowObjectMetaID:" + newFlowObjectMeta.FlowObjectMetaID.ToString() +
                                       "FlowObjectID:" + newFlowObjectMeta.FlowObjectID.ToString() +
                                       " Name: " + newFlowObjectMeta.Name +
                                       " Value: " + newFlowObjectMeta.Value);
                        }
                    }
                }
            }

            return ADMANAGER;
        }


        /// <summary>
        /// Resolve text to show as Case Title.
        /// </summary>
        /// <param name="template"></param>
        /// <param name="model"></param>
        /// <param name="caseTitle"></param>
        /// <returns></returns>
        private string CreateCaseTitle(Template template, ICoreModel model, string caseTitle)
        {
            // The template version of the model supplies the property definitions used to resolve
            // field values.
            var priroRo = _templateVersionRepository.GetEDocumentObject(model.eDocumentTemplateVersionID);

            // A null title becomes empty so the replacers always get a string.
            caseTitle = caseTitle ?? string.Empty;

            var actionTextReplacer = new ActionTextReplacer();
            
            bool includeCaption;
            // Replacement order is field values, then template placeholders, then model
            // placeholders, each pass working on the previous result.
            caseTitle = actionTextReplacer.ReplaceWithFieldValues(caseTitle, priroRo, model, false, out includeCaption);
            caseTitle = ActionTextReplacer.ReplaceTemplate(caseTitle, template);
            caseTitle = ActionTextReplacer.ReplaceModel(caseTitle, model);

            return caseTitle;
        }

        /// <summary>
        /// A new flow object is added to the caller's context but not saved, starting in the
        /// process's StartStatusId; .Value throws if the process has no start status.
        /// </summary>
        private global::eDocument.Model.FlowObject EnsureFlowObject(Guid instanceId, FlowProcess flowProcess, PriroroContext db)
        {
            var flowObject = db.FlowObjects.SingleOrDefault(o => o.InstanceId == instanceId);
            if (flowObject == null)
            {
                flowObject = new global::eDocument.Model.FlowObject();
                db.FlowObjects.Add(flowObject);
                flowObject.Id = Guid.NewGuid();
                flowObject.InstanceId = instanceId;
                flowObject.CurrentFlowStatusId = flowProcess.StartStatusId.Value;
                flowObject.UpdatedOn = _clock.Now;
            }
            return flowObject;
        }

        /// <summary>
        /// Loads without tracking, so the returned process is read-only data detached from the
        /// disposed context.
        /// </summary>
        private FlowProcess GetFlowProcess(global::eDocument.Model.Subscription subscription)
        {
            FlowProcess result;
            if (subscription != null && subscription.FlowProcessId.HasValue)
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    result = db.FlowProcesses.AsNoTracking().SingleOrDefault(x => x.Id == subscription.FlowProcessId.Value);
                }
            }
            else result = null;

            return result;
        }

        /// <summary>
        /// Selects rules leaving the current status whose RuleType equals the uppercased flow type
        /// name. None gives null and one is returned whatever its name; with several a name is
        /// required and must match exactly one, otherwise an exception is thrown.
        /// </summary>
        private FlowRule GetFlowRule(
            FlowType flowType, 
            string flowruleName, 
            global::eDocument.Model.FlowObject flowObject, FlowProcess flowProcess)
        {
            FlowRule result;
            using (var db = _dbFactory.CreateDbContext())
            {
                var flowTypeName = flowType.ToString().ToUpperInvariant();

                var flowRuleRows = db.FlowRules.AsNoTracking().Where(x => x.FromStatusId == flowObject.CurrentFlowStatusId && x.RuleType == flowTypeName).ToList();

                if (flowRuleRows.Count == 0)
                    return null;
                
                if (flowRuleRows.Count > 1)
                {
                    if (string.IsNullOrEmpty(flowruleName))
                        throw new Exception("Multiple FlowRules to execute for process {0}, current status is {1}, flowtype is {2}. No flowruleName was supplied.".FormatWith(flowProcess.Name, flowObject.CurrentFlowStatusId, flowTypeName));

                    var flowRuleRow = flowRuleRows.SingleOrDefault(x => x.Name == flowruleName);
                    if (flowRuleRow == null)
                        throw new Exception("Multiple FlowRules to execute for process {0}, current status is {1}, flowtype is {2}. No FlowRule with name '{3}' exists.".FormatWith(flowProcess.Name, flowObject.CurrentFlowStatusId, flowTypeName, flowruleName));

                    result = flowRuleRow;
                }
                else
                {
                    result = flowRuleRows.Single();
                }
            }
            return result;
        }

        /// <summary>
        /// Releases nothing; every db context this class creates is disposed by its own using
        /// block.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
