/*
 * Decides whether a customer may use a template. It finds a subscription for the customer or,
 * failing that, for the first child consumer that has one. With full validation it then checks the
 * active flags, the combined date window and any periods, and records the outcome in
 * SubscriptionExists and IsSubscriptionValid. On success it also remembers a PDF template id,
 * taken from the template or else from the subscription, which the PdfTemplate property loads from
 * the database on its first read. The properties reflect the most recent Check on the instance, so
 * read them only after calling Check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Server.BLL
{
    public class SubscriptionChecker : ISubscriptionChecker, IApiService
    {
        /// <summary>
        /// Set to true only by the full validation once a subscription has been found; the
        /// ignore-validation path of Check never changes it.
        /// </summary>
        private bool subscriptionExists;
        private bool isSubscriptionValid;
        /// <summary>
        /// Holds the last result of LoadSubscription; it is null when neither the customer nor any
        /// child consumer subscribes to the template.
        /// </summary>
        private global::eDocument.Model.Subscription subscription;
        /// <summary>
        /// Cache for PdfTemplate, filled on the first read after pdfId is known.
        /// </summary>
        private PdfTemplate _pdfTemplate;
        /// <summary>
        /// Set only after a successful full validation, and only when the template or the
        /// subscription names a PDF template.
        /// </summary>
        private Guid? pdfId;
        private readonly IDbFactory _dbFactory;
        private readonly SubscriptionRepository _subscriptionRepository;
        private readonly IConsumerRepository _consumerRepository;
        private readonly PeriodOnSubscriptionRepository _periodOnSubscriptionRepository;
        private readonly IClock _clock;

        public bool SubscriptionExists
        {
            get { return subscriptionExists; }
        }

        public bool IsSubscriptionValid
        {
            get { return isSubscriptionValid; }
        }

        public global::eDocument.Model.Subscription Subscription
        {
            get
            {
                return subscription;
            }
        }

        public PdfTemplate PdfTemplate
        {
            get
            {
                // The query runs only when an id is known and nothing is cached yet.
                // SingleOrDefault returns null when no row matches, which leaves the cache empty,
                // so a later read queries again. AsNoTracking returns a detached entity, which
                // stays usable after the context is disposed.
                if ((pdfId.HasValue) && (_pdfTemplate == null))
                    using (var context = _dbFactory.CreateDbContext())
                    {
                        _pdfTemplate = context.PdfTemplates
                                              .AsNoTracking()
                                              .SingleOrDefault(x => x.Id == pdfId.Value);
                    }
                return _pdfTemplate;
            }
        }

        public SubscriptionChecker(IDbFactory dbFactory, SubscriptionRepository subscriptionRepository, IConsumerRepository consumerRepository, PeriodOnSubscriptionRepository periodOnSubscriptionRepository, IClock clock)
        {
            _dbFactory = dbFactory;
            _subscriptionRepository = subscriptionRepository;
            _consumerRepository = consumerRepository;
            _periodOnSubscriptionRepository = periodOnSubscriptionRepository;
            _clock = clock;
            subscriptionExists = false;
            isSubscriptionValid = false;
        }


        /// <summary>
        /// The customer's own subscription wins. Only when it has none are child consumers tried,
        /// in the order the repository returns them, and the first match is kept.
        /// </summary>
        private void LoadSubscription(Guid customerId, Guid templateId)
        {
            subscription = _subscriptionRepository.GetBySubscribedByCustomerIdAndTemplateId(customerId, templateId);

            if (subscription == null)
            {
                IEnumerable<Customer> childConsumers = _consumerRepository.GetAllChildConsumers(customerId);
                foreach (Customer cc in childConsumers)
                {
                    subscription = _subscriptionRepository.GetBySubscribedByCustomerIdAndTemplateId(cc.Id, templateId);
                    if (subscription != null)
                        break;
                }
            }
        }


        /// <summary>
        /// When ignoreSubscriptionValidation is true, only existence is tested: SubscriptionExists,
        /// IsSubscriptionValid and pdfId are left as they were, so PdfTemplate gives no new result.
        /// </summary>
        public Result Check(Guid customerId, Guid templateId, bool ignoreSubscriptionValidation = false)
        {
            LoadSubscription(customerId, templateId);

            if (ignoreSubscriptionValidation)
            {
                return subscription != null ? new Result { IsSuccess = true } : new Result { IsSuccess = false, Resource = "subscription_between_consumer_and_template_not_found" };
            }
            else
                return Check();
        }

        /// <summary>
        /// Tests run in this order: existence, active flags, start date, end date, periods. The
        /// first failure returns a Result whose Resource key and Args describe it.
        /// </summary>
        private Result Check()
        {
            if (subscription != null)
            {
                subscriptionExists = true;
                isSubscriptionValid = true;
                // The publisher must be active. A subscriber flag of null counts as active, and
                // only an explicit false blocks.
                bool isActive = subscription.PublisherIsActive && (!subscription.SubscriberIsActive.HasValue || subscription.SubscriberIsActive.Value);
                if (isActive)
                {
                    #region Validate from dates.
                    // The later of FromDate and ConsumerFromDate is used, and either may be
                    // missing. For example, FromDate 1 March and ConsumerFromDate 10 March give
                    // "not active until" 10 March.
                    DateTime? fromDate = null;

                    if (subscription.FromDate.HasValue)
                        fromDate = subscription.FromDate;

                    if (subscription.ConsumerFromDate.HasValue)
                    {
                        if (!fromDate.HasValue || (subscription.ConsumerFromDate > fromDate))
                            fromDate = subscription.ConsumerFromDate;
                    }

                    if (fromDate.HasValue)
                    {
                        DateTime now = _clock.Now;
                        if (now < fromDate)
                        {
                            isSubscriptionValid = false;
                            return new Result { IsSuccess = false, Resource = "subscription_not_active_until", Args = new object[] { fromDate.Value.ToShortDateString() } };
                        }
                    }
                    #endregion

                    #region Valide to dates.
                    // The earlier of ToDate and ConsumerToDate is used, so the tighter end date
                    // applies.
                    DateTime? toDate = null;

                    if (subscription.ToDate.HasValue)
                        toDate = subscription.ToDate;

                    if (subscription.ConsumerToDate.HasValue)
                    {
                        if (!toDate.HasValue || (subscription.ConsumerToDate < toDate))
                            toDate = subscription.ConsumerToDate;
                    }

                    if (toDate.HasValue)
                    {
                        // The margin is counted from the stored timestamp. A ToDate of 31 May
                        // 00:00 still passes until 1 June 00:00.
                        DateTime now = _clock.Now;
                        //We will give a margin of 24 hours.
                        if (now > toDate.Value.AddHours(24))
                        {
                            isSubscriptionValid = false;
                            return new Result { IsSuccess = false, Resource = "subscription_ended_on", Args = new object[] { toDate.Value.ToShortDateString() } };
                        }
                    }
                    #endregion

                    #region Validate periods oon subscription.
                    // ToList fixes the count, so the loop can tell when it reaches the last
                    // period. Periods are checked in the order the repository returns them.
                    var periodOnSubscriptions = _periodOnSubscriptionRepository.GetBySubscriptionId(subscription.Id).ToList();
                    if (periodOnSubscriptions.Any())
                    {
                        // The time of day is dropped, so a period whose start or stop date is
                        // today counts as covering today.
                        DateTime now = _clock.Now.Date;

                        int count = periodOnSubscriptions.Count;
                        int counter = 0;
                        // The first period that contains today ends the loop and the subscription
                        // passes. The first period that lies in the future fails it. A period
                        // already past is skipped unless it is the last one. For example, with
                        // Jan–Mar and Jun–Aug: in April the first is skipped and the second fails
                        // with its June start; in September both are past and the last fails with
                        // its August stop.
                        foreach (Period posItem in periodOnSubscriptions)
                        {
                            counter++;
                            if (now >= posItem.StartDate && now <= posItem.StopDate)
                            {
                                break;
                            }
                            else if (now < posItem.StartDate)
                            {
                                isSubscriptionValid = false;
                                // Args carry the start date and the period's message, and a null
                                // or whitespace message is passed as an empty string.
                                return new Result { IsSuccess = false, Resource = "periodOnSubscriptionBeforeStart", Args = new object[] { posItem.StartDate.ToShortDateString(), (string.IsNullOrWhiteSpace(posItem.BeforeStartMessage) ? "" : posItem.BeforeStartMessage) } };
                            }
                            else if (now > posItem.StopDate)
                            {
                                if (counter == count)
                                {
                                    isSubscriptionValid = false;
                                    return new Result { IsSuccess = false, Resource = "periodOnSubscriptionAfterStop", Args = new object[] { posItem.StopDate.ToShortDateString(), (string.IsNullOrWhiteSpace(posItem.AfterStopMessage) ? "" : posItem.AfterStopMessage) } };
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    isSubscriptionValid = false;
                    return new Result { IsSuccess = false, Resource = "subscription_not_active" };
                }
            }
            else
            {
                isSubscriptionValid = false;
                return new Result { IsSuccess = false, Resource = "subscription_between_consumer_and_template_not_found" };
            }

            // Every failing branch above has already returned, so at this point the subscription
            // has passed every test.
            if (isSubscriptionValid)
            {
                using (PriroroContext db = _dbFactory.CreateDbContext())
                {
                    //Does the template have a PDF template?
                    Template template = db.Templates.Single(t => t.Id == subscription.TemplateId);
                    // The template's own PdfTemplateId takes precedence, and the subscription's
                    // XftId is used only as a fallback. The Single call above throws if the
                    // template row is missing.
                    if (template.PdfTemplateId != null)
                        pdfId = template.PdfTemplateId;
                    else
                    {
                        //does the subscription have a PDF template?
                        if (subscription.XftId != null)
                            pdfId = subscription.XftId;
                    }
                }
            }

            return new Result { IsSuccess = isSubscriptionValid };
        }


        /// <summary>
        /// Outcome of Check: IsSuccess, a Resource key naming the message, and Args to format into
        /// it.
        /// </summary>
        public class Result
        {
            public bool IsSuccess;
            public string Resource;
            public object[] Args;
        }
    }
}
