/*
 * Lists submitted instances matching the filter criteria through the statistics Instances query.
 * When ConsumerID is Guid.Empty, the calling consumer's id is used instead, and a returned result
 * is reported with Success.
 */
using Instances = eDocument.Server.DAL.Statistics.Instances;
using eDocument.Server.Model.Requests.StatisticsService;
using eDocument.Server.Model.Responses;
using System;

namespace eDocument.Server.BLL.AbstractionLayer
{
    sealed class GetSubmittedInstancesForTemplateHandler : Handler<GetStatInstancesRequest, GetStatInstancesResponse>
    {
        public override GetStatInstancesResponse Process(GetStatInstancesRequest request)
        {
            var consumerID = request.ConsumerID != Guid.Empty ? request.ConsumerID : Consumer.Id;
            Response.SubmittedInstance = new Instances().Get(request.FilterCriteria, consumerID);
            Success();
            return Response;
        }
    }
}
