/*
 * Loads and saves ProcessOnEDocumentTemplate rows through the BaseComponent helpers. Each helper
 * call gets a table name, a SQL text built from the shared column list, and named parameters.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ProcessOnEDocumentTemplate for the business layer and the services.
    /// </summary>
    public class ProcessOnEDocumentTemplate : BaseComponent
    {
        private const string Select = "SELECT ProcessOnEDocumentTemplateID, ProcessID, eDocumentTemplateID, Sequence, Comment, IsAsync FROM [ProcessOnEDocumentTemplate]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ProcessOnEDocumentTemplate");
        }

        public eDocumentDataSet GetByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            // Matches on the template ID only, so all process links of that template come back.
            // The query has no ORDER BY, so their order is not set.
            return Fill("ProcessOnEDocumentTemplate", Select + " WHERE eDocumentTemplateID = @eDocumentTemplateID", P("@eDocumentTemplateID", eDocumentTemplateID));
        }
    }
}
