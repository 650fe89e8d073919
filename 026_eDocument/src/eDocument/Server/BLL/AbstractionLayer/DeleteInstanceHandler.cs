/*
 * Deletes a document instance on behalf of the calling consumer. Generate loads the instance row
 * and, unless it is already flagged deleted, first notifies KS Min Side when the consumer is
 * licensed and configured for it. It then runs the PreDelete hooks and looks up the consumer's
 * subscription to the instance's template. A workflow subscription deletes the user's newest task,
 * while a non-workflow one deletes the instance itself. Success is then reported and the
 * PostDelete hooks run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using eDocument.Core.Actions;
using eDocument.Core.Hooks;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Integration.KsFiks;
using eDocument.Model;
using eDocument.Server.Hooks;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;
using Instance = eDocument.Model.Instance;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class DeleteInstanceHandler : GetInstanceDataHandler<DeleteInstanceRequest, DeleteInstanceResponse>
    {
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly LicenseHandler _licenseHandler;
        /// <summary>
        /// Holds the FileSystemAttachmentRepository passed separately from the
        /// IAttachmentRepository handed to the base class; only this one is used here to delete
        /// attachment files.
        /// </summary>
        private readonly FileSystemAttachmentRepository _attachmentRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly TemplateRepository _templateRepository;
        private readonly IDbFactory _dbFactory;

        public DeleteInstanceHandler(
            ICoreModelRepository coreModelRepository,
            IInstanceAccessHelper instanceAccessHelper,
            IAttachmentRepository attachmentRepository,
            IResourceRepository resourceRepository,
            LicenseHandler licenseHandler,
            FileSystemAttachmentRepository attachmentRepository1,
            TemplateVersionRepository templateVersionRepository,
            TemplateRepository templateRepository,
            IDbFactory dbFactory,
            IInstanceRepository instanceRepository
        ) : base(templateVersionRepository, instanceRepository, coreModelRepository, instanceAccessHelper, attachmentRepository, resourceRepository, dbFactory)
        {
            _coreModelRepository = coreModelRepository;
            _licenseHandler = licenseHandler;
            _attachmentRepository = attachmentRepository1;
            _templateVersionRepository = templateVersionRepository;
            _templateRepository = templateRepository;
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Overridden to false because this handler also deletes instances that were saved but
        /// never submitted.
        /// </summary>
        protected override bool RequireSubmitted => false;

        protected override void Generate(DeleteInstanceRequest request, priroRo document, ICoreModel model, IConsumer consumer, Guid instanceId)
        {
            using (PriroroContext db = _dbFactory.CreateDbContext())
            {
                // Single throws when no row has this id. An already deleted row only produces a
                // success message quoting the request id.
                Instance instance = db.Instances.Single(i => i.Id == instanceId);
                if (instance.IsDeleted == false)
                {
                    // Runs before the hooks and before any database change, so an exception from
                    // the external service stops the deletion with nothing changed locally.
                    DeleteToKsFiks(instance);

                    // Both the pre-delete and post-delete hook runs share this factory. Any
                    // context built for PostDelete therefore reads the core model and template
                    // after the deletion has taken place.
                    Func<DeleteInstanceHook.Context> contextFn = () =>
                    {
                        DeleteInstanceHook.Context context = new DeleteInstanceHook.Context();

                        context.Instance = instance;
                        context.Model = _coreModelRepository.GetCoreModelAsObject(instance.Id, ApplyTasks.CommittedOnly);
                        context.Document = _templateVersionRepository.GetEDocumentObject(instance.TemplateVersionId);

                        return context;
                    };
                    HookHelper.ExecuteHooks<DeleteInstanceHook, DeleteInstanceHook.Context>(contextFn, (hook, context) => hook.PreDelete(context), ServiceLocator);

                    {
                        global::eDocument.Model.Template templateRow = _templateRepository.GetByInstanceId(instance.Id);
                        // Single requires exactly one subscription for this template and consumer;
                        // none or several throw. A FlowProcessId on that subscription selects the
                        // workflow path.
                        global::eDocument.Model.Subscription subscription = db.Subscriptions.Where(s => s.TemplateId == templateRow.Id && s.SubscribedByCustomerId == consumer.Id).Single();

                        if (subscription.FlowProcessId.HasValue)
                            DeleteInstanceWorkflow(request, instance, db);
                        else
                            DeleteInstanceNotWorkflow(request, instance, db);
                    }
                    // Success is set before the PostDelete hooks run.
                    Success(null);
                    HookHelper.ExecuteHooks<DeleteInstanceHook, DeleteInstanceHook.Context>(contextFn, (hook, context) => hook.PostDelete(context), ServiceLocator);
                }
                else Success("Instance with id = [{0}] is already deleted.", request.eDocumentInstanceID);
            }
        }

        /// <summary>
        /// Acts only when the license holds the ksMinSide module and the consumer's JSON properties
        /// give enableKsMinSide as "true" and give non-blank organisation id, integration id and
        /// password. A saved but unsubmitted instance goes through DeleteDraft, and every other
        /// state goes through Delete.
        /// </summary>
        private void DeleteToKsFiks(Instance instance)
        {
            // Blocks on the asynchronous license lookup with Result, because Generate is
            // synchronous.
            LicenseInfo licenseInfo = _licenseHandler.GetLicenseInfo(Consumer.Username, true).Result;
            if (licenseInfo.ContainsModule("ksMinSide"))
            {
                JObject props = JObject.Parse(Consumer.JsonProperties);
                // A JSON boolean true becomes "True" through ToString, so ToLower is what lets it
                // match "true" below.
                string enabled = props["ksMinSide"]?["enableKsMinSide"]?.ToString().ToLower();
                string orgId = props["ksMinSide"]?["fiksOrganisasjonId"]?.ToString();
                string integrasjonsId = props["ksMinSide"]?["integrasjonsId"]?.ToString();
                string integrasjonsPwd = props["ksMinSide"]?["integrasjonsPwd"]?.ToString();

                if (!string.IsNullOrWhiteSpace(enabled) &&
                    enabled == "true" && !string.IsNullOrWhiteSpace(orgId) &&
                    !string.IsNullOrWhiteSpace(integrasjonsId) && !string.IsNullOrWhiteSpace(integrasjonsPwd))
                {
                    MinSideService minSideService = new MinSideService();
                    if (instance.IsSaved && !instance.IsSubmitted)
                    {
                        try
                        {
                            // Wait wraps any failure in an AggregateException. The catch below
                            // rethrows the inner exception so callers see the service's own
                            // exception type.
                            Task mpTask = Task.Run(() => minSideService.DeleteDraft(Consumer, instance));
                            mpTask.Wait();
                        }
                        catch (AggregateException aex) when (aex.InnerException != null)
                        {
                            throw aex.InnerException;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Same pattern as the draft branch, used for submitted or unsaved
                            // instances.
                            Task mpTask = Task.Run(() => minSideService.Delete(Consumer, instance));
                            mpTask.Wait();
                        }
                        catch (AggregateException aex) when (aex.InnerException != null)
                        {
                            throw aex.InnerException;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the newest task, by CreatedOn, that belongs to this root instance and was
        /// submitted by the requesting user. If one exists, only that task is flagged deleted and
        /// the instance stays. With no such task, the instance is deleted only when it has no tasks
        /// at all. For example, if users A and B have tasks and user C asks, nothing is deleted.
        /// </summary>
        private void DeleteInstanceWorkflow(DeleteInstanceRequest request, Instance instanceRow, PriroroContext db)
        {
            var instanceWithNewestTask = (from instance in db.Instances
                                          where instance.Id == instanceRow.Id
                                          select new
                                          {
                                              Instance = instance,
                                              NewestSubtask = (from task in db.InstanceTasks
                                                               join submitUser in db.SubmitUsers
                                                               on task.SubmitUserId equals submitUser.Id
                                                               where task.RootInstanceId == instance.Id && submitUser.Username == request.SubmitUser.Username
                                                               orderby task.CreatedOn descending
                                                               select task).FirstOrDefault()
                                          }
                                 ).FirstOrDefault();

            if (instanceWithNewestTask != null && instanceWithNewestTask.NewestSubtask != null)
            {
                // Loads the task row by the id found above, then flags it and saves.
                InstanceTask instanceTaskRow = db.InstanceTasks.Single(t => t.Id == instanceWithNewestTask.NewestSubtask.Id);
                instanceTaskRow.IsDeleted = true;
                db.SaveChanges();
            }
            else
            {
                IQueryable<InstanceTask> rootInstanceTasks = from instanceTask in db.InstanceTasks
                                                             where instanceTask.RootInstanceId == instanceRow.Id
                                                             select instanceTask;
                // Any task from another user keeps the instance alive, and then the method does
                // nothing.
                bool isRootInstanceTasksEmpty = !rootInstanceTasks.Any();
                if (isRootInstanceTasksEmpty)
                    DeleteInstanceNotWorkflow(request, instanceRow, db);

            }
        }

        /// <summary>
        /// A submitted instance is only flagged deleted, and its core model and attachment file are
        /// removed only when the request sets DeleteCoreModel. An unsubmitted instance has its row
        /// removed and its core model and file always deleted. Both stores are keyed by the
        /// request's eDocumentInstanceID, not by instance.Id.
        /// </summary>
        private void DeleteInstanceNotWorkflow(DeleteInstanceRequest request, Instance instance, PriroroContext db)
        {
            if (instance.IsSubmitted)
            {
                instance.IsDeleted = true;
                // Saved before the core model and files are removed, so a failure there leaves the
                // flag set.
                db.SaveChanges();

                if (request.DeleteCoreModel)
                {
                    _coreModelRepository.DeleteCoreModel(request.eDocumentInstanceID);
                    _attachmentRepository.DeleteFile(request.eDocumentInstanceID);
                }
            }
            else
            {
                // The row is removed and saved first, and then the core model and attachment file
                // are deleted.
                db.Instances.Remove(instance);
                db.SaveChanges();

                _coreModelRepository.DeleteCoreModel(request.eDocumentInstanceID);
                _attachmentRepository.DeleteFile(request.eDocumentInstanceID);
            }
        }
    }
}
