/*
 * Downloads a pending process bundle, runs the actions described in its JSON processing text
 * against a context built from the bundle, and then confirms or rejects the bundle through the API
 * client. ProcessPendingProcess keeps a marker task in the shared VapourTasks collection while the
 * run is in progress. It fetches the bundle through the vault client and passes it to
 * ProcessBundleContents. Each action is resolved from its own lifetime scope and configured from
 * its JSON props. Actions that take byte-array items are initialised and fed their response items,
 * and then every action is executed. A failure rolls back every action resolved so far, and the
 * bundle is rejected with the collected log and action state.
 */
using Autofac;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.DOM;
using eDocument.Vapour.Actions;
using eDocument.Vapour.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Xml;

namespace eDocument.Vapour
{
    public class ProcessExecutor
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ProcessExecutor));

        /// <summary>
        /// Shared collection that holds an unstarted marker task for as long as a pending process
        /// is being handled here.
        /// </summary>
        private readonly VapourTasks _tasks;
        private readonly IVapourApiClient _vapourApiClient;
        private readonly Actions.ResponseItemFactory _responseItemFactory;
        private readonly VapourServiceLocator _serviceLocator;
        private readonly IVaultClient _vaultClient;
        private readonly VapourConfigurationSettings _configurationSettings;

        public ProcessExecutor(VapourTasks tasks, IVapourApiClient vapourApiClient, Actions.ResponseItemFactory responseItemFactory,
            VapourServiceLocator serviceLocator, IVaultClient vaultClient, VapourConfigurationSettings configurationSettings)
        {
            _tasks = tasks;
            _vapourApiClient = vapourApiClient;
            _responseItemFactory = responseItemFactory;
            _serviceLocator = serviceLocator;
            _vaultClient = vaultClient;
            _configurationSettings = configurationSettings;
        }

        /// <summary>
        /// Entry point for one pending process. Download and processing errors are logged and
        /// turned into a rejection rather than rethrown, and RejectPendingProcess swallows its own
        /// errors.
        /// </summary>
        public async Task ProcessPendingProcess(Guid pendingProcessId, ProcessModes processMode)
        {
            // An empty, unstarted task used only as a marker. Anything awaiting it cannot finish
            // until it is started in the finally block.
            var vapourTask = new Task(() => { });

            _tasks.Add(vapourTask);

            try
            {
                try
                {
                    var bundleContents = await DownloadProcessData(pendingProcessId)
                        .ConfigureAwait(false);

                    await ProcessBundleContents(bundleContents, processMode).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Besides download failures, this also catches anything that escapes
                    // ProcessBundleContents, such as a failure building the context or an
                    // unparsable BundleId in its own catch block.
                    Log.Error(ex.Message, ex);

                    await RejectPendingProcess(pendingProcessId, "Failed to DownloadBundle: '" + ex.Message + "'")
                        .ConfigureAwait(false);
                }
            }
            finally
            {
                // Started even after a failure so that waiters are never left blocked, then
                // removed so the collection only holds runs still in progress.
                vapourTask.Start();
                _tasks.Remove(vapourTask);
            }
        }

        #region Private Helper Functions

        /// <summary>
        /// Runs every action in order. It confirms the bundle only if all of them succeed, reports
        /// it as pending if one returns pending, and otherwise rejects it with isPending false.
        /// </summary>
        private async Task ProcessBundleContents(BundleContents bundleContents, ProcessModes processMode)
        {
            var context = new Actions.ActionContext(bundleContents, processMode, _vapourApiClient, _responseItemFactory);

            var step = 0;
            try
            {
                // Empty or whitespace processing text reaches the throw in the else branch, so the
                // bundle is rejected.
                if (!string.IsNullOrWhiteSpace(bundleContents.Processing))
                {
                    var process = JObject.Parse(bundleContents.Processing);

                    // If "actions" exists but is not an array, this cast throws and the outer
                    // catch rejects the bundle.
                    var actions = (JArray)process["actions"];

                    if (actions == null || actions.Count == 0) throw new Exception("No actions found in process.");

                    // Every action resolved so far, kept so that the catch below can attempt
                    // rollbacks.
                    var eactions = new List<IVapourAction>();

                    // Builds the model, instance, template and form document before any action
                    // runs, so that every action sees the same populated context.
                    await UpdateContext(context).ConfigureAwait(false);

                    // The using block ends this log context whether the loop finishes, returns on
                    // pending, or throws.
                    using (context.PushLogContext("actions"))
                    {
                        try
                        {
                            foreach (var token in actions)
                            {
                                var actionMeta = (JObject)token;

                                // A missing "type" key makes this throw, which counts as an action
                                // failure and triggers rollback.
                                var actionType = actionMeta["type"].Value<string>();

                                // A fresh lifetime scope for each action. It is disposed after the
                                // action runs, while the action instance stays in eactions.
                                using (var scope = _serviceLocator.BeginLifetimeScope())
                                {
                                    IVapourAction eaction;
                                    // Two names map to built-in actions. Any other value is loaded
                                    // as a type name with throwOnError true, so an unknown name
                                    // throws rather than yielding null.
                                    if (actionType == "vapour-fs")
                                        eaction = scope.Resolve<VapourFsAction>();
                                    else if (actionType == "vapour-xsl")
                                        eaction = scope.Resolve<VapourXslAction>();
                                    else
                                    {
                                        var Type = System.Type.GetType(actionType, true);
                                        // A type that exists but does not implement IVapourAction
                                        // gives null, which the check below reports as
                                        // unsupported.
                                        eaction = typeof(IVapourAction).IsAssignableFrom(Type)
                                            ? scope.Resolve(Type) as IVapourAction
                                            : null;
                                    }

                                    if (eaction == null)
                                        throw new Exception("VapourClient doesn't support actiontype '" + actionType + "'.");

                                    // Added before init and execution, so the action that fails is
                                    // itself included in the rollback pass.
                                    eactions.Add(eaction);

                                    var actionName = actionMeta["name"].Value<string>();
                                    var actionItems = actionMeta["items"] as JArray;
                                    var actionProps = actionMeta["props"] as JObject;

                                    if (Log.IsDebugEnabled)
                                        Log.Debug("ProcessBundleContents(): " + actionName + ":\n" + actionProps?.ToString(Newtonsoft.Json.Formatting.Indented));

                                    // Props are passed as-is, so they are null when the action has
                                    // no "props" object.
                                    eaction.JsonDeserialize(actionProps);

                                    context.PushLogContext(actionType);

                                    // "id" is required; it is used in logs, including the error
                                    // log when an action fails.
                                    context.CurrentActionId = actionMeta["id"].Value<string>();
                                    Log.Debug($"Executing action {actionName}, {context.CurrentActionId}");

                                    // Only actions implementing the byte-array item interface get
                                    // InitAsync and per-item processing. All others go straight to
                                    // ExecuteAsync.
                                    if (eaction is IVapourAction<byte[]> item0)
                                    {
                                        var initResult = await item0
                                            .InitAsync(context)
                                            .ConfigureAwait(false);

                                        context.AddLog($"InitAsync(): '{initResult.Message}'");

                                        // A failed init aborts the whole run through the catch
                                        // below.
                                        if (!initResult.IsSuccess)
                                            throw new Exception(initResult.Message);

                                        // "items" is optional. Without it, an item action is
                                        // initialised and executed with no items.
                                        if (actionItems != null)
                                        {
                                            foreach (var item in actionItems)
                                            {
                                                var responseItemMeta = (JObject)item;

                                                var responseItem = _responseItemFactory.GetResponseItem(responseItemMeta, context);

                                                // This is an exact type check, so only
                                                // AttachmentResponseItems itself is expanded into
                                                // one item per attachment. Any other item type is
                                                // processed once, as a single item.
                                                if (responseItem.GetType() == typeof(Actions.AttachmentResponseItems))
                                                {
                                                    var list = (Actions.AttachmentResponseItems)responseItem;
                                                    var attachments = await list
                                                        .GetAttachmentList(context)
                                                        .ConfigureAwait(false);

                                                    // A null attachment list processes nothing for this
                                                    // entry. It is not treated as an error.
                                                    if (attachments != null)
                                                    {
                                                        foreach (var meta in attachments)
                                                        {
                                                            // Each attachment gets its own item, loaded from the
                                                            // context before its Meta is set.
                                                            var responseItem1 = new Actions.AttachmentResponseItem(_vaultClient);
                                                            responseItem1.Load(context);
                                                            responseItem1.Meta = meta;

                                                            var processResult = await item0
                                                                .ProcessItemAsync(responseItem1, context)
                                                                .ConfigureAwait(false);

                                                            // The first failing item aborts the run. Log entries
                                                            // are written only for items that succeed.
                                                            if (!processResult.IsSuccess)
                                                                throw new Exception(processResult.Message);

                                                            context.AddLog($"ProcessItemAsync({responseItem1.GetType().Name}.{meta.Name}): '{processResult.Message}'");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    var processResult = await item0
                                                        .ProcessItemAsync(responseItem, context)
                                                        .ConfigureAwait(false);

                                                    if (!processResult.IsSuccess)
                                                        throw new Exception(processResult.Message);

                                                    context.AddLog($"ProcessItemAsync({responseItem.GetType().Name}): '{processResult.Message}'");
                                                }
                                            }
                                        }
                                    }

                                    // Runs for every action, whether or not it processed items.
                                    var execResult = await eaction.ExecuteAsync(context).ConfigureAwait(false);

                                    context.AddLog($"ExecuteAsync(): '{execResult.Message}'");

                                    // Pending stops the run at this action. Later actions are
                                    // skipped, nothing is rolled back, the bundle is not
                                    // confirmed, and the log and action state are sent with
                                    // isPending true.
                                    if (execResult.IsPending)
                                    {
                                        await RejectPendingProcess(
                                                new Guid(bundleContents.BundleId),
                                                context.GetLog().ToString(Newtonsoft.Json.Formatting.Indented), context.GetActionState().ToString(), true
                                            )
                                            .ConfigureAwait(false);

                                        return;
                                    }

                                    // A plain failure goes to the catch below for rollback and
                                    // then to the outer rejection.
                                    if (!execResult.IsSuccess)
                                        throw new Exception(execResult.Message);
                                }
                            }
                        }
                        catch (Exception actionEx)
                        {
                            Log.Error("Exception while executing action " + context.CurrentActionId, actionEx);

                            // Rollback runs in the order the actions were resolved, not in
                            // reverse. Each rollback error is logged and ignored so the remaining
                            // actions are still tried.
                            foreach (var executedAction in eactions)
                            {
                                try
                                {
                                    if (executedAction is IRollbackAction rollbackAction)
                                    {
                                        Log.Info("Attempting rollback on " + executedAction.GetType().Name);
                                        await rollbackAction.Rollback().ConfigureAwait(false);
                                    }
                                }
                                catch (Exception rollbackEx)
                                {
                                    Log.Error("Failed to rollback action " + executedAction.GetType().Name + ": " + rollbackEx.Message, rollbackEx);
                                }
                            }

                            // Rethrown so that the outer catch records the exception in the log
                            // and rejects the bundle.
                            throw;
                        }
                    }
                }
                else
                {
                    throw new Exception("No processing found in bundle.");
                }

                // Reached only when every action succeeded without returning pending.
                await ConfirmBundle(bundleContents, context.GetLog()).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                // Adds the exception to the context log before that log is sent with the
                // rejection.
                context.AddException(ex);

                // If BundleId is not a valid GUID, new Guid throws out of this catch, and
                // ProcessPendingProcess rejects by its own id instead.
                await RejectPendingProcess(
                        new Guid(bundleContents.BundleId),
                        context.GetLog().ToString(Newtonsoft.Json.Formatting.Indented), context.GetActionState().ToString(), false
                    )
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Fills the context from the bundle. Any parse failure here throws, and the run is
        /// rejected before any action executes.
        /// </summary>
        private async Task UpdateContext(Actions.ActionContext context)
        {
            var bundleContents = context.Contents;
            context.BasePath = _configurationSettings.BasePath;

            // InstanceId must parse as a GUID; it is also the key used to fetch the form document
            // below.
            context.Instance = new Instance
            {
                RefId = context.Contents.RefId,
                Id = new Guid(bundleContents.InstanceId)
            };

            context.Template = new Template
            {
                FormId = bundleContents.FormId
            };

            context.InvokerConsumer = bundleContents.Customer;

            var xmlMeta = new XmlDocument();
            // Throws on invalid meta XML, failing the run.
            xmlMeta.LoadXml(bundleContents.ModelMetaXml);

            context.CoreModel = new eDocument.Core.Model.CoreModel();
            context.CoreModel.LoadMetaXml(xmlMeta);

            // "base" must be a JSON string value holding the fields XML; otherwise the cast
            // throws.
            var baseModel = ((JValue)bundleContents.Models["base"]).Value<string>();
            context.CoreModel.LoadFieldsXml(baseModel);

            var taskModels = bundleContents.Models["taskModels"] as JObject;

            // Each task model is parsed as a separate change set and applied onto the base model,
            // one after another in property order.
            if (taskModels != null)
                foreach (var task in taskModels.Properties())
                {
                    var taskModel = taskModels[task.Name];
                    if (taskModel == null)
                        continue;

                    var changesModel = new eDocument.Core.Model.CoreModel();
                    var changesXml = ((JValue)taskModel).Value<string>();

                    changesModel.LoadFieldsXml(changesXml);
                    context.CoreModel.ApplyChanges(changesModel);
                }

            // Snapshot of the merged fields XML, taken after all task changes have been applied.
            context.FieldsXml = context.CoreModel.GetFieldsXml().OuterXml;

            context.Document = await _vapourApiClient.GetForm(context.Instance.Id)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the collected log as a JSON object, unlike rejection, which sends it as indented
        /// text.
        /// </summary>
        private Task ConfirmBundle(BundleContents bundleContents, JObject log)
        {
            Log.Info($"ConfirmBundle({bundleContents.BundleId}, {log})");

            return _vapourApiClient.ConfirmBundle(bundleContents.BundleId, log);
        }

        private async Task<BundleContents> DownloadProcessData(Guid pendingProcessId)
        {
            Log.Info($"DownloadProcessData({pendingProcessId})");

            var bundleContents = await _vaultClient.DownloadBundleContents(pendingProcessId)
                .ConfigureAwait(false);

            return bundleContents;
        }


        /// <summary>
        /// Reports a failed or pending run. isPending is true only for the pending path. API errors
        /// are logged and swallowed, so callers never see a failed rejection.
        /// </summary>
        private async Task RejectPendingProcess(Guid pendingProcessId, string log, string actionState = null, bool isPending = false)
        {
            try
            {
                Log.Info($"RejectPendingProcess({pendingProcessId}, {log})");

                await _vapourApiClient.RejectPendingProcess(pendingProcessId, log, actionState, isPending)
                    .ConfigureAwait(false);

                Log.Info($"Pending process rejected {pendingProcessId}");
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        #endregion
    }
}
