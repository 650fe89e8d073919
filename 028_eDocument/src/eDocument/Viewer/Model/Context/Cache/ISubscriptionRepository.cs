/*
 * Gets the subscription context for a template and subscriber consumer, with any error returned
 * through an out parameter.
 */
using System;

using System.Web.Caching;
using eDocument.Viewer.Services;
using eDocument.Viewer.Common;

namespace eDocument.Viewer.Model.Context.Cache
{
    public interface ISubscriptionRepository
    {
        SubscriptionContext GetSubscription(Guid templateID, Guid subscriberConsumerID, out DefaultErrorInformation error);
    }
}
