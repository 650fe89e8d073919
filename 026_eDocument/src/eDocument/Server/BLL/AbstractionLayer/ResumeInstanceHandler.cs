/*
 * Resumes a saved document instance for a submit user or an admin user and returns its model, XML
 * and current task. Process first runs the base class loading. It then checks the instance's
 * period, moves the instance to the template's current version if the template asks for that,
 * picks or creates the uncommitted InstanceTask the session works on, and rejects resumes of
 * submitted work. With a diff specifier it loads a second copy of the model, applies tasks up to a
 * chosen earlier task, and lets the model load the differences. Finally it takes the edit lock,
 * fills the response and runs the Resume flow, sharing base-class state (_model, _case,
 * _instanceRow, _template, Request, Response) with the private helpers.
 */
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Integration;
using eDocument.Model;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Api;
using Common.Logging;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// Handler for one resume request: Process drives every other member and reads the state the
    /// base Process leaves behind.
    /// </summary>
    public sealed class ResumeInstanceHandler : GetModelHandler
    {
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly FlowHandler _flowHandler;
        private readonly ICaseHandler _caseHandler;
        private readonly SubscriptionRepository _subscriptionRepository;
        private readonly PeriodOnSubscriptionRepository _periodOnSubscriptionRepository;
        private readonly IClock _clock;

        /// <summary>
        /// Diff specifier for comparing against the model with no tasks applied.
        /// TranslateDiffIdToInstanceTaskId returns null for it, so the diff copy stays as loaded
        /// with ApplyTasks.None.
        /// </summary>
        internal const string DIFFTYPE_START = "start";
        /// <summary>
        /// Diff specifier for comparing against the latest earlier task made at the same flow
        /// endpoint as the case's current status.
        /// </summary>
        internal const string DIFFTYPE_PREVIOUS_ENDPOINT_VISIT = "prevEndpoint";

        private static readonly ILog Log = LogManager.GetLogger(typeof(ResumeInstanceHandler).FullName);

        public ResumeInstanceHandler(
            TemplateVersionRepository templateVersionRepository,
            ICoreModelRepository coreModelRepository,
            TemplateRepository templateRepository,
            InstanceRepository instanceRepository,
            TemplateAccessHelper templateAccessHelper,
            ICaseHandler caseHandler,
            IDbFactory dbFactory,
            FlowHandler flowHandler,
            SubscriptionRepository subscriptionRepository,
            PeriodOnSubscriptionRepository periodOnSubscriptionRepository,
            IClock clock,
            FlowObjectRepository flowObjectRepository)
            : base(templateVersionRepository, coreModelRepository, templateRepository, instanceRepository, templateAccessHelper, caseHandler, dbFactory, flowObjectRepository)
        {
            _templateVersionRepository = templateVersionRepository;
            _coreModelRepository = coreModelRepository;
            _caseHandler = caseHandler;
            // _dbFactory is a base-class field, set here as well; every database context opened in
            // this class comes from it.
            this._dbFactory = dbFactory;
            _flowHandler = flowHandler;
            _subscriptionRepository = subscriptionRepository;
            _periodOnSubscriptionRepository = periodOnSubscriptionRepository;
            _clock = clock;
        }

        /// <summary>
        /// Decides whether submitted work may still be opened. Either ignore flag allows it.
        /// Without a case, the instance row's IsSubmitted flag decides. With a case, access needs
        /// admin read permission or an uncommitted task of the submit user; anything else returns
        /// false.
        /// </summary>
        private bool CanResumeBasedOnSubmittedStatus(ICoreModel model)
        {
            if (Request.IgnoreSubmitUser ||
                Request.IgnoreIsSubmitted)
            {
                return true;
            }
            else if (_case == null)
            {
                // No case to verify against => verify instance
                return !_instanceRow.IsSubmitted;
            }
            else
            {
                // Verify against case and possibly against instance task
                using (PriroroContext db = _dbFactory.CreateDbContext())
                {
                    // An admin id without read permission does not fail here; it falls through to
                    // the submit-user check below.
                    if (Request.AdminUserId != null)
                    {
                        FlowStatus status = db.FlowStatuses.Single(s => s.Id == _case.FlowStatusId);
                        AdminUserOnFlowEndpoint adminUserPermission = db.AdminUsersOnFlowEndpoint.SingleOrDefault(u => u.AdminUserId == Request.AdminUserId.Value && u.FlowEndpointId == status.ParentEndpointId);
                        // The check is case-insensitive and substring based; for example, "rw"
                        // becomes "RW", which contains "R", so the resume is allowed.
                        if (adminUserPermission?.Permissions != null && adminUserPermission.Permissions.ToUpperInvariant().Contains("R"))
                        {
                            // Admin user has the read permission to the case => resume. Don't verify that instance task has been submitted, as this is undefined semantics.
                            return true;
                        }
                    }

                    // An open (uncommitted) task owned by the submit user means their work is not
                    // yet submitted, so they may resume it.
                    InstanceTask uncommitedTask = Request.SubmitUser != null ? GetUncommitedTaskForRequestingUser(db) : null;
                    if (uncommitedTask != null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns false after recording a failure on Response through Fail, so the caller only has
        /// to return Response.
        /// </summary>
        private bool IsWithinValidPeriod(Instance instanceRow)
        {
            // Users logged in as admin skip both the access-period check and the
            // subscription-period check.
            if (_isLoggedInAsAdminUser) return true;

            var instanceAccessResult = InstanceAccessHelper.IsWithinValidPeriod(instanceRow);
            if (!(bool)instanceAccessResult)
            {
                Fail(instanceAccessResult.Resource, instanceAccessResult.Args);
                return false;
            }

            // Instances tied to a subscription period may only be resumed during the period that
            // is current today for the subscriber's subscription to this template.
            var period = instanceRow.PeriodOnSubscriptionId;
            if (period != null)
            {
                var subscription = _subscriptionRepository.GetBySubscribedByCustomerIdAndTemplateId(Request.SubscriberConsumerID, _template.Id);
                var currentPeriod = _periodOnSubscriptionRepository.GetCurrentPeriodBySubscriptionIdAndDate(subscription.Id, _clock.Now.Date);
                // For example, an instance saved in last month's period is rejected with
                // period_not_correct once a new period has become current.
                if (period != currentPeriod.Id)
                {
                    Fail(nameof(global::eDocument.Server.Resources.Errors.period_not_correct));
                    return false;
                }
            }

            return true;
        }

        public override ResumevlaRenInstanceResponse Process(ResumevlaRenInstanceRequest request)
        {
            // The base call loads the instance, template, model and case; on failure Response is
            // already marked unsuccessful and is returned unchanged.
            base.Process(request);

            if (!Response.IsSuccess) return Response;
            if (!IsWithinValidPeriod(_instanceRow))
            {
                return Response;
            }

            Guid? instanceDiffTaskId;
            ICoreModel modelWithCorrectTask;
            priroRo priroro;

            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // This runs before EnsureTask and the diff so that both work with the updated
                // version. GetEDocumentObject below reads _instanceRow.TemplateVersionId, which
                // UpdateTemplateVersion changes.
                if (_template.UpdateSavedToCurrentVersion) UpdateTemplateVersion(_instanceRow, _template, _model, db);

                // Sets _model.TaskId and may set _model.IsReadOnly. The diff lookup and the
                // InstanceTask load below depend on that TaskId, so this must run first.
                EnsureTask(_instanceRow);
                if (!CanResumeBasedOnSubmittedStatus(_model))
                {
                    return Fail("instance_submitted");
                }

                // The diff path needs _case, because it reads the case's flow status to find the
                // current endpoint.
                if (!string.IsNullOrWhiteSpace(_diffId))
                {
                    FlowStatus status = db.FlowStatuses.Where(s => s.Id == _case.FlowStatusId).Single();
                    // Guid.Empty stands for "no current task", so the search then excludes no
                    // task.
                    instanceDiffTaskId = TranslateDiffIdToInstanceTaskId(_instanceRow.Id, _diffId, status.ParentEndpointId, _model.TaskId ?? Guid.Empty);
                    // A fresh copy with no tasks applied. Applying tasks only up to the translated
                    // task rebuilds the model as it was at that point; for "start" it stays at the
                    // base state.
                    modelWithCorrectTask = _coreModelRepository.GetCoreModelAsObject(_instanceRow.Id, ApplyTasks.None);
                    if (instanceDiffTaskId != null) _caseHandler.ApplyTasks(modelWithCorrectTask, instanceDiffTaskId, true);
                    priroro = _templateVersionRepository.GetEDocumentObject(_instanceRow.TemplateVersionId);
                    _model.LoadDiff(modelWithCorrectTask, priroro);
                }
            }

            // The task chosen by EnsureTask is returned to the caller. A task flagged as deleted
            // ends the resume with instance_deleted.
            if (_model.TaskId != null)
            {
                using (PriroroContext db = _dbFactory.CreateDbContext())
                {
                    Response.InstanceTask = db.InstanceTasks.Single(t => t.Id == _model.TaskId);
                }

                if (Response.InstanceTask.IsDeleted)
                {
                    return Fail(nameof(global::eDocument.Server.Resources.Errors.instance_deleted));
                }
            }

            Response.FormId = _template.FormId;

            // The lock asked for is held by the resuming user; held by another, the model opens read-only.
            if (request.GetLock && !LockHandler.GetLock(_instanceRow.Id, request.AdminUserId?.ToString() ?? request.SubmitUser?.Username, request.SessionDurationMinutes ?? LockHandler.DefaultSessionDurationMinutes))
                _model.IsReadOnly = true;

            // A plain substring test on the consumer's module list string.
            bool vaultAdditionalmodule = !string.IsNullOrWhiteSpace(Consumer.AdditionalModules) && Consumer.AdditionalModules.Contains("priroro-vault");

            // With the priroro-vault module the model is returned even after a failure, so callers
            // can read it.
            if (Response.IsSuccess || vaultAdditionalmodule)
            {
                Response.Model = _model;
                Response.ModelXml = _model.ExtractXml(false, false, true).OuterXml;
            }

            // The Resume flow runs whether or not earlier steps failed, and the flow handler is
            // disposed when the block ends.
            using (_flowHandler)
            {
                _flowHandler.ExecuteFlow(_instanceRow.Id, FlowType.Resume, request.SubmitUser != null ? request.SubmitUser.Username : string.Empty, null, null, false);
            }

            // Reports admin access only on success; on failure the flag is left unset.
            if (Response.IsSuccess)
                Response.AccessAsAdmin = _accessAsAdmin;

            return Response;
        }

        /// <summary>
        /// Ensure a Task entity exists for the request to use.
        ///  - Submitting or saving requires a Task to operate on
        ///  - Submit endpoint requires a SubmitUser entry associated with the Task.
        /// </summary>
        private void EnsureTask(Instance instanceRow)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // Only adds the task to the context; the caller is responsible for SaveChanges.
                void CreateTask()
                {
                    InstanceTask task = new InstanceTask
                    {
                        Id = Guid.NewGuid(),
                        AdminUserId = Request.AdminUserId,
                        CreatedOn = _clock.Now,
                        RootInstanceId = _case.InstanceId,
                        FlowStatusId = _case.FlowStatusId,
                    };

                    // Create task
                    db.InstanceTasks.Add(task);

                    // The new task becomes the one the session saves into.
                    _model.TaskId = task.Id;

                    InstanceTask.Log.Debug(string.Format("Instance {0}: {1}.{2}()", instanceRow.Id, nameof(ResumeInstanceHandler), nameof(EnsureTask)) + "\nCreating new un-committed task:\n" + Newtonsoft.Json.JsonConvert.SerializeObject(task, Newtonsoft.Json.Formatting.Indented));
                }

                // Admin access branch. It needs a non-null _case and Request.AdminUserId, because
                // both are dereferenced here.
                if (_accessAsAdmin)
                {
                    // Notice: Resumes from awaiting check requires unlocking for admin users
                    ICaseInfo caseInfo = _caseHandler.GetCaseHelper(_case.Id, Request.AdminUserId.Value);

                    // The model is editable only when the case status is unlocked and the admin
                    // has write permission. A locked case, or one without write permission,
                    // becomes read-only, and no task is created or changed.
                    _model.IsReadOnly = !(!caseInfo.Status.IsLocked && _caseHandler.HasWritePermission(caseInfo.Permissions));

                    // Uncommitted tasks of the case's root instance; any existing one is work in
                    // progress.
                    IQueryable<InstanceTask> tasks = db.InstanceTasks.Where(task => task.RootInstanceId == _case.InstanceId && !task.IsCommited);
                    if (!tasks.Any())
                    {
                        if (!_model.IsReadOnly)
                        {
                            // Create new task
                            CreateTask();

                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        if (!_model.IsReadOnly)
                        {
                            // The newest open task decides whether the session continues it or
                            // takes over from it.
                            InstanceTask latestTask = tasks.OrderByDescending(t => t.CreatedOn).First();

                            // Reuse happens when the open task belongs to the same admin, or to
                            // the same submit user looked up by username.
                            if ((latestTask.AdminUserId != null && latestTask.AdminUserId == Request.AdminUserId)
                                || (latestTask.SubmitUserId != null && Request.SubmitUser != null && latestTask.SubmitUserId == db.SubmitUsers.SingleOrDefault(x => x.Username == Request.SubmitUser.Username)?.Id))
                            {
                                // There exists an unsaved instance task from the admin user already, simply use that one
                                _model.TaskId = latestTask.Id;
                            }
                            else
                            {
                                // Copy last task to new task
                                InstanceTask task = new InstanceTask
                                {
                                    Id = Guid.NewGuid(),
                                    AdminUserId = Request.AdminUserId,
                                    CreatedOn = _clock.Now,
                                    RootInstanceId = _case.InstanceId,
                                    PreviousTaskId = latestTask.Id,
                                    FlowStatusId = _case.FlowStatusId,
                                };

                                // Another user's open task is closed and chained through
                                // PreviousTaskId to the new one, so only the requester's task
                                // stays open.
                                latestTask.IsCommited = true;

                                InstanceTask.Log.Debug(string.Format("Instance {0}: {1}.{2}()", instanceRow.Id, nameof(ResumeInstanceHandler), nameof(EnsureTask)) +
                                    "\nCommiting the latest task:\n" + Newtonsoft.Json.JsonConvert.SerializeObject(latestTask, Newtonsoft.Json.Formatting.Indented) +
                                    "\n\nCreating new un-committed task:\n" + Newtonsoft.Json.JsonConvert.SerializeObject(task, Newtonsoft.Json.Formatting.Indented));

                                db.InstanceTasks.Add(task);
                                _model.TaskId = task.Id;
                            }

                            db.SaveChanges();
                        }
                    }
                }

                // Is submit user with save or submit user
                if (!_isLoggedInAsAdminUser && Request.SubmitUser != null)
                {
                    // Runs after the admin branch, so when both apply, the submit user's own open
                    // task replaces any TaskId set above. When none is found, TaskId keeps its
                    // previous value.
                    InstanceTask uncommitedTask = GetUncommitedTaskForRequestingUser(db);
                    if (uncommitedTask != null)
                    {
                        _model.TaskId = uncommitedTask.Id;
                    }
                }
            }
        }

        private InstanceTask GetUncommitedTaskForRequestingUser(PriroroContext db)
        {
            InstanceTask uncommitedTask;
            // Joins tasks to their submit users by SubmitUserId, so tasks without a submit user
            // never match. SingleOrDefault throws if the user has more than one open task on the
            // instance.
            uncommitedTask = db.InstanceTasks.Join(db.SubmitUsers, task => task.SubmitUserId, user => user.Id, (task, user) => new { task, user })
                .Where(x => x.task.RootInstanceId == _model.eDocumentInstanceID &&
                    !x.task.IsCommited &&
                    x.user.Username == Request.SubmitUser.Username)
                .Select(x => x.task).SingleOrDefault();
            return uncommitedTask;
        }

        /// <summary>
        /// Multiple endpoints can update template version.
        /// </summary>
        private void UpdateTemplateVersion(Instance eDocumentInstanceRow, Template template, ICoreModel model, PriroroContext db)
        {
            // Nothing is written when the instance already uses the template's current version.
            if (eDocumentInstanceRow.TemplateVersionId != template.CurrentVersionId)
            {
                TemplateVersion newTemplateVersion = _templateVersionRepository.GetByVersionId(template.CurrentVersionId);
                // The in-memory row, the database row and the core model metadata are all updated,
                // so later reads in this request see the same version.
                eDocumentInstanceRow.TemplateVersionId = template.CurrentVersionId;

                // Update in db also
                Instance instanceEntity = db.Instances.Single(i => i.Id == eDocumentInstanceRow.Id);
                instanceEntity.TemplateVersionId = eDocumentInstanceRow.TemplateVersionId;
                db.SaveChanges();

                // Update in core model
                model.eDocumentTemplateVersionID = template.CurrentVersionId;
                model.eDocumentTemplateVersionNumber = Convert.ToInt32(newTemplateVersion.Version);
                _coreModelRepository.SaveMeta(model, eDocumentInstanceRow.Id);
            }
        }

        /// <summary>
        /// Maps a diff specifier to the task whose state the diff copy should be rebuilt to.
        /// "start" gives null (no tasks). "prevEndpoint" gives the newest other task whose status
        /// belongs to currentEndpointId, or null if there is none. Any other value throws.
        /// </summary>
        private Guid? TranslateDiffIdToInstanceTaskId(Guid instanceId, string diffId, Guid currentEndpointId, Guid currentTaskId)
        {
            if (diffId == DIFFTYPE_START)
            {
                return null;
            }
            else if (diffId == DIFFTYPE_PREVIOUS_ENDPOINT_VISIT)
            {
                using (PriroroContext db = _dbFactory.CreateDbContext())
                {
                    // Pairs each task with its flow status so each task's endpoint can be
                    // compared. The current task is excluded so a task never diffs against itself.
                    var tasksWithStatus = from task in db.InstanceTasks
                                          join status in db.FlowStatuses on task.FlowStatusId equals status.Id
                                          where task.RootInstanceId == instanceId &&
                                                task.Id != currentTaskId // Remove current task from result set
                                          orderby task.CreatedOn descending // Latest first
                                          select new { task, status } into combined
                                          select new { combined.task, combined.status };

                    // The newest match wins. For example, with tasks T3 (current, endpoint A), T2
                    // (endpoint B) and T1 (endpoint A), T3 is excluded, T2 is skipped, and T1 is
                    // returned.
                    foreach (var task in tasksWithStatus)
                    {
                        if (task.status.ParentEndpointId == currentEndpointId)
                        {
                            return task.task.Id;
                        }
                    }

                    return null;
                }
            }
            else throw new Exception("Unknown diff-specifier");
        }
    }
}
