/*
 * Passes a flow-rule execution request straight to the injected FlowHandler, then marks the
 * response successful.
 */
using eDocument.Core.Util;
using eDocument.Model;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    class ExecuteFlowRuleHandler : Handler<ExecuteFlowRuleRequest, ExecuteFlowRuleResponse>
    {
        readonly FlowHandler _flowHandler;


        public ExecuteFlowRuleHandler(FlowHandler flowHandler)
        {
            _flowHandler = flowHandler;
        }


        public override ExecuteFlowRuleResponse Process(ExecuteFlowRuleRequest request)
        {
            // The using block disposes _flowHandler when Process ends, so this handler instance
            // cannot run a second request with the same FlowHandler.
            using (_flowHandler)
            {
                _flowHandler.ExecuteFlow(request.EDocumentInstanceID, request.FlowRuleID, request.FlowObjectMeta,
                    request.LoggedInUsername, request.Model, request.Synchronous, request.AdminUserId);
                // Success is set only after ExecuteFlow returns; an exception from ExecuteFlow
                // leaves this method before any response is produced.
                Success();
                return Response;
            }
        }
    }
}
