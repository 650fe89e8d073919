/*
 * Reads and saves ResponseItemType rows. GetAll fills the whole table into a dataset, while the
 * two lookups each return one typed row, found either by the key or by TypeName. Every query
 * appends a parameterized WHERE clause to the shared Select, and Update hands the dataset's table
 * to the inherited Update.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ResponseItemType for the business layer and the services.
    /// </summary>
    public class ResponseItemType : BaseComponent
    {
        private const string Select = "SELECT ResponseItemTypeID, Name, Comment, TypeName, IsHidden, Caption FROM [ResponseItemType]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ResponseItemType");
        }

        public eDocumentDataSet GetAll()
        {
            return Fill("ResponseItemType", Select);
        }

        public eDocumentDataSet.ResponseItemTypeRow GetByResponseItemTypeID(Guid responseItemTypeID)
        {
            return FillRow<eDocumentDataSet.ResponseItemTypeRow>("ResponseItemType", Select + " WHERE ResponseItemTypeID = @responseItemTypeID", P("@responseItemTypeID", responseItemTypeID));
        }

        /// <summary>
        /// Looks a row up by its TypeName text instead of the Guid key; the string is passed as a
        /// parameter, so it is never spliced into the SQL.
        /// </summary>
        public eDocumentDataSet.ResponseItemTypeRow GetByTypeName(string typeName)
        {
            return FillRow<eDocumentDataSet.ResponseItemTypeRow>("ResponseItemType", Select + " WHERE TypeName = @typeName", P("@typeName", typeName));
        }
    }
}
