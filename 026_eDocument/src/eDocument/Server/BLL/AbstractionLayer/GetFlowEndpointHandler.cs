/*
 * Loads one flow endpoint row by id and copies it into a new model FlowEndpoint. The model is
 * created and filled whatever the lookup returned, and the response is then marked successful.
 */
using eDocument.Server.DAL.Flow;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetFlowEndpointHandler : Handler<GetFlowEndpointRequest, GetFlowEndpointResponse>
    {
        public override GetFlowEndpointResponse Process(GetFlowEndpointRequest request)
        {
            var endpointRow = new FlowEndpoint().GetByFlowEndpointID(request.FlowEndpointID);
            Response.FlowEndpoint = new Model.FlowEndpoint();
            Response.FlowEndpoint.Fill(endpointRow);
            Success();
            return Response;
        }
    }
}
