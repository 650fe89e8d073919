/*
 * Reads the PublishedEDocumentTemplate view for one subscribing consumer; it has no Update, so it
 * serves reads only.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view PublishedEDocumentTemplate for the business layer and the services.
    /// </summary>
    public class PublishedEDocumentTemplate : BaseComponent
    {
        private const string Select = "SELECT eDocumentTemplateID, Name, ShortName, FormID, Comment, CreatedOn, UploadedByConsumerID, CurrentEDocumentTemplateVersionID, SubscribedByConsumerID, SubscriptionID FROM [PublishedEDocumentTemplate]";

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            // Filters on SubscribedByConsumerID, not on UploadedByConsumerID, so it lists the
            // templates a consumer subscribes to.
            return Fill("PublishedEDocumentTemplate", Select + " WHERE SubscribedByConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
