/*
 * Response carrying the single FlowRule that was asked for.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetFlowRuleResponse : Response
    {
        public FlowRule FlowRule { get; set; }
    }
}
