/*
 * Carries one workflow endpoint as a serializable object; Fill copies its fields from a typed
 * FlowEndpointRow.
 */
using System;

namespace eDocument.Server.Model
{
    /// <summary>
    /// A workflow endpoint as the services send it.
    /// </summary>
    [Serializable]
    public class FlowEndpoint
    {
        public Guid FlowEndpointID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Caption { get; set; }
        public Guid FlowProcessID { get; set; }
        public int ManageByADManager { get; set; }

        public void Fill(eDocumentDataSet.FlowEndpointRow row)
        {
            // FlowEndpointID and FlowProcessID are read without a null check, unlike the other
            // columns.
            FlowEndpointID = row.FlowEndpointID;
            Name = row.IsNameNull() ? null : row.Name;
            Description = row.IsDescriptionNull() ? null : row.Description;
            Caption = row.IsCaptionNull() ? null : row.Caption;
            FlowProcessID = row.FlowProcessID;
            // A null ManageByADManager becomes 0, so callers cannot tell a null column from a
            // stored 0.
            ManageByADManager = row.IsManageByADManagerNull() ? 0 : row.ManageByADManager;
        }
    }
}
