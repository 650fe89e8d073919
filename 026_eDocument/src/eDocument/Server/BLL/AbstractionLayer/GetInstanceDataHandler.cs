/*
 * Serves read requests for one stored document instance. It finds the instance by id, reference
 * number or external reference id, then checks the supplied model, the submission state, and
 * consumer and user access. It then loads the core model and template document and hands them to
 * the subclass's Generate inside a property-layer scope named after the case's endpoint. Process
 * runs every check first and returns early through Fail on the first one that does not hold, so
 * Generate only sees an instance that passed them all. DeleteInstanceHandler is treated specially:
 * it skips the submitted check, the stored-model load and the endpoint lookup.
 */
using System;
using System.Linq;
using System.Xml;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public abstract class GetInstanceDataHandler<TRequest, TResponse> : Handler<TRequest, TResponse>
        where TRequest : GetInstanceDataGenericRequest
        where TResponse : GetInstanceDataResponse, new()
    {
        private readonly ITemplateVersionRepository _templateVersionRepository;
        private readonly IInstanceRepository _instanceRepository;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly IInstanceAccessHelper _instanceAccessHelper;
        protected readonly IAttachmentRepository AttachmentRepository;
        private readonly IResourceRepository _resourceRepository;
        private readonly IDbFactory _dbFactory;

        protected GetInstanceDataHandler(ITemplateVersionRepository templateVersionRepository,
                                         IInstanceRepository instanceRepository,
                                         ICoreModelRepository coreModelRepository,
                                         IInstanceAccessHelper instanceAccessHelper,
                                         IAttachmentRepository attachmentRepository,
                                         IResourceRepository resourceRepository,
                                         IDbFactory dbFactory)
        {
            _templateVersionRepository = templateVersionRepository;
            _instanceRepository = instanceRepository;
            _coreModelRepository = coreModelRepository;
            _instanceAccessHelper = instanceAccessHelper;
            AttachmentRepository = attachmentRepository;
            _resourceRepository = resourceRepository;
            _dbFactory = dbFactory;
        }

        protected virtual bool RequireSubmitted { get { return true; } }

        /// <summary>
        /// Lookup keys are tried in a fixed order: a non-empty eDocumentInstanceID wins, then
        /// ReferenceNumber, then ExternalReferenceId. Only the first key present is used, so a
        /// non-empty id that matches nothing fails even when a valid reference number is also sent.
        /// </summary>
        public override TResponse Process(TRequest request)
        {
            ICoreModel model = null;
            global::eDocument.Model.Instance instance = null;
            if (request.eDocumentInstanceID != Guid.Empty)
                instance = _instanceRepository.Get(request.eDocumentInstanceID);
            else if (!string.IsNullOrWhiteSpace(request.ReferenceNumber))
            {
                instance = _instanceRepository.Get(request.ReferenceNumber);
                // The found id is written back into the request because the stored core model is
                // later loaded by request.eDocumentInstanceID, not by instance.Id. Without this, a
                // lookup by reference number would load with Guid.Empty.
                if (instance != null)
                    request.eDocumentInstanceID = instance.Id;
            }
            else if (!string.IsNullOrWhiteSpace(request.ExternalReferenceId))
            {
                instance = _instanceRepository.GetByExternalReferenceId(request.ExternalReferenceId);
                if (instance != null)
                    request.eDocumentInstanceID = instance.Id;
            }

            if (instance == null)
                return Fail("instance_not_found");

            // A caller-supplied model is used instead of the stored one and must name this very
            // instance, so a model belonging to another instance is refused with
            // instanceid_mismatch.
            if (!string.IsNullOrEmpty(request.CoreModel))
            {
                model = new CoreModel();
                var doc = new XmlDocument();
                doc.LoadXml(request.CoreModel);
                model.LoadXml(doc, true);
                if (model.eDocumentInstanceID != instance.Id)
                    return Fail("instanceid_mismatch");
            }

            if ((GetType() != typeof(DeleteInstanceHandler)) && (!request.EnableForSaved && (!instance.IsSubmitted)))
                return Fail("instance_not_submitted");

            // An instance submitted without a user (SubmitUserId empty) has no user to authorize
            // against, so unless authorization is skipped the request must carry the model itself.
            if (!request.SkipAuthorization && instance.SubmitUserId == Guid.Empty && string.IsNullOrEmpty(request.CoreModel))
            {
                return Fail("model_must_be_supplied_for_anon_submit");
            }

            // The consumer check always runs, even when SkipAuthorization is set; only the user
            // check below honours that flag.
            var result = _instanceAccessHelper.ConsumerHasAccess(instance, Consumer.Id, request.SubscriberConsumerID);
            if (!result.IsSuccess)
            {
                return Fail(result.Resource, result.Args);
            }

            if (instance.SubmitUserId != Guid.Empty && !request.SkipAuthorization)
            {
                var result2 = _instanceAccessHelper.UserHasAccess(instance, request.SubmitUser, Consumer.Id, request.SubscriberConsumerID);
                var hasAccess2 = request.SkipAuthorization || result2;
                if (!hasAccess2)
                {
                    return Fail(result2.Resource, result2.Args);
                }
            }

            // The stored model is loaded only when no model was supplied and the handler is not a
            // delete. A deleted model fails with its deletion date formatted in the request UI
            // culture, or "?" when that date is unknown.
            if ((GetType() != typeof(DeleteInstanceHandler)) && (model is null))
            {
                if (instance.IsCoreModelDeleted)
                    return Fail("coremodel_deleted", !instance.CoreModelDeletedOn.HasValue ? "?" : instance.CoreModelDeletedOn.Value.ToString(Request.UiCultureInfo));

                // IncludeUncommittedInstanceTasks false gives ApplyTasks.CommittedOnly; true gives
                // ApplyTasks.All.
                bool onlyApplyTasks = !request.IncludeUncommittedInstanceTasks;
                model = _coreModelRepository.GetCoreModelAsObject(request.eDocumentInstanceID, onlyApplyTasks ? ApplyTasks.CommittedOnly : ApplyTasks.All);
                if (model is null)
                    return Fail("coremodel_not_found", request.eDocumentInstanceID);
            }

            var document = _templateVersionRepository.GetEDocumentObject(instance.TemplateVersionId);
            if (model != null)
                _resourceRepository.ApplyResources(document, model);

            Response.ReferenceNumber = instance.RefId;

            string endpointName = null;
            if (GetType() != typeof(DeleteInstanceHandler))
            {
                using (var dbContext = _dbFactory.CreateDbContext())
                {
                    // Single throws when the caller's consumer has no subscription, or more than
                    // one, to the model's template. The case is optional, and without one the
                    // endpoint name stays null for the scope below.
                    var subscription = dbContext.Subscriptions.Single(s => s.TemplateId == model.eDocumentTemplateID && s.SubscribedByCustomerId == Consumer.Id);
                    var @case = dbContext.Cases.SingleOrDefault(c => c.InstanceId == instance.Id);
                    if (@case is not null)
                    {
                        endpointName = GetModelHandler.GetEndpointForUser(request.SubmitUser?.Username, @case, model, subscription, _dbFactory)?.Name;
                    }
                }
            }

            // The attachment repository is set on the model just before Generate, so the model
            // passed on carries it.
            if (model != null)
                model.AttachmentRepository = AttachmentRepository;
            using (ServerPropertyLayerManager.CreateScope(endpointName))
            {
                Generate(request, document, model, Consumer, instance.Id);
            }

            return Response;
        }

        /// <summary>
        /// Process never calls Success itself, so an override must mark the response successful and
        /// fill it. The last argument is the resolved instance id.
        /// </summary>
        protected abstract void Generate(TRequest request, priroRo document, ICoreModel model, IConsumer consumer, Guid instance);
    }
}
