/*
 * Response carrying all FlowEndpoint objects of the requested flow process.
 */
using System.Collections.Specialized;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Responses
{
    public class GetFlowEndpointsByFlowProcessResponse : Response
    {
        public FlowEndpoint[] FlowEndpoints { get; set; }
    }
}
