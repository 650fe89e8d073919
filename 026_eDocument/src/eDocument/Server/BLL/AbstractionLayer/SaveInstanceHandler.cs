/*
 * Saves a document instance. It finds the row by instance ID, or else by submit username plus
 * reference number, and authorizes the caller. A caller with a task must be the user the task is
 * assigned to; any other caller goes through the general user access check. It then creates or
 * updates the row and stores the model. A task save stores only the changes; any other save stores
 * the whole model. After that it may push the instance to KS minside, runs pre-save hooks, names
 * the instance and saves the row. Post-processing then updates prefill data, runs the save flow
 * and the post-save hooks, and the handler fills the response. A single database context spans the
 * whole call and is committed several times along the way.
 */
using eDocument.Integration.KsFiks;
using System;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Hooks;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Server.BLL.Flow;
using eDocument.Server.BLL.PrefillSupport;
using eDocument.Server.Hooks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Instance = eDocument.Model.Instance;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// Request handler whose Process method drives the whole save. Dispose also releases the flow
    /// handler.
    /// </summary>
    internal sealed class SaveInstanceHandler : PersistInstanceHandler<SavevlaRenInstanceRequest, SavevlaRenInstanceResponse>
    {
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly IPrefillUpdater _prefillUpdater;
        private readonly IInstanceRepository _instanceRepository;

        private readonly FlowHandler _flowHandler;

        private readonly LicenseHandler _licenseHandler;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly TemplateVersionRepository _templateVersionRepository;

        private readonly ITemplateRepository _eDocumentTemplate;
        private readonly IClock _clock;
        public SaveInstanceHandler(LicenseHandler licenseHandler, ICoreModelRepository coreModelRepository, IConfigurationSettings configurationSettings, TemplateVersionRepository templateVersionRepository, FlowHandler flowHandler, ITemplateRepository eDocumentTemplate, IInstanceRepository eDocumentInstance, ITemplateAccessHelper templateAccessHelper, IPrefillUpdater asyncPrefillUpdater, ISubmitUserRepository submitUserRepository, IClock clock)
            : base(submitUserRepository, templateAccessHelper, eDocumentTemplate, coreModelRepository, eDocumentInstance, clock)
        {
            _licenseHandler = licenseHandler;
            _coreModelRepository = coreModelRepository;
            _configurationSettings = configurationSettings;
            _templateVersionRepository = templateVersionRepository;
            _prefillUpdater = asyncPrefillUpdater;
            _clock = clock;
            _instanceRepository = eDocumentInstance;
            _flowHandler = flowHandler;
            _eDocumentTemplate = eDocumentTemplate;
        }

        public override SavevlaRenInstanceResponse Process(SavevlaRenInstanceRequest request)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                // The fallback lookup runs only when the ID matches nothing and a submit user is
                // given. SingleOrDefault throws if the username and reference number match more
                // than one instance.
                var instance = context.Instances.SingleOrDefault(i => i.Id == request.eDocumentInstanceID);
                if (instance == null && request.SubmitUser != null)
                {
                    instance = (from i in context.Instances
                                join user in context.SubmitUsers on i.SubmitUserId equals user.Id
                                where user.Username == request.SubmitUser.Username && i.RefId == request.ReferenceNumber
                                select i)
                        .SingleOrDefault();
                }
                // An instance counts as new only when neither lookup found a row.
                var isNewInstance = instance == null;

                var model = request.Model;
                
                InstanceTask task = null;

                if(model.TaskId != null && model.TaskId != Guid.Empty)
                {
                    // Single throws if the task ID in the model has no row, so an unknown task
                    // aborts the save with an exception rather than a failure response.
                    task = context.InstanceTasks.Single(t => t.Id == model.TaskId);
                }

                // For an existing instance, a consumer without access ends the call with the
                // Response as it stands.
                if (!isNewInstance && !ConsumerHasAccess(request)) return Response;

                if (task != null)
                {
                    // A task may only be saved against the existing instance that is its root.
                    if (isNewInstance || task.RootInstanceId != instance.Id) return Fail("instanceid_mismatch");
                    // An admin user assignment is checked before a submit user assignment. A task
                    // with both set is therefore authorized only by its admin user.
                    if (task.AdminUserId.HasValue)
                    {
                        if (string.IsNullOrWhiteSpace(request.ApiUser.AdminUserId))
                            return Fail("Must be logged in as AdminUser to save task assigned to AdminUser.");
                        // The Guid constructor throws if the admin user ID string is not in a GUID
                        // format.
                        var adminUserId = new Guid(request.ApiUser.AdminUserId);

                        if (task.AdminUserId != adminUserId)
                            return Fail("Task must be saved by the AdminUer it is assigned to.");
                    }
                    else if (task.SubmitUserId.HasValue)
                    {
                        var submitUser = context.SubmitUsers.SingleOrDefault(s => s.Username == request.SubmitUser.Username);
                        if (submitUser == null || submitUser.Id != task.SubmitUserId)
                            return Fail("Task must be saved by the SubmitUser it is assigned to.");
                    }
                    else
                        return Fail("Cannot authorize save, as neither AdminUserId nor SubmitUserId is set on the task.");

                }
                else
                {
                    // Without a task, only existing instances get the user access check; new
                    // instances skip it.
                    if (!isNewInstance && !UserHasAccess(request, instance)) return Response;
                }

                if(!isNewInstance)
                {
                    var validPeriodResult = this.InstanceAccessHelper.IsWithinValidPeriod(instance);
                    // The validity result converts to a bool and carries the resource key and
                    // arguments for the failure message.
                    if (!validPeriodResult) return Fail(validPeriodResult.Resource, validPeriodResult.Args);
                }

                var coreModel = (CoreModel)model;
                if (isNewInstance)
                {
                    instance = CreateInstanceRow(request, coreModel, Operation.Save, _clock.Now, context);
                    // With IgnoreSubmitUser, a new instance gets a random external reference,
                    // which is returned in the response further down.
                    if (request.IgnoreSubmitUser) instance.ExternalReferenceId = Guid.NewGuid().ToString();
                }
                else
                {
                    // A submitted instance can still be changed through a task, but a plain save
                    // fails.
                    if (instance.IsSubmitted && task == null) return Fail("instance_submitted");
                    UpdateInstanceRow(request, instance, Operation.Save, _clock.Now);
                }

                // Commits the created or updated row before any model data is stored.
                context.SaveChanges();

                if (task != null)
                {
                    // For a task save, only the extracted changes are stored, keyed by the task ID
                    // rather than the instance ID. The task's update time is then stamped and
                    // committed.
                    var delta = coreModel.ExtractChanges();

                    _coreModelRepository.SaveCoreModel(delta, coreModel.TaskId.Value);

                    task.UpdatedOn = _clock.Now;
                    context.SaveChanges();
                }
                else
                {
                    // A plain save stores the full model under the instance ID taken from the
                    // request.
                    _coreModelRepository.SaveCoreModel((ICoreModel)coreModel, request.eDocumentInstanceID);
                }

                // A factory rather than a built object: each hook run calls it again. Pre-save and
                // post-save hooks therefore each read the committed model as it stands at that
                // moment, and uncommitted task changes are left out.
                Func<SaveInstanceHook.Context> createContext = () => new SaveInstanceHook.Context
                                                                     {
                                                                         Instance = instance,
                                                                         IsNewInstance = isNewInstance,
                                                                         Document = _templateVersionRepository.GetEDocumentObject(instance.TemplateVersionId),
                                                                         Model = _coreModelRepository.GetCoreModelAsObject(instance.Id, ApplyTasks.CommittedOnly),
                                                                         Customer = Consumer
                                                                     };

                // Runs before the pre-save hooks. Any exception from it propagates and ends the
                // call before the row is saved and before post-processing.
                SendToKsFiks(instance, coreModel);

                HookHelper.ExecuteHooks<SaveInstanceHook, SaveInstanceHook.Context>(createContext, (hook, hookContext) => hook.PreSave(hookContext), ServiceLocator);  
                var template = _eDocumentTemplate.GetByTemplateVersionId(instance.TemplateVersionId);
                // The instance name is derived from the model and the template of the instance's
                // template version.
                _instanceRepository.SetInstanceName(instance, coreModel, template);

                // A false result ends the call with the Response as it stands.
                if (!SaveInstanceRow(request, instance, coreModel, context)) return Response;

                PostProcessing(request, instance, createContext, coreModel);

                Success();
                // The message is cleared after marking success.
                Response.Message = null;
                Response.CreatedNewInstance = isNewInstance;

                if (instance.SavedOn.HasValue)
                    Response.SavedOn = instance.SavedOn.Value;
                if (Request.IgnoreSubmitUser && !string.IsNullOrWhiteSpace(instance.ExternalReferenceId))
                    Response.ExternalReferenceID = instance.ExternalReferenceId;

                // Final commit, covering changes made to the tracked instance after the earlier
                // commits, such as its name.
                context.SaveChanges();

                return Response;
            }
        }

        /// <summary>
        /// Sends only when all of these hold: the user's security level is 3 or 4, the license has
        /// the ksMinSide module, and the customer JSON has a ksMinSide section. In that section,
        /// enableKsMinSide must equal "true" after lowercasing, and the organisation ID,
        /// integration ID and password must all be non-blank. For example, an enableKsMinSide of
        /// "True" lowercases to "true" and passes, while "yes" skips the send.
        /// </summary>
        private void SendToKsFiks(Instance instance, CoreModel model)
        {
            // Blocks on the license lookup through Result.
            var licenseInfo = _licenseHandler.GetLicenseInfo(Consumer.Username, true).Result;

            if (model.AuthenticatedUserSecurityLevel == 3 || model.AuthenticatedUserSecurityLevel == 4)
            {
                if (licenseInfo.ContainsModule("ksMinSide") && !string.IsNullOrWhiteSpace(Consumer.JsonProperties))
                {
                    var customerJsonProperties = JObject.Parse(Consumer.JsonProperties);

                    var ksMinSideEnabled = customerJsonProperties["ksMinSide"]?["enableKsMinSide"]?.ToString().ToLower();
                    var fiksOrgId = customerJsonProperties["ksMinSide"]?["fiksOrganisasjonId"]?.ToString();
                    var fiksIdentifier = customerJsonProperties["ksMinSide"]?["integrasjonsId"]?.ToString();
                    var fiksPassord = customerJsonProperties["ksMinSide"]?["integrasjonsPwd"]?.ToString();

                    if (!string.IsNullOrWhiteSpace(ksMinSideEnabled) && ksMinSideEnabled == "true"
                        && !string.IsNullOrWhiteSpace(fiksOrgId)
                        && !string.IsNullOrWhiteSpace(fiksIdentifier)
                        && !string.IsNullOrWhiteSpace(fiksPassord))
                    {
                        var minSideService = new MinSideService();
                        try
                        {
                            // The save runs on the thread pool and the caller waits for it. The
                            // whole push is synchronous from this handler's view.
                            var t = Task.Run(() => minSideService.Save(
                                _templateVersionRepository.GetEDocumentObject(instance.TemplateVersionId),
                                 Consumer,
                                 model,
                                 instance));
                            t.Wait();
                        }
                        catch (AggregateException e) when (e.InnerException != null)
                        {
                            throw e.InnerException;
                        }
                    }

                }
            }
        }

        private void PostProcessing(PersistEDocumentInstanceRequest request, Instance instance, Func<SaveInstanceHook.Context> createContext, ICoreModel model)
        {
            if (_configurationSettings.UpdatePrefillDataOnSave)
            {
                // Prefill data is updated only when the setting is on and the instance has a
                // non-empty submit user ID.
                if (instance.SubmitUserId != Guid.Empty) _prefillUpdater.Update(model, instance.SubmitUserId, instance.TemplateVersionId);
            }

            // The flow is keyed by the request's instance ID. The username is the empty string
            // when there is no submit user. A null result leaves the flow status and endpoint in
            // the response unset.
            var flowResult = _flowHandler.ExecuteFlow(request.eDocumentInstanceID, FlowType.Save, request.SubmitUser != null ? request.SubmitUser.Username : string.Empty, null, model);
            if (flowResult != null)
            {
                Response.UpdatedFlowStatusName = flowResult.CurrentStatus;
                Response.UpdatedFlowEndpointName = flowResult.CurrentEndpoint;
            }

            // Post-save hooks run last, after the flow, with a freshly built context.
            HookHelper.ExecuteHooks<SaveInstanceHook, SaveInstanceHook.Context>(createContext, (hook, context) => hook.PostSave(context), ServiceLocator);
        }

        public override void Dispose()
        {
            // The base resources are released first, then the flow handler this class holds.
            base.Dispose();

            _flowHandler.Dispose();
        }
    }
}
