/*
 * Decides whether a caller may act on a stored instance by running three independent checks:
 * consumer or sub-customer ownership, whether the instance's subscription period is today's, and
 * whether its submitting user matches the caller's user. Each check returns a
 * TemplateAccessHelper.Result: either a failure carrying a resource key, or success produced by
 * returning true. The checks share only the injected repositories and clock, so they can be called
 * in any order.
 */
using System;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer {
    public class InstanceAccessHelper : IInstanceAccessHelper, IApiService {
        private readonly ITemplateRepository _eDocumentTemplate;
        private readonly SubscriptionRepository _subscriptionRepository;
        private readonly ISubmitUserRepository _submitUserBll;
        private readonly PeriodOnSubscriptionRepository _periodOnSubscriptionRepository;
        private readonly IClock _clock;
        private readonly global::eDocument.Server.BLL.Flow.FlowObjectRepository _flowObjectRepository;
        private readonly IConsumerRepository _consumerRepository;

        public InstanceAccessHelper(
            ITemplateRepository eDocumentTemplate, SubscriptionRepository subscriptionRepository,
            ISubmitUserRepository submitUserBll, PeriodOnSubscriptionRepository periodOnSubscriptionRepository,
            IClock clock, global::eDocument.Server.BLL.Flow.FlowObjectRepository flowObjectRepository,
            IConsumerRepository consumerRepository) {

            _eDocumentTemplate = eDocumentTemplate;
            _subscriptionRepository = subscriptionRepository;
            _submitUserBll = submitUserBll;
            _periodOnSubscriptionRepository = periodOnSubscriptionRepository;
            _clock = clock;
            _flowObjectRepository = flowObjectRepository;
            _consumerRepository = consumerRepository;
        }

        /// <summary>
        /// An empty subscriber ID, or one equal to consumerID, means the consumer acts for itself.
        /// Otherwise two things must hold: the instance belongs to the subscriber, and the
        /// subscriber record exists with CreatedByCustomerId equal to consumerID. A missing
        /// subscriber fails with the same key as a wrong creator.
        /// </summary>
        public TemplateAccessHelper.Result ConsumerHasAccess(IInstance instance, Guid consumerID,
            Guid subscriberConsumerID) {
            // The instance must be the consumer's own, or that of the subscriber it names, a customer it made.
            if (subscriberConsumerID == Guid.Empty || subscriberConsumerID == consumerID) {
                if (instance.CustomerId != consumerID) return TemplateAccessHelper.Result.Fail("instance_not_submitted_by_consumer");
                return true;
            }
            if (instance.CustomerId != subscriberConsumerID) return TemplateAccessHelper.Result.Fail("instance_not_submitted_by_subscriber");
            var subscriber = _consumerRepository.GetByCustomerId(subscriberConsumerID);
            if (subscriber == null || subscriber.CreatedByCustomerId != consumerID)
                return TemplateAccessHelper.Result.Fail("subscriber_not_child_of_consumer");
            return true;
        }

        /// <summary>
        /// Instances without a PeriodOnSubscriptionId pass unchecked. For the others, the template
        /// is found from the instance. That template and the instance's customer then locate the
        /// subscription. Its period covering the clock's current date, with the time of day
        /// dropped, must be the instance's own period.
        /// </summary>
        public TemplateAccessHelper.Result IsWithinValidPeriod(IInstance instance) {
            if (instance.PeriodOnSubscriptionId.HasValue) {
                global::eDocument.Model.Template eDocumentTemplate = _eDocumentTemplate.GetByInstanceId(instance.Id);
                global::eDocument.Model.Subscription subscription = this._subscriptionRepository.GetBySubscribedByCustomerIdAndTemplateId(
                    instance.CustomerId, eDocumentTemplate.Id);
                Period currentPeriodBySubscriptionIdAndDate =
                    this._periodOnSubscriptionRepository.GetCurrentPeriodBySubscriptionIdAndDate(
                        subscription.Id, this._clock.Now.Date);
                // This fails when no period covers today, and also when the instance was filed
                // under an earlier or later period.
                if (currentPeriodBySubscriptionIdAndDate == null ||
                    instance.PeriodOnSubscriptionId != currentPeriodBySubscriptionIdAndDate.Id)
                    return TemplateAccessHelper.Result.Fail("period_not_correct");
            }

            // Returning true converts to a successful Result.
            return true;
        }

        /// <summary>
        /// Instances with no recorded submit user pass without any lookup.
        /// </summary>
        public TemplateAccessHelper.Result UserHasAccess(IInstance instance, global::eDocument.Model.SubmitUser submitUser, Guid consumerID,
            Guid subscriberConsumerID)
        {
            if (instance.SubmitUserId == Guid.Empty)
            {
                return true;
            }
            var user = _submitUserBll.GetById(instance.SubmitUserId);
            var consumerId = subscriberConsumerID == Guid.Empty ? consumerID : subscriberConsumerID;

            // The stored submit user ID no longer resolves, so it is passed in Args for the error
            // message.
            if (user == null)
                return new TemplateAccessHelper.Result {
                    IsSuccess = false,
                    Resource = "user_not_found",
                    Args = new object[] {instance.SubmitUserId}
                };

            // An instance that has a flow object passes here, before the caller's user is compared
            // or even required.
            var flowObject = _flowObjectRepository.GetByInstanceId(instance.Id);
            if (flowObject != null)
                return true;
            
            // Past this point, a caller user is required for the username comparison.
            if (submitUser == null)
                return new TemplateAccessHelper.Result {
                    IsSuccess = false,
                    Resource = "submitrequest_invalid_missing_submituser"
                };            

            // The comparison ignores case and leading or trailing whitespace. For example, stored
            // "Admin " and supplied "admin" compare equal, so access is granted.
            if (string.Compare(user.Username.Trim(), submitUser.Username.Trim(), true) !=
                0) {
                return new TemplateAccessHelper.Result {
                    IsSuccess = false,
                    Resource = "instance_does_not_belong_to_user_username_mismatch"
                };
            }
            return true;
        }
    }
}
