/*
 * Response carrying the FlowRule objects that leave the requested status.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetFlowRulesResponse : Response
    {
        public FlowRule[] FlowRules { get; set; }
    }
}
