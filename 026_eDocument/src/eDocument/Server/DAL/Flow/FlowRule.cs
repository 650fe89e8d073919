/*
 * Gives typed access to the FlowRule table, whose rows lead from one flow status to another. Rules
 * are read by their id, by their starting status, or by flow process.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL.Flow
{
    /// <summary>
    /// Reads and writes the table FlowRule for the business layer and the services.
    /// </summary>
    public class FlowRule : BaseComponent
    {
        private const string Select = "SELECT FlowProcessID, FlowRuleID, FromFlowStatusID, ToFlowStatusID, Name, Caption, RuleType, MatchModels, ConditionExpression, IsMessageRequired, MessagePrompt, Description, RuleField, TimeoutDays, CreateInstanceTask, ExecuteOnFlowToADManager FROM [FlowRule]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FlowRule");
        }

        public eDocumentDataSet.FlowRuleRow GetByFlowRuleID(Guid flowRuleID)
        {
            return FillRow<eDocumentDataSet.FlowRuleRow>("FlowRule", Select + " WHERE FlowRuleID = @flowRuleID", P("@flowRuleID", flowRuleID));
        }

        public eDocumentDataSet GetByFromStatusID(Guid fromStatusID)
        {
            // Filters on FromFlowStatusID, which gives the rules that start from this status.
            return Fill("FlowRule", Select + " WHERE FromFlowStatusID = @fromStatusID", P("@fromStatusID", fromStatusID));
        }

        public eDocumentDataSet GetByFlowProcessID(Guid flowProcessID)
        {
            // Returns every rule of the flow process, whatever its statuses.
            return Fill("FlowRule", Select + " WHERE FlowProcessID = @flowProcessID", P("@flowProcessID", flowProcessID));
        }
    }
}
