/*
 * Returns the flow rules that start from the given flow status, as model objects.
 */
using eDocument.Server.DAL.Flow;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetFlowRulesHandler : Handler<GetFlowRulesRequest, GetFlowRulesResponse>
    {
        public override GetFlowRulesResponse Process(GetFlowRulesRequest request)
        {
            var flowRule = new DAL.Flow.FlowRule();
            var ds = flowRule.GetByFromStatusID(request.FromFlowStatusId);
            // The array is sized to the row count up front and the counter fills each slot in
            // order. Zero rows give an empty array, never null.
            Response.FlowRules = new Model.FlowRule[ds.FlowRule.Count];
            var rule = 0;
            foreach (eDocumentDataSet.FlowRuleRow row in ds.FlowRule)
            {
                Response.FlowRules[rule] = new Model.FlowRule();
                Response.FlowRules[rule].Fill(row);
                rule++;
            }

            Success();
            return Response;
        }
    }
}
