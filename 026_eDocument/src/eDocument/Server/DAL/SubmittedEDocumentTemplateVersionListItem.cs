/*
 * Reads the SubmittedEDocumentTemplateVersionListItem view for one template; the view carries a
 * SubmittedInstanceCount for each template version.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view SubmittedEDocumentTemplateVersionListItem for the business layer and the services.
    /// </summary>
    public class SubmittedEDocumentTemplateVersionListItem : BaseComponent
    {
        private const string Select = "SELECT eDocumentTemplateVersionID, eDocumentTemplateID, Version, CreatedOn, SubmittedInstanceCount FROM [SubmittedEDocumentTemplateVersionListItem]";

        public eDocumentDataSet GetByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            // Returns the view's rows for the template unsorted, since the query has no ORDER BY;
            // callers that need them by Version must sort them.
            return Fill("SubmittedEDocumentTemplateVersionListItem", Select + " WHERE eDocumentTemplateID = @eDocumentTemplateID", P("@eDocumentTemplateID", eDocumentTemplateID));
        }
    }
}
