/*
 * Response carrying the one FlowEndpoint that was asked for.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetFlowEndpointResponse : Response
    {
        public FlowEndpoint FlowEndpoint { get; set; }
    }
}
