/*
 * Request carrying the ID of the single flow endpoint to fetch.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetFlowEndpointRequest : Request
    {
        public Guid FlowEndpointID { get; set; }
    }
}
