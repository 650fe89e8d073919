/*
 * Reads the ReadMoreOnSubscriptionListItem view for one subscription; it adds caption, link and
 * mode columns to the ReadMoreOnSusbscription link rows.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view ReadMoreOnSubscriptionListItem for the business layer and the services.
    /// </summary>
    public class ReadMoreOnSubscriptionListItem : BaseComponent
    {
        private const string Select = "SELECT ReadMoreOnSusbscriptionID, ReadMoreID, SubscriptionID, Sequence, Caption, Url, ImageUrl, HrefTarget, CreatedByConsumerID, ReadMoreItemMode FROM [ReadMoreOnSubscriptionListItem]";

        public eDocumentDataSet GetBySubscriptionID(Guid subscriptionID)
        {
            // Returns every read-more item of the subscription. Sequence is selected but not used
            // for ordering, since the query has no ORDER BY.
            return Fill("ReadMoreOnSubscriptionListItem", Select + " WHERE SubscriptionID = @subscriptionID", P("@subscriptionID", subscriptionID));
        }
    }
}
