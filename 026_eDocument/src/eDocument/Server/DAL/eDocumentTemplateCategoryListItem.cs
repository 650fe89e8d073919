/*
 * Reads the eDocumentTemplateCategoryListItem view for one subscribing consumer; the view adds a
 * SubscribedByConsumerID column to category data.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view eDocumentTemplateCategoryListItem for the business layer and the services.
    /// </summary>
    public class eDocumentTemplateCategoryListItem : BaseComponent
    {
        private const string Select = "SELECT eDocumentTemplateCategoryID, Code, Name, Caption, Description, ImageUrl, ConsumerID, SubscribedByConsumerID FROM [eDocumentTemplateCategoryListItem]";

        public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
        {
            // Filters on SubscribedByConsumerID rather than on the owning ConsumerID, which the
            // view also returns.
            return Fill("eDocumentTemplateCategoryListItem", Select + " WHERE SubscribedByConsumerID = @subscribedByConsumerID", P("@subscribedByConsumerID", subscribedByConsumerID));
        }
    }
}
