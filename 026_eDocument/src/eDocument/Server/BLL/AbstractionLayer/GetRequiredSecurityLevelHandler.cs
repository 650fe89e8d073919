/*
 * Answers which security level and identity providers a subscriber must use for a template form.
 * The template is looked up by form id under the calling customer's username. When a subscriber
 * username is given, that consumer and then its subscription to the template are resolved in turn,
 * and each missing link ends the call with its own failure key. Without a subscriber username the
 * call succeeds with both response properties left null.
 */
using System;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetRequiredSecurityLevelHandler : Handler<GetRequiredSecurityLevelRequest, GetRequiredSecurityLevelResponse>
    {
        private readonly SubscriptionRepository _subscriptionRepository;
        private readonly TemplateRepository _templateRepository;
        private readonly ConsumerRepository _consumerRepository;

        public GetRequiredSecurityLevelHandler(TemplateRepository templateRepository, SubscriptionRepository subscriptionRepository, ConsumerRepository consumerRepository)
        {
            _templateRepository = templateRepository;
            _subscriptionRepository = subscriptionRepository;
            _consumerRepository = consumerRepository;
        }

        /// <summary>
        /// Failures return early through Fail, so Response.Success is reached only when every
        /// lookup on the chosen path found a row.
        /// </summary>
        public override GetRequiredSecurityLevelResponse Process(GetRequiredSecurityLevelRequest request)
        {
            Request = request;

            Template template = _templateRepository.GetByFormIdAndCustomerUsername(request.TemplateFormId, request.Credentials.Username);
            if (template == null)
                return Fail("template_not_found");

            if (request.SubscriberUsername != null)
            {
                var subscriberCustomer = _consumerRepository.GetByUsername(request.SubscriberUsername);
                if (subscriberCustomer == null)
                    return Fail("consumer_not_found");

                global::eDocument.Model.Subscription subscription = _subscriptionRepository.GetBySubscribedByCustomerIdAndTemplateId(subscriberCustomer.Id, template.Id);
                if (subscription == null)
                    return Fail("subscription_between_consumer_and_template_not_found");
                // The level is copied only when the subscription has one, so an unset level stays
                // null in the response.
                if (subscription.SecurityLevel.HasValue)
                        Response.RequiredSecurityLevel = subscription.SecurityLevel;

                using (var context = DbFactory.CreateDbContext())
                {

                    // Reads the subscription again by id in a fresh context to get its
                    // IdentityProviders column; Single throws if no row has that id.
                    var sub = context.Subscriptions.Single(s => s.Id == subscription.Id);

                    if (!string.IsNullOrEmpty(sub.IdentityProviders))
                    {
                        Response.RequiredIdentityProviders = sub.IdentityProviders;
                    }

                }
            }

            Response.Success();
            return Response;
        }
    }

    public class GetRequiredSecurityLevelResponse : Model.Responses.Response
    {
        public GetRequiredSecurityLevelResponse() : base() { }

        public GetRequiredSecurityLevelResponse(Model.Responses.Response response) : base(response) { }

        public int? RequiredSecurityLevel { get; set; }

        public string RequiredIdentityProviders { get; set; }

        public string FormId { get; set; }
    }
}
