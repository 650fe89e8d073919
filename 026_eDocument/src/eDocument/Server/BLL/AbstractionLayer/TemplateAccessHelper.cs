/*
 * Decides whether a consumer, possibly acting for a separate subscriber customer, may use a
 * template. Ownership grants access at once; otherwise the subscription checker rules on the
 * template for the relevant customer. The nested Result carries the outcome plus any resource key
 * and arguments from a failed check, and converts to and from bool so callers can test it
 * directly.
 */
using System;
using eDocument.Api.Common;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class TemplateAccessHelper : ITemplateAccessHelper, IApiService
    {
        private readonly SubscriptionChecker _subscriptionChecker;

        public TemplateAccessHelper(SubscriptionChecker subscriptionChecker)
        {
            _subscriptionChecker = subscriptionChecker;
        }


        public Result HasAccess(Template template, Customer consumer, Guid subscriberConsumerId)
        {
            // Example: consumer A acts for subscriber B. A template owned by B passes at once,
            // while one owned by C goes to the subscription check for B.
            if (subscriberConsumerId != Guid.Empty && subscriberConsumerId != consumer.Id)
            {
                if (template.CustomerId == subscriberConsumerId)
                    return new Result {IsSuccess = true};
            }
            else if (template.CustomerId != consumer.Id)
            {
                // A foreign template with no distinct subscriber is checked against the consumer's
                // own subscriptions.
                subscriberConsumerId = consumer.Id;
            }
            else
            {
                return new Result {IsSuccess = true};
            }

            var result = _subscriptionChecker.Check(subscriberConsumerId, template.Id, false);
            if (result.IsSuccess)
                return new Result {IsSuccess = true};

            return new Result {IsSuccess = false, Resource = result.Resource, Args = result.Args};
        }

        public class Result
        {
            public string Resource { get; set; }
            public object[] Args { get; set; }
            public bool IsSuccess { get; set; }

            public static implicit operator bool(Result result)
            {
                return result.IsSuccess;
            }

            public static implicit operator Result(bool result)
            {
                return new Result {IsSuccess = result};
            }

            public static Result Fail(string resource, params object[] args)
            {
                return new Result { IsSuccess = false, Resource = resource, Args = args };
            }
        }
    }
}
