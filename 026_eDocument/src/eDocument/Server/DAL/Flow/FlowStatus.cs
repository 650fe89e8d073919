using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL.Flow
{
    /// <summary>
    /// Reads and writes the table FlowStatus for the business layer and the services.
    /// </summary>
    public class FlowStatus : BaseComponent
    {
        private const string Select = "SELECT FlowStatusID, Name, ParentEndpointId, FlowProcessID, IsLocked, DefaultAssigneeId, Caption, Description FROM [FlowStatus]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FlowStatus");
        }

        public eDocumentDataSet.FlowStatusRow GetByFlowStatusID(Guid flowStatusID)
        {
            return FillRow<eDocumentDataSet.FlowStatusRow>("FlowStatus", Select + " WHERE FlowStatusID = @flowStatusID", P("@flowStatusID", flowStatusID));
        }

        public eDocumentDataSet GetByFlowProcessID(Guid flowProcessID)
        {
            return Fill("FlowStatus", Select + " WHERE FlowProcessID = @flowProcessID", P("@flowProcessID", flowProcessID));
        }

        /// <summary>
        /// The process's statuses as the table FlowStatusView (the administrator service's list).
        /// </summary>
        public eDocumentDataSet GetVIEWByFlowProcessID(Guid flowProcessID)
        {
            return Fill("FlowStatusView", Select + " WHERE FlowProcessID = @flowProcessID", P("@flowProcessID", flowProcessID));
        }
    }
}
