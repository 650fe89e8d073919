/*
 * Updates per-container XSL parameter overrides stored as JSON in a subscription's property bag.
 * After authenticating the consumer, it checks that both the subscriber consumer and the caller
 * are tied to the subscription. It then parses the bag, either removes the whole container entry
 * or applies each parameter, and writes the bag back as indented JSON. Failures set a message and
 * return without calling Success.
 */
using Common.Logging;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class SetXslParamsHandler : Handler<SetXslParamsRequest, Response>
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(SetXslParamsHandler).FullName);

        private readonly IConsumerRepository _consumerRepository;

        public SetXslParamsHandler(IConsumerRepository consumerRepository)
        {
            _consumerRepository = consumerRepository;
        }

        public override Response Process(SetXslParamsRequest request)
        {
            if (!AuthenticateConsumer(request, _consumerRepository)) return Response;

            using (var context = _dbFactory.CreateDbContext())
            {
                var subscription = context.Subscriptions.SingleOrDefault(s => s.Id == request.SubscriptionID);
                if (subscription == null)
                {
                    Response.Message = string.Format("No Subscription with ID {0}", request.SubscriptionID);
                    return Response;
                }

                // Without an explicit subscriber, the caller is the subscriber.
                var subscriberConsumerId = request.SubscriberConsumerId ?? Consumer.Id;
                // Two conditions reject the request. The subscriber must be the creator or
                // subscriber of the subscription, and the caller must either be one of these too
                // or have created the subscriber consumer. Example: caller A acts for B, and the
                // subscription is created by C and subscribed by B. This passes only if B's
                // CreatedByCustomerId is A.
                if ((subscription.CreatedByCustomerId != subscriberConsumerId && subscription.SubscribedByCustomerId != subscriberConsumerId)
                    || (subscription.CreatedByCustomerId != Consumer.Id && subscription.SubscribedByCustomerId != Consumer.Id
                        && _consumerRepository.GetByCustomerId(subscriberConsumerId)?.CreatedByCustomerId != Consumer.Id))
                {
                    Response.Message = string.Format("Requesting consumer is neither the owner nor subscriber of subscription with ID {0}", request.SubscriptionID);
                    return Response;
                }

                JObject propertyBag;
                // A blank bag starts as an empty JSON object.
                if (!string.IsNullOrWhiteSpace(subscription.PropertyBag))
                {
                    propertyBag = JObject.Parse(subscription.PropertyBag);
                }
                else
                {
                    propertyBag = new JObject();
                }

                if (request.ResetAll)
                {
                    // ResetAll drops the container entry, so every parameter reverts to its
                    // default, and Params is not read. Keys are the container Guid in its default
                    // string form.
                    if (propertyBag[request.XslParamsContainerId.ToString()] != null)
                        propertyBag.Remove(request.XslParamsContainerId.ToString());
                }
                else
                {
                    // A missing entry, or one that is not a JSON object, is replaced by a new
                    // empty object.
                    var xslParams = propertyBag[request.XslParamsContainerId.ToString()] as JObject;
                    if (xslParams == null)
                    {
                        xslParams = new JObject();
                        propertyBag[request.XslParamsContainerId.ToString()] = xslParams;
                    }

                    // Only values that differ from their default are stored. A value equal to its
                    // default, or an empty string, removes the key, and any other value overwrites
                    // it. Example: Value "10" with DefaultValue "10" removes the name, while Value
                    // "12" stores "12".
                    foreach (var param in request.Params)
                    {
                        if (param.Value == param.DefaultValue)
                            xslParams.Remove(param.Name);
                        else if (param.Value == "" && param.Value != param.DefaultValue)
                            xslParams.Remove(param.Name);
                        else if (param.Value != param.DefaultValue)
                            xslParams[param.Name] = param.Value;
                    }
                }

                // A container emptied by removals stays in the bag as an empty object.
                subscription.PropertyBag = propertyBag.ToString(Formatting.Indented);
                context.SaveChanges();
                _log.DebugFormat("Updated propertyBag to:\n{0}", subscription.PropertyBag);

                Success();
                return Response;
            }
        }
    }
}
