/*
 * Looks up a consumer context by subscriber consumer ID and returns any failure in an out
 * parameter.
 */
using System;

using System.Web.Caching;
using eDocument.Viewer.Services;
using eDocument.Viewer.Common;

namespace eDocument.Viewer.Model.Context.Cache
{
    public interface IConsumerRepository
    {
        ConsumerContext GetConsumer(out DefaultErrorInformation error, Guid subscriberConsumerID);
    }

}
