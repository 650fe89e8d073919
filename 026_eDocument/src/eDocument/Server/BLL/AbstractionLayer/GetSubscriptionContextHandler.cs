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
