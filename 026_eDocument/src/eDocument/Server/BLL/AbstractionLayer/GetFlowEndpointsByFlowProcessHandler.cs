/*
 * Returns every flow endpoint of a flow process as model objects, in the dataset's row order.
 */
using eDocument.Server.DAL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetFlowEndpointsByFlowProcessHandler : Handler<GetFlowEndpointsByFlowProcessRequest, GetFlowEndpointsByFlowProcessResponse>
    {
        public override GetFlowEndpointsByFlowProcessResponse Process(GetFlowEndpointsByFlowProcessRequest request)
        {
            var endpoints = new FlowEndpoint();
            var ds = endpoints.GetByFlowProcessID(request.FlowProcessID);
            // When the process has no endpoints, FlowEndpoints is left unset rather than empty,
            // yet the response is still marked successful.
            if (ds.FlowEndpoint.Count != 0)
            {
                Response.FlowEndpoints = new Model.FlowEndpoint[ds.FlowEndpoint.Count];
                for (int index = 0; index < ds.FlowEndpoint.Count; index++)
                {
                    Response.FlowEndpoints[index] = new Model.FlowEndpoint();
                    Response.FlowEndpoints[index].Fill(ds.FlowEndpoint[index]);
                }
            }

            Success();
            return Response;
        }
    }
}
