/*
 * Returns descriptive data about one instance. The caller is authenticated, the instance loaded
 * and the subscribing consumer authorized, in that order, each returning early on failure. The
 * instance is then filled through the core model and template repositories and given the flow
 * authorization type of the matching subscription.
 */
using System.Linq;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetInstanceMetaHandler : Handler<GetInstanceMetaRequest, GetInstanceMetaResponse>
    {
        private readonly IConsumerRepository _consumerRepository;
        private readonly IInstanceRepository _instanceRepository;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly TemplateRepository _templateRepository;

        public GetInstanceMetaHandler(IConsumerRepository consumerRepository, ICoreModelRepository coreModelRepository, IInstanceRepository instanceRepository, TemplateRepository templateRepository)
        {
            _consumerRepository = consumerRepository;
            _coreModelRepository = coreModelRepository;
            _instanceRepository = instanceRepository;
            _templateRepository = templateRepository;
        }

        public override GetInstanceMetaResponse Process(GetInstanceMetaRequest request)
        {
            if (!AuthenticateConsumer(request, _consumerRepository))
                return Response;

            if (!GetInstance(request, _instanceRepository))
                return Response;

            if (!AuthorizeConsumer(Request.SubscriberConsumerID))
                return Response;

            // One context serves Fill and the subscription and flow lookups below, and is disposed
            // when Process returns.
            using var dbContext = DbFactory.CreateDbContext();
            Response.Instance = new Server.Model.Instance();
            Response.Instance.Fill(Instance, _coreModelRepository, _templateRepository, dbContext);

            if (Response.Instance != null)
            {
                // Without SubscriberConsumerID the caller's own consumer is used as subscriber. No
                // subscription, or one without FlowProcessId, leaves FlowAuthorizationType unset,
                // while more than one matching subscription makes SingleOrDefault throw.
                var subscriberId = request.SubscriberConsumerID ?? Consumer.Id;
                var subscription = dbContext.Subscriptions.SingleOrDefault(s => s.TemplateId == Response.Instance.TemplateId && s.SubscribedByCustomerId == subscriberId);
                
                if (subscription?.FlowProcessId is not null)
                {
                    var flow = dbContext.FlowProcesses.SingleOrDefault(x => x.Id == subscription.FlowProcessId.Value);
                    if (flow is not null)
                        Response.Instance.FlowAuthorizationType = flow.AuthorizationType;
                }
            }

            Success();

            return Response;
        }
    }
}
