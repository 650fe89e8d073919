/*
 * Builds the subscription context a client needs before working with a template.
 * SubscriptionChecker validates the subscription and exposes it, and the handler then copies its
 * flags and loads ordered read-more links and the return urls from the database. It also maps
 * integration items, with their key values and dependent values, into service models and finds the
 * period valid today. A failed check stops processing through Fail before the database is touched.
 */
using System.Data.Entity;
using System.Linq;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.Components;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

using ReadMore = eDocument.Model.ReadMore;
using IntegrationItem = eDocument.Server.BLL.Components.IntegrationItem;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public sealed class GetSubscriptionContextHandler : Handler<GetSubscriptionContextRequest, GetSubscriptionContextResponse>
    {
        private readonly SubscriptionChecker _subscriptionChecker;
        private readonly PeriodOnSubscriptionRepository _periodOnSubscriptionRepository;
        private readonly IntegrationItem _integrationItem;
        private readonly IClock _clock;

        public GetSubscriptionContextHandler(SubscriptionChecker subscriptionChecker, PeriodOnSubscriptionRepository periodOnSubscriptionRepository,  IntegrationItem integrationItem, IClock clock)
        {
            _subscriptionChecker = subscriptionChecker;
            _periodOnSubscriptionRepository = periodOnSubscriptionRepository;
            _integrationItem = integrationItem;
            _clock = clock;
        }

        /// <summary>
        /// The subscription of the consumer named by SubscriberConsumerID to the template, checked as
        /// SubscriptionChecker does, with its read-more links, return urls, key values and the current period.
        /// </summary>
        public override GetSubscriptionContextResponse Process(GetSubscriptionContextRequest request)
        {
            var check = _subscriptionChecker.Check(request.SubscriberConsumerID, request.TemplateID, request.IgnoreSubscriptionValidation);
            if (!check.IsSuccess)
                return Fail(check.Resource, check.Args ?? new object[0]);

            // Check must run first, since the subscription is read from the checker's state after
            // a successful Check.
            var subscription = _subscriptionChecker.Subscription;
            var context = Response.SubscriptionContext;
            context.SubscriptionID = subscription.Id;
            context.AvailableCultures = subscription.AvailableCultures;
            context.DifiSign = subscription.DifiSign;
            context.PublisherIsActive = subscription.PublisherIsActive;
            // A null SubscriberIsActive counts as active.
            context.SubscriberIsActive = subscription.SubscriberIsActive ?? true;

            using (var db = DbFactory.CreateDbContext())
            {
                // Read-more rows are joined through the link table and ordered by Sequence in the
                // database. ToList ends the query before ConvertReadMore, a plain C# method the
                // query provider could not translate.
                context.ReadMoreItems = (from link in db.ReadMoreOnSubscriptions
                                         join row in db.ReadMores on link.ReadMoreID equals row.ReadMoreID
                                         where link.SubscriptionID == subscription.Id
                                         orderby link.Sequence
                                         select row).ToList().Select(ConvertReadMore).ToArray();
                // At most one return url row per subscription is expected: SingleOrDefault throws
                // on more than one, and with none, ReturnUrlOnSubscription is left as the response
                // created it.
                var returnUrl = db.ReturnUrlOnSubscriptions.AsNoTracking().SingleOrDefault(r => r.SubscriptionID == subscription.Id);
                if (returnUrl != null)
                    context.ReturnUrlOnSubscription = new Model.ReturnUrlOnSubscription { SubscriptionID = returnUrl.SubscriptionID, SendUrl = returnUrl.SendUrl, AbortUrl = returnUrl.AbortUrl, SaveUrl = returnUrl.SaveUrl };
            }

            // Source is converted through its integer value, so the source and target enum types
            // must keep matching numeric values. A null KeyValue or DependentValue stays null
            // instead of becoming an empty object or array.
            context.IntegrationItems = _integrationItem.GetIntegrationItemsBySubscriptionID(subscription.Id)
                .Select(item => new Model.IntegrationItem
                {
                    Source = (IntegrationItemSource)(int)item.Source,
                    SourceComment = item.SourceComment,
                    KeyValue = item.KeyValue == null ? null : new Model.KeyValue
                    {
                        KeyValueID = item.KeyValue.KeyValueID, FieldRelationID = item.KeyValue.FieldRelationID,
                        FieldRelationName = item.KeyValue.FieldRelationName, ParentKeyValueID = item.KeyValue.ParentKeyValueID,
                        FieldValue = item.KeyValue.FieldValue, FieldCaption = item.KeyValue.FieldCaption, Sequence = item.KeyValue.Sequence,
                        StartDate = item.KeyValue.StartDate, EndDate = item.KeyValue.EndDate, CreatedByConsumerID = item.KeyValue.CreatedByConsumerID,
                        eDocumentTemplateID = item.KeyValue.eDocumentTemplateID, SubscriptionID = item.KeyValue.SubscriptionID
                    },
                    DependentValue = item.DependentValue == null ? null : item.DependentValue.Select(d => new Model.DependentValue
                    {
                        DependentValueID = d.DependentValueID, KeyValueID = d.KeyValueID, FieldName = d.FieldName, FieldValue = d.FieldValue
                    }).ToArray()
                }).ToArray();

            // Only the date part of the clock's current time is passed, so the period is the one
            // covering today at any hour. No matching period leaves PeriodOnSubscriptionId unset.
            var period = _periodOnSubscriptionRepository.GetCurrentPeriodBySubscriptionIdAndDate(subscription.Id, _clock.Now.Date);
            if (period != null)
                context.PeriodOnSubscriptionId = period.Id;

            return Success();
        }

        /// <summary>
        /// Every read-more link gets HrefTarget "_blank", so it opens in a new browser window or
        /// tab.
        /// </summary>
        private static Model.ReadMore ConvertReadMore(ReadMore row)
        {
            var readMore = new Model.ReadMore();
            readMore.Caption = row.Caption;
            readMore.Url = row.Url;
            readMore.HrefTarget = "_blank";
            return readMore;
        }
    }
}
