/*
 * Gives typed access to the ConsumerOnEDocumentTemplateCategory table, whose rows pair a consumer
 * with an eDocument template category and record the consumer that created the row. Rows are read
 * by their own id, by a consumer and category pair, or by creator.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ConsumerOnEDocumentTemplateCategory for the business layer and the services.
    /// </summary>
    public class ConsumerOnEDocumentTemplateCategory : BaseComponent
    {
        private const string Select = "SELECT ConsumerOnEDocumentTemplateCategoryID, ConsumerID, eDocumentTemplateCategoryID, CreatedByConsumerID, CreatedOn, Caption, Comment, ImageUrl FROM [ConsumerOnEDocumentTemplateCategory]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ConsumerOnEDocumentTemplateCategory");
        }

        public eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow GetByConsumerOnEDocumentTemplateCategoryID(Guid consumerOnEDocumentTemplateCategoryID)
        {
            return FillRow<eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow>("ConsumerOnEDocumentTemplateCategory", Select + " WHERE ConsumerOnEDocumentTemplateCategoryID = @consumerOnEDocumentTemplateCategoryID", P("@consumerOnEDocumentTemplateCategoryID", consumerOnEDocumentTemplateCategoryID));
        }

        public eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow GetByConsumerIDAndEDocumentTemplateCategoryID(Guid consumerID, Guid eDocumentTemplateCategoryID)
        {
            // Matches on both ConsumerID and eDocumentTemplateCategoryID and returns one typed row
            // for that pair.
            return FillRow<eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow>("ConsumerOnEDocumentTemplateCategory", Select + " WHERE ConsumerID = @consumerID AND eDocumentTemplateCategoryID = @eDocumentTemplateCategoryID", P("@consumerID", consumerID), P("@eDocumentTemplateCategoryID", eDocumentTemplateCategoryID));
        }

        public eDocumentDataSet GetByCreatedByConsumerID(Guid createdByConsumerID)
        {
            // Filters on CreatedByConsumerID, not ConsumerID, so the result holds the rows this
            // consumer created for any consumer.
            return Fill("ConsumerOnEDocumentTemplateCategory", Select + " WHERE CreatedByConsumerID = @createdByConsumerID", P("@createdByConsumerID", createdByConsumerID));
        }
    }
}
