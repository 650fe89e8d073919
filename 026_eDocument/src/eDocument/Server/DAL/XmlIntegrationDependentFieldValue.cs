/*
 * Loads and saves XmlIntegrationDependentFieldValue rows, each a FieldName and FieldValue pair
 * tied to one XmlIntegrationDataApdaterID. It finds them by that owner or by their own ID.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table XmlIntegrationDependentFieldValue for the business layer and the services.
    /// </summary>
    public class XmlIntegrationDependentFieldValue : BaseComponent
    {
        private const string Select = "SELECT XmlIntegrationDependentFieldValueID, XmlIntegrationDataApdaterID, FieldValue, FieldName FROM [XmlIntegrationDependentFieldValue]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "XmlIntegrationDependentFieldValue");
        }

        /// <summary>
        /// Returns all field name and value pairs of one XmlIntegrationDataApdaterID, as a dataset
        /// so that several pairs can come back.
        /// </summary>
        public eDocumentDataSet GetByXmlIntegrationDataApdaterID(Guid xmlIntegrationDataApdaterID)
        {
            return Fill("XmlIntegrationDependentFieldValue", Select + " WHERE XmlIntegrationDataApdaterID = @xmlIntegrationDataApdaterID", P("@xmlIntegrationDataApdaterID", xmlIntegrationDataApdaterID));
        }

        public eDocumentDataSet.XmlIntegrationDependentFieldValueRow GetByXmlIntegrationDependentFieldValueID(Guid xmlIntegrationDependentFieldValueID)
        {
            // Looks up a single pair by its own key and returns the typed row rather than a
            // dataset.
            return FillRow<eDocumentDataSet.XmlIntegrationDependentFieldValueRow>("XmlIntegrationDependentFieldValue", Select + " WHERE XmlIntegrationDependentFieldValueID = @xmlIntegrationDependentFieldValueID", P("@xmlIntegrationDependentFieldValueID", xmlIntegrationDependentFieldValueID));
        }
    }
}
