/*
 * Reads and saves the FlowObject rows that place an instance in its flow. Both lookups append a
 * WHERE clause to the shared Select and pass the id as a parameter, so ids never enter the SQL
 * text. Update hands the dataset's FlowObject table to the inherited Update.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL.Flow
{
    /// <summary>
    /// Reads and writes the table FlowObject for the business layer and the services.
    /// </summary>
    public class FlowObject : BaseComponent
    {
        private const string Select = "SELECT FlowObjectID, eDocumentInstanceID, CurrentFlowStatusID, UpdatedOn, CurrentUsername FROM [FlowObject]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FlowObject");
        }

        /// <summary>
        /// Looks a row up by the instance column rather than by the key that GetByFlowObjectID
        /// uses.
        /// </summary>
        public eDocumentDataSet.FlowObjectRow GetByEDocumentInstanceID(Guid eDocumentInstanceID)
        {
            return FillRow<eDocumentDataSet.FlowObjectRow>("FlowObject", Select + " WHERE eDocumentInstanceID = @eDocumentInstanceID", P("@eDocumentInstanceID", eDocumentInstanceID));
        }

        public eDocumentDataSet.FlowObjectRow GetByFlowObjectID(Guid flowObjectID)
        {
            return FillRow<eDocumentDataSet.FlowObjectRow>("FlowObject", Select + " WHERE FlowObjectID = @flowObjectID", P("@flowObjectID", flowObjectID));
        }
    }
}
