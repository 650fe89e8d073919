/*
 * Carries one workflow history step. Fill copies a FlowHistoryViewRow into it, renaming the view's
 * ToFlowStatus and ToFlowEndpoint columns to FlowStatus and FlowEndpoint and turning nulls into
 * defaults.
 */
using System;

namespace eDocument.Server.Model
{
    /// <summary>
    /// One step of an instance's workflow history: the status and endpoint it moved to.
    /// </summary>
    [Serializable]
    public class FlowHistory
    {
        public Guid FlowHistoryID { get; set; }
        public Guid FlowObjectID { get; set; }
        public Guid EDocumentInstanceID { get; set; }
        public Guid FlowStatusID { get; set; }
        public string FlowStatusName { get; set; }
        public Guid FlowEndpointID { get; set; }
        public string FlowEndpointName { get; set; }
        public string Comment { get; set; }
        public string ADManager { get; set; }
        public string LoggedInUsername { get; set; }
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Every column but FlowObjectID is null-checked. Null IDs become Guid.Empty, null texts
        /// become null, and a null CreatedOn becomes DateTime.MinValue.
        /// </summary>
        public void Fill(eDocumentDataSet.FlowHistoryViewRow row)
        {
            // Even the history ID is null-checked, so a filled object can carry Guid.Empty here
            // while its other fields hold data from the row.
            FlowHistoryID = row.IsFlowHistoryIDNull() ? Guid.Empty : row.FlowHistoryID;
            FlowObjectID = row.FlowObjectID;
            EDocumentInstanceID = row.IseDocumentInstanceIDNull() ? Guid.Empty : row.eDocumentInstanceID;
            // Takes the To column, so the object records the status the instance moved to, not the
            // one it left.
            FlowStatusID = row.IsToFlowStatusIDNull() ? Guid.Empty : row.ToFlowStatusID;
            FlowStatusName = row.IsToFlowStatusNameNull() ? null : row.ToFlowStatusName;
            FlowEndpointID = row.IsToFlowEndpointIDNull() ? Guid.Empty : row.ToFlowEndpointID;
            FlowEndpointName = row.IsToFlowEndpointNameNull() ? null : row.ToFlowEndpointName;
            Comment = row.IsCommentNull() ? null : row.Comment;
            ADManager = row.IsADManagerNull() ? null : row.ADManager;
            LoggedInUsername = row.IsLoggedInUsernameNull() ? null : row.LoggedInUsername;
            CreatedOn = row.IsCreatedOnNull() ? DateTime.MinValue : row.CreatedOn;
        }
    }
}
