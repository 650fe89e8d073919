/*
 * Loads and saves eDocumentTemplateCategory rows and finds them by code, by name, by ID or by
 * owning consumer. The code, name and ID lookups return one typed row; the consumer lookups return
 * datasets.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table eDocumentTemplateCategory for the business layer and the services.
    /// </summary>
    public class eDocumentTemplateCategory : BaseComponent
    {
        private const string Select = "SELECT eDocumentTemplateCategoryID, Code, Name, Description, ConsumerID, CreatedOn, Caption, ImageUrl, LinkedCategoryId FROM [eDocumentTemplateCategory]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "eDocumentTemplateCategory");
        }

        public eDocumentDataSet.eDocumentTemplateCategoryRow GetByCode(string code)
        {
            // Code is matched exactly as passed. No consumer filter is applied here, so equal
            // codes under different consumers all satisfy the query.
            return FillRow<eDocumentDataSet.eDocumentTemplateCategoryRow>("eDocumentTemplateCategory", Select + " WHERE Code = @code", P("@code", code));
        }

        public eDocumentDataSet.eDocumentTemplateCategoryRow GetByName(string name)
        {
            // Like GetByCode, the name match spans all consumers.
            return FillRow<eDocumentDataSet.eDocumentTemplateCategoryRow>("eDocumentTemplateCategory", Select + " WHERE Name = @name", P("@name", name));
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("eDocumentTemplateCategory", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        /// <summary>
        /// Returns the consumer's own categories together with those of the parent consumer in one
        /// query. Passing the same ID twice gives the same rows as the one-argument overload.
        /// </summary>
        public eDocumentDataSet GetByConsumerID(Guid consumerID, Guid parentConsumerID)
        {
            return Fill("eDocumentTemplateCategory", Select + " WHERE (ConsumerID = @consumerID OR ConsumerID = @parentConsumerID)", P("@consumerID", consumerID), P("@parentConsumerID", parentConsumerID));
        }

        public eDocumentDataSet.eDocumentTemplateCategoryRow GetByEDocumentTemplateCategoryID(Guid eDocumentTemplateCategoryID)
        {
            return FillRow<eDocumentDataSet.eDocumentTemplateCategoryRow>("eDocumentTemplateCategory", Select + " WHERE eDocumentTemplateCategoryID = @eDocumentTemplateCategoryID", P("@eDocumentTemplateCategoryID", eDocumentTemplateCategoryID));
        }
    }
}
