/*
 * Checks a customer's subscription for a template, with an option to skip validation, and exposes
 * a Subscription.
 */
using eDocument.Model;
using System;

namespace eDocument.Server.BLL
{
    internal interface ISubscriptionChecker
    {
        SubscriptionChecker.Result Check(Guid customerId, Guid templateId, bool ignoreSubscriptionValidation = false);

        global::eDocument.Model.Subscription Subscription { get; }
    }
}
