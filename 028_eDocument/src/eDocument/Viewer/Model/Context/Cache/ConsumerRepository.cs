/*
 * Resolves a consumer context for either the requesting user or a given subscriber consumer. It
 * reads the shared cache first and calls the viewer service only on a miss. A successful service
 * result is written back to the cache with an absolute expiry taken from the configured consumer
 * cache minutes, so later calls within that window skip the service. A failed call is not cached:
 * it becomes error information and null is returned.
 */
using System;
using eDocument.Viewer.Common;
using eDocument.Viewer.Services;
using eDocument.Viewer.Model.FieldRelation;
using ILog = Common.Logging.ILog;
using LogManager = Common.Logging.LogManager;

namespace eDocument.Viewer.Model.Context.Cache
{
    internal sealed class ConsumerRepository : IConsumerRepository
    {
        /// <summary>
        /// Logger instance for this class
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(ConsumerRepository).FullName);

        private readonly ViewerModel.Configuration _configuration;

        private readonly ICacheWrapper _cache;

        /// <summary>
        /// Passed with the configuration to ViewerModel.CreateRequest each time this class builds a
        /// service request.
        /// </summary>
        private readonly Action<ViewerRequest> _updateRequest;

        public ConsumerRepository(ViewerModel.Configuration configuration, ICacheWrapper cache, Action<ViewerRequest> updateRequest)
        {
            _configuration = configuration;
            _cache = cache;
            _updateRequest = updateRequest;
        }

        /// <summary>
        /// Gets the consumer context of the requesting user or of the given subscriber consumer.
        /// </summary>
        /// <param name="error">Error information.</param>
        /// <param name="subscriberConsumerID">Subscriber consumer identifier, or empty for the requesting user.</param>
        /// <returns><see cref="ConsumerContext"/></returns>
        public ConsumerContext GetConsumer(out DefaultErrorInformation error, Guid subscriberConsumerID)
        {
            log.Debug("GetConsumer() start");
            ConsumerContext consumerContext = null;

            // Guid.Empty selects the requesting-user branch below. Any other ID is looked up as a
            // subscriber consumer, keyed by its GUID string.
            if (subscriberConsumerID != Guid.Empty)
            {
                // The key is the GUID's default string form, the same form passed to
                // AddCachedConsumer on a miss, so later lookups match the inserted entry.
                consumerContext = GetCachedConsumer(subscriberConsumerID.ToString());

                if (consumerContext == null)
                {
                    var request = ViewerModel.CreateRequest<GetConsumerContextRequest>(_configuration, _updateRequest);
                    request.ConsumerID = subscriberConsumerID;
                    request.NeedEncryptionKey = true;

                    ViewerService service = _configuration.GetService();
                    PerformanceEvent p = new PerformanceEvent();
                    GetConsumerContextResponse response = service.GetConsumerContext(request);
                    // The logged code is chosen only by the response's success flag, so failed
                    // calls are logged under a different code from successful ones.
                    p.Log(response.IsSuccess ? "09" : "10", log);

                    if (response.IsSuccess)
                    {
                        consumerContext = response.ConsumerContext;
                        AddCachedConsumer(request.ConsumerID.ToString(), response.ConsumerContext);

                        log.Debug("Consumer is a SubscriberConsumer. SubscriberConsumer not found in cache. SubscriberConsumer retrieved from server. SubscriberConsumer added to cache. ConsumerID = " + request.ConsumerID.ToString() + " ConsumerName = " + consumerContext.Consumer.Name);
                    }
                    else
                    {
                        // A failure leaves the cache untouched, so the next call with the same ID
                        // calls the service again.
                        error = GetError(request, response);
                        return null;
                    }
                }
                else
                {
                    log.Debug("Consumer is a SubscriberConsumer. SubscriberConsumer found in cache. ConsumerID = " + consumerContext.Consumer.ConsumerID.ToString() + " ConsumerName = " + consumerContext.Consumer.Name);
                }
            }
            else
            {
                // gets the consumer information from subscription container. it is used if the 
                // requesting user is a consumer. 
                consumerContext = GetCachedConsumer(_configuration.Username);

                if (consumerContext == null)
                {
                    // Unlike the subscriber branch, this request leaves ConsumerID unset.
                    var request = ViewerModel.CreateRequest<GetConsumerContextRequest>(_configuration, _updateRequest);
                    request.NeedEncryptionKey = true;

                    ViewerService service = _configuration.GetService();
                    PerformanceEvent p = new PerformanceEvent();
                    GetConsumerContextResponse response = service.GetConsumerContext(request);
                    p.Log(response.IsSuccess ? "09" : "10", log);

                    if (response.IsSuccess)
                    {
                        consumerContext = response.ConsumerContext;
                        // The entry is keyed by request.Credentials.Username, while the lookup
                        // above uses _configuration.Username, so a later cache hit depends on the
                        // two strings being equal.
                        AddCachedConsumer(request.Credentials.Username, response.ConsumerContext);

                        log.Debug("Consumer not found in cache. Consumer retrieved from server. Consumer added to cache. ConsumerID = " + consumerContext.Consumer.ConsumerID.ToString() + " ConsumerName = " + consumerContext.Consumer.Name);
                    }
                    else
                    {
                        error = GetError(request, response);
                        return null;
                    }
                }
                else
                {
                    log.Debug("Consumer found in cache. ConsumerID = " + consumerContext.Consumer.ConsumerID.ToString() + " ConsumerName = " + consumerContext.Consumer.Name);
                }
            }
            log.Debug("GetConsumer() end");
            // The out parameter is assigned on every path: each failure sets it and returns null,
            // and both success paths reach here and clear it.
            error = null;
            return consumerContext;
        }

        private static DefaultErrorInformation GetError(GetConsumerContextRequest request, Response response)
        {
            DefaultErrorInformation information = new DefaultErrorInformation(log, response);
            return information;
        }

        private ConsumerContext GetCachedConsumer(string key)
        {
            // The as cast yields null both for a missing key and for an entry of another type, and
            // GetConsumer treats either as a miss.
            ConsumerContext info = _cache.Get(key) as ConsumerContext;
            return info;
        }

        private void AddCachedConsumer(string key, ConsumerContext consumerContext)
        {
            // Under System.Web.Caching, NotRemovable keeps the entry from being evicted under
            // memory pressure, and NoSlidingExpiration means reads do not extend its life, so it
            // lasts until the absolute expiry.
            _cache.Insert(key, consumerContext, GetAbsoluteExpiration(), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.NotRemovable);
        }

        private DateTime GetAbsoluteExpiration()
        {
            // With CacheConsumer set to 30, an entry inserted at local time T expires at T plus 30
            // minutes.
            DateTime expiry = DateTime.Now.AddMinutes(_configuration.CacheConsumer);
            return expiry;
        }
    }
}
