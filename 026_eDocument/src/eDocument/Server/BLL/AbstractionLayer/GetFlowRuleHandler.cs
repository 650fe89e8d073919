/*
 * Fetches one flow rule by id and returns it as a model FlowRule. A missing rule leaves FlowRule
 * unset, but the call still succeeds.
 */
using eDocument.Server.DAL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetFlowRuleHandler : Handler<GetFlowRuleRequest, GetFlowRuleResponse>
    {
        public override GetFlowRuleResponse Process(GetFlowRuleRequest request)
        {
            var endpoints = new FlowRule();
            var flowRule = endpoints.GetByFlowRuleID(request.FlowRuleID);
            if (flowRule != null)
            {
                Response.FlowRule = new Model.FlowRule();
                Response.FlowRule.Fill(flowRule);
            }

            Success();
            return Response;
        }
    }
}
