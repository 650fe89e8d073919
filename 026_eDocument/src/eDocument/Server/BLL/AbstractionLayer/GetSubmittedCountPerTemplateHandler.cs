/*
 * Counts submitted instances per template for one consumer, as InstanceCountPerTemplatePerConsumer
 * computes from FilterCriteria. A ConsumerID of Guid.Empty means the calling consumer's own id is
 * used.
 */
using eDocument.Server.DAL.Statistics;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using System;

namespace eDocument.Server.BLL.AbstractionLayer
{
    sealed class GetSubmittedCountPerTemplateHandler : Handler<GetStatInstanceCountRequest, GetStatInstanceCountResponse>
    {
        public override GetStatInstanceCountResponse Process(GetStatInstanceCountRequest request)
        {
            var consumerID = request.ConsumerID != Guid.Empty ? request.ConsumerID : Consumer.Id;

            Response.SubmittedCountPerTemplate = new InstanceCountPerTemplatePerConsumer().Get(request.FilterCriteria, consumerID);
            Success();
            return Response;
        }
    }
}
