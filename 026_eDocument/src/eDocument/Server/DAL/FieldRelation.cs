using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table FieldRelation for the business layer and the services.
    /// </summary>
    public class FieldRelation : BaseComponent
    {
        private const string Select = "SELECT FieldRelationID, ConsumerID, eDocumentTemplateID, Name, Caption, Description, ParentFieldRelationName, IsRequired FROM [FieldRelation]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FieldRelation");
        }

        public eDocumentDataSet GetByEDocumentTemplateID(Guid eDocumentTemplateID)
        {
            return Fill("FieldRelation", Select + " WHERE eDocumentTemplateID = @eDocumentTemplateID", P("@eDocumentTemplateID", eDocumentTemplateID));
        }
    }
}
