/*
 * Loads and saves eDocumentTemplateOnEDocumentTemplateCategory rows, which link templates to
 * categories with an optional description. It reads them from either side.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table eDocumentTemplateOnEDocumentTemplateCategory for the business layer and the services.
    /// </summary>
    public class eDocumentTemplateOnEDocumentTemplateCategory : BaseComponent
    {
        /// <summary>
        /// Selects no key column of its own, so a row is named only by its template and category
        /// IDs.
        /// </summary>
        private const string Select = "SELECT eDocumentTemplateID, eDocumentTemplateCategoryID, Description FROM [eDocumentTemplateOnEDocumentTemplateCategory]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "eDocumentTemplateOnEDocumentTemplateCategory");
        }

        public eDocumentDataSet GetByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            // Lists the category links of one template.
            return Fill("eDocumentTemplateOnEDocumentTemplateCategory", Select + " WHERE eDocumentTemplateID = @eDocumentTemplateID", P("@eDocumentTemplateID", eDocumentTemplateID));
        }

        public eDocumentDataSet GetByEDocumentTemplateCategoryID(Guid eDocumentTemplateCategoryID)
        {
            // The reverse of GetByEDocumentTemplateID: it returns every template placed in one
            // category.
            return Fill("eDocumentTemplateOnEDocumentTemplateCategory", Select + " WHERE eDocumentTemplateCategoryID = @eDocumentTemplateCategoryID", P("@eDocumentTemplateCategoryID", eDocumentTemplateCategoryID));
        }
    }
}
