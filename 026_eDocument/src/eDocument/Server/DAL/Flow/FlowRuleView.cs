using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL.Flow
{
    /// <summary>
    /// Reads the rules of a flow process as the table FlowRuleView, each with the names of the
    /// statuses it leads from and to, for the administrator service.
    /// </summary>
    public class FlowRuleView : BaseComponent
    {
        public eDocumentDataSet GetByFlowProcessID(Guid flowProcessID)
        {
            return Fill("FlowRuleView",
                "SELECT r.FlowProcessID, r.FlowRuleID, r.FromFlowStatusID, r.ToFlowStatusID, r.Name, r.Caption, r.RuleType, r.Description, r.TimeoutDays, " +
                "f.Name AS FromFlowStatusName, t.Name AS ToFlowStatusName FROM [FlowRule] r " +
                "LEFT OUTER JOIN [FlowStatus] f ON f.FlowStatusID = r.FromFlowStatusID LEFT OUTER JOIN [FlowStatus] t ON t.FlowStatusID = r.ToFlowStatusID " +
                "WHERE r.FlowProcessID = @flowProcessID", P("@flowProcessID", flowProcessID));
        }
    }
}
