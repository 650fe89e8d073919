/*
 * Shared base for handlers that save or submit an eDocument instance. Derived handlers check
 * access with ConsumerHasAccess and UserHasAccess, build or refresh the Instance entity with
 * CreateInstanceRow or UpdateInstanceRow, and then persist it through SaveInstanceRow, which draws
 * a new reference number on unique key collisions. The access checks and the saver record failures
 * on Response through Fail and also return a result, so callers must test that result and stop.
 */
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal abstract class PersistInstanceHandler<TRequest, TResponse> : Handler<TRequest, TResponse>
        where TRequest : PersistEDocumentInstanceRequest
        where TResponse : SavevlaRenInstanceResponse, new()
    {
        protected readonly ISubmitUserRepository _submitUserRepository;
        private readonly ITemplateAccessHelper _templateAccessHelper;
        private readonly ITemplateRepository _templateRepository;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly IInstanceRepository _instanceRepository;
        private readonly IClock _clock;

        protected PersistInstanceHandler(ISubmitUserRepository submitUserRepository, ITemplateAccessHelper templateAccessHelper, ITemplateRepository templateRepository, ICoreModelRepository coreModelRepository, IInstanceRepository instanceRepository, IClock clock)
        {
            _submitUserRepository = submitUserRepository;
            _templateAccessHelper = templateAccessHelper;
            _templateRepository = templateRepository;
            _coreModelRepository = coreModelRepository;
            _instanceRepository = instanceRepository;
            _clock = clock;
        }

        /// <summary>
        /// Always clears IsDeleted and overwrites RefId; an empty ExternalReferenceId in the
        /// request keeps the stored one. The save or submit flags and timestamps change only when
        /// the instance has no submit user yet, or when the request's user resolves under the
        /// instance's customer to the id the instance already holds. GetId is called only in the
        /// second case. Submit sets IsSubmitted and SubmittedOn but leaves IsSaved as it was.
        /// </summary>
        protected void UpdateInstanceRow(TRequest request, Instance instance, Operation operation, DateTime now)
        {
            instance.IsDeleted = false;
            instance.RefId = request.ReferenceNumber;
            if (!string.IsNullOrEmpty(request.ExternalReferenceId)) instance.ExternalReferenceId = request.ExternalReferenceId;

            var prevSubmitUserNotSet = instance.SubmitUserId == Guid.Empty;

            bool createdNewUser;

            var changedSubmitUser = !prevSubmitUserNotSet && request.SubmitUser != null && instance.SubmitUserId ==_submitUserRepository.GetId(request.SubmitUser.Username, instance.CustomerId, false, out createdNewUser);

            if (changedSubmitUser || prevSubmitUserNotSet)
            {
                if (operation == Operation.Save)
                {
                    instance.IsSaved = true;
                    instance.IsSubmitted = false;
                    instance.SavedOn = now;
                }
                else if (operation == Operation.Submit)
                {
                    instance.IsSubmitted = true;
                    instance.SubmittedOn = now;
                }
            }   
        }

        /// <summary>
        /// Adds the new entity to the context first, so it is tracked even on the early return.
        /// Without a template version id in the request, the current version of the caller's
        /// template for the form id is used. If no template is found, the instance is returned with
        /// only CreatedOn, Id and ExternalReferenceId set. Save and submit each clear the other
        /// state's flag and date.
        /// </summary>
        protected Instance CreateInstanceRow(TRequest request, ICoreModel model, Operation operation, DateTime now, PriroroContext db)
        {
            var instance = new Instance();
            db.Instances.Add(instance);

            // With a model, CreatedOn is the model's initialisation time, which can be earlier
            // than the save; without one, the clock's current time is used.
            instance.CreatedOn = model != null ? model.InitializedOn : _clock.Now;
            instance.Id = request.eDocumentInstanceID;
            if (!string.IsNullOrEmpty(request.ExternalReferenceId)) instance.ExternalReferenceId = request.ExternalReferenceId;

            if (request.eDocumentTemplateVersionID != Guid.Empty)
                instance.TemplateVersionId = request.eDocumentTemplateVersionID;
            else
            {
                Template template = _templateRepository.GetByFormIdAndCustomerUsername(request.FormId, request.Credentials.Username);

                if (template == null)
                {
                    return instance;
                }
                instance.TemplateVersionId = template.CurrentVersionId;
            }

            instance.IsCoreModelDeleted = false;
            instance.IsDeleted = false;
            instance.RefId = request.ReferenceNumber;
            // An empty SubscriberConsumerID means the instance belongs to the calling consumer.
            instance.CustomerId = request.SubscriberConsumerID == Guid.Empty ? Consumer.Id : request.SubscriberConsumerID;
            instance.QueryString = request.QueryString ?? string.Empty;
            if (operation == Operation.Save)
            {
                instance.SubmittedOn = null;
                instance.IsSaved = true;
                instance.IsSubmitted = false;
                instance.SavedOn = now;
            }
            else if (operation == Operation.Submit)
            {
                instance.SavedOn = null;
                instance.IsSaved = false;
                instance.IsSubmitted = true;
                instance.SubmittedOn = now;
            }

            if (request.SubmitUser != null)
            {
                bool createdNewUser;
                // Resolves the submit user under the instance's customer, so CustomerId must
                // already be set; the out flag is passed on to the response.
                instance.SubmitUserId = _submitUserRepository.GetId(request.SubmitUser.Username, instance.CustomerId, true, out createdNewUser);
                Response.CreatedNewUser = createdNewUser;
            }
            else
            {
                instance.SubmitUserId = Guid.Empty;
            }

            if (model != null)
            {
                if (model.EncryptionMode != Encrypt.Nothing) instance.EncryptionKeyId = model.EncryptionKeyId;
                if (model.PeriodOnSubscriptionId != Guid.Empty) instance.PeriodOnSubscriptionId = model.PeriodOnSubscriptionId;
            }

            return instance;
        }

        /// <summary>
        /// The template is found through the request's template version id, and the access check
        /// also takes the subscriber consumer id.
        /// </summary>
        protected TemplateAccessHelper.Result ConsumerHasAccess(TRequest request)
        {
            Template template = _templateRepository.GetByTemplateVersionId(request.eDocumentTemplateVersionID);
            var result = _templateAccessHelper.HasAccess(template, Consumer, request.SubscriberConsumerID);
            if (!result.IsSuccess)
            {
                Fail(result.Resource, result.Args);
            }

            return result;
        }

        protected TemplateAccessHelper.Result UserHasAccess(TRequest request, Instance instance)
        {
            // Returns true, which the Result type accepts through implicit conversion, so no user
            // check runs and no failure is recorded.
            if (request.IgnoreSubmitUser) return true; // submitting on behalf of another user, where users should not have access

            var result = InstanceAccessHelper.UserHasAccess(instance, request.SubmitUser, Consumer.Id, request.SubscriberConsumerID);
            if (!result) Fail(result.Resource, result.Args);
            return result;
        }

        /// <summary>
        /// Retries SaveChanges only for errors that name the reference number unique index; any
        /// other update error is rethrown. Each collision draws a fresh reference number at the
        /// current length. After 100 collisions the length grows by one, up to 7, so a start at
        /// length 5 allows about 100 tries each at 5, 6 and 7 before the failure with 100 and 7.
        /// </summary>
        protected bool SaveInstanceRow(PersistEDocumentInstanceRequest request, Instance instance, ICoreModel model, PriroroContext db)
        {
            bool uniqueRowReceived = false;
            int retries = 0;
            bool refNoChanged = false;
            int refNoLength = instance.RefId.Length;

            while (!uniqueRowReceived && retries < 100)
            {
                try
                {
                    db.SaveChanges();
                    uniqueRowReceived = true;
                }
                catch (DbUpdateException ex)
                {
                    var sqlEx = ex.GetBaseException() as SqlException;
                    if (sqlEx == null || !sqlEx.Message.Contains("IX_eDocumentInstance_ReferenceNumber")) throw;

                    ++retries;
                    if (retries == 100 && refNoLength < 7)
                    {
                        ++refNoLength;
                        retries = 0;
                    }
                    instance.RefId = CoreModel.GenerateReferenceNumber(refNoLength);
                    refNoChanged = true;
                }
            }

            if (!uniqueRowReceived)
            {
                Fail("refno_unable_to_create_unique", 100, 7);
                return false;
            }

            // A changed number is written back to the core model meta, the instance hash is
            // recomputed from the updated model and saved again, and the caller gets the new
            // number in UpdatedReferenceNumber.
            if (refNoChanged)
            {
                model.ReferenceNumber = instance.RefId;
                _coreModelRepository.SaveMeta(model, instance.Id);
                instance.Hash = model.ComputeHash().ToString();
                db.SaveChanges();
                Response.UpdatedReferenceNumber = instance.RefId;
            }

            return true;
        }

        protected enum Operation
        {
            Save,
            Submit
        }
    }
}
