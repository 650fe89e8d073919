/*
 * Reads the ConsumerOnEDocumentTemplateCategoryListItem view, filtered by the consumer that
 * created each row.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view ConsumerOnEDocumentTemplateCategoryListItem for the business layer and the services.
    /// </summary>
    public class ConsumerOnEDocumentTemplateCategoryListItem : BaseComponent
    {
        /// <summary>
        /// Besides the link columns, the view gives the consumer's name and username and the
        /// category's name.
        /// </summary>
        private const string Select = "SELECT ConsumerOnEDocumentTemplateCategoryID, ConsumerID, ConsumerName, ConsumerUsername, eDocumentTemplateCategoryID, eDocumentTemplateCategoryName, CreatedByConsumerID, CreatedOn, Caption, Comment, ImageUrl FROM [ConsumerOnEDocumentTemplateCategoryListItem]";

        public eDocumentDataSet GetByCreatedByConsumerID(Guid createdByConsumerID)
        {
            return Fill("ConsumerOnEDocumentTemplateCategoryListItem", Select + " WHERE CreatedByConsumerID = @createdByConsumerID", P("@createdByConsumerID", createdByConsumerID));
        }
    }
}
