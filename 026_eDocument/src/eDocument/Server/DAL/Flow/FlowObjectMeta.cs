using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL.Flow
{
    /// <summary>
    /// Reads and writes the table FlowObjectMeta for the business layer and the services.
    /// </summary>
    public class FlowObjectMeta : BaseComponent
    {
        private const string Select = "SELECT FlowObjectMetaID, FlowObjectID, Name, Caption, Value FROM [FlowObjectMeta]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FlowObjectMeta");
        }

        public eDocumentDataSet GetByFlowObjectID(Guid flowObjectID)
        {
            return Fill("FlowObjectMeta", Select + " WHERE FlowObjectID = @flowObjectID", P("@flowObjectID", flowObjectID));
        }
    }
}
