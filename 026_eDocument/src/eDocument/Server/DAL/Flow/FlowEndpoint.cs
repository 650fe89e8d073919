/*
 * Gives typed access to the FlowEndpoint table: one endpoint by its id, or all endpoints of a flow
 * process.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL.Flow
{
    /// <summary>
    /// Reads and writes the table FlowEndpoint for the business layer and the services.
    /// </summary>
    public class FlowEndpoint : BaseComponent
    {
        private const string Select = "SELECT FlowEndpointID, Name, Caption, Description, FlowProcessID, DefaultAssigneeId, IdentityProviders, ManageByADManager FROM [FlowEndpoint]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FlowEndpoint");
        }

        public eDocumentDataSet.FlowEndpointRow GetByFlowEndpointID(Guid flowEndpointID)
        {
            return FillRow<eDocumentDataSet.FlowEndpointRow>("FlowEndpoint", Select + " WHERE FlowEndpointID = @flowEndpointID", P("@flowEndpointID", flowEndpointID));
        }

        public eDocumentDataSet GetByFlowProcessID(Guid flowProcessID)
        {
            // Returns every endpoint whose FlowProcessID matches.
            return Fill("FlowEndpoint", Select + " WHERE FlowProcessID = @flowProcessID", P("@flowProcessID", flowProcessID));
        }
    }
}
