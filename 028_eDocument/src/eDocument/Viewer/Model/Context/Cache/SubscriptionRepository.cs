/*
 * Loads the subscription context for a pair of template and subscriber consumer, trying the cache,
 * then a cached failure, then the viewer service. On success it refreshes the static
 * IntegrationItemCache for the subscription and builds lookup tables of integration values onto
 * the context. It then caches the context under an "s_" key. On failure it caches the failed
 * response under a "bs_" key, so until that entry expires, requests for the same pair get an error
 * built from it without calling the service. Both entries expire at an absolute time set by the
 * configured subscription cache minutes.
 */
using eDocument.Viewer.Common;
using eDocument.Viewer.Model.FieldRelation;
using eDocument.Viewer.Services;

using ILog = Common.Logging.ILog;
using LogManager = Common.Logging.LogManager;
using System;
using eDocument.Controls;

namespace eDocument.Viewer.Model.Context.Cache
{
    internal sealed class SubscriptionRepository : ISubscriptionRepository
    {
        /// <summary>
        /// Logger instance for this class
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(SubscriptionRepository).FullName);

        private readonly ViewerModel.Configuration _configuration;

        private readonly ICacheWrapper _cache;

        private readonly Action<ViewerRequest> _updateRequest;

        public SubscriptionRepository(ViewerModel.Configuration configuration, ICacheWrapper cache, Action<ViewerRequest> updateRequest)
        {
            _configuration = configuration;
            _cache = cache;
            _updateRequest = updateRequest;
        }

        /// <summary>
        /// Gets subscription context with given template identifier and subscriber consumer identifier.
        /// </summary>
        /// <param name="templateID">Template identifier for which to retrieve the subscription.</param>
        /// <param name="subscriberConsumerID">Consumer identifier viewing the template.</param>
        /// <param name="error">Error information.</param>
        /// <returns><see cref="SubscriptionContext"/></returns>
        public SubscriptionContext GetSubscription(Guid templateID, Guid subscriberConsumerID, out DefaultErrorInformation error)
        {
            log.Debug("GetSubscription() start");
            // The success entry is checked before the failure entry, so a cached context wins even
            // if a failure is also stored.
            SubscriptionContext subscriptionContext = GetCachedSubscription(templateID, subscriberConsumerID);

            if (subscriptionContext == null)
            {
                // GetSubscriptionFromServer assigns error on every path, including the one for a
                // stored failure.
                subscriptionContext = GetSubscriptionFromServer(templateID, subscriberConsumerID, out error);
            }
            else
            {
                error = null;
                log.Debug("Subscription found in cache. SubscriptionID = " + subscriptionContext.SubscriptionID.ToString());
            }
            log.Debug("GetSubscription() end");
            return subscriptionContext;
        }

        private SubscriptionContext GetSubscriptionFromServer(Guid templateID, Guid subscriberConsumerID, out DefaultErrorInformation error)
        {
            var request = ViewerModel.CreateRequest<GetSubscriptionContextRequest>(_configuration, _updateRequest);
            request.TemplateID = templateID;
            request.SubscriberConsumerID = subscriberConsumerID;

            // A stored failure short-circuits the service call. The error is rebuilt from the
            // stored response, so callers see the same failure until that entry expires.
            GetSubscriptionContextResponse response = GetBannedRequest(request);
            if (response != null)
            {
                error = GetInfoObject(request, response);
                return null;
            }

            ViewerService service = _configuration.GetService();
            PerformanceEvent p = new PerformanceEvent();
            response = service.GetSubscriptionContext(request);
            // The logged code is chosen only by the success flag.
            p.Log(response.IsSuccess ? "13" : "14", log);

            if (response.IsSuccess)
            {
                // IntegrationItemCache is a static class, populated by the subscription response
                IntegrationItemCache.ClearItems(response.SubscriptionContext.SubscriptionID);

                // ClearItems runs before this null check, so it happens even for a response
                // without integration items. In that case Values is left as the response carried
                // it.
                if (response.SubscriptionContext.IntegrationItems != null)
                {
                    for (int i = 0; i < response.SubscriptionContext.IntegrationItems.Length; i++)
                    {
                        IntegrationItemCache.AddItem(response.SubscriptionContext.SubscriptionID, response.SubscriptionContext.IntegrationItems[i]);
                    }
                    // Values is replaced on each fetch and built before the context is cached, so
                    // a concurrent request never sees partly built tables.
                    var values = new Values();
                    // The tables are filled after this assignment, but still before the context is
                    // cached below.
                    response.SubscriptionContext.Values = values;

                    foreach (var item in response.SubscriptionContext.IntegrationItems)
                    {
                        // Each item is entered into all three tables under its field relation
                        // name.
                        var fieldName = item.KeyValue.FieldRelationName;

                        // dependent values: for each field name as key, have a dictionary that has 
                        // the value of the key as the key, and an array of dependent values a value. 
                        // { toCountry , { 'US', [DependentValues] }
                        if (!values.DependentValues.ContainsKey(fieldName)) values.DependentValues[fieldName] = new System.Collections.Generic.Dictionary<string, eDocument.Controls.FieldRelations.FieldRelation.DependentValue[]>(response.SubscriptionContext.IntegrationItems.Length);
                        // A later item with the same field name and value overwrites the earlier
                        // one here and in KeyValuesDictionary. A null DependentValue is stored as
                        // null, not as an empty array.
                        values.DependentValues[fieldName][item.KeyValue.FieldValue] = item.DependentValue == null ? null : System.Array.ConvertAll(item.DependentValue, d => d.ToCore());

                        // This acts as a compiled lookup table for each field name and value, mapping field name+value to a values integration data.
                        // example: toCity, 1231231231231232-112312312323, [toCity IKeyValue object     with city/FK  data]
                        if (!values.KeyValuesDictionary.ContainsKey(fieldName)) values.KeyValuesDictionary[fieldName] = new System.Collections.Generic.Dictionary<string, eDocument.Controls.FieldRelations.FieldRelation.KeyValue>(response.SubscriptionContext.IntegrationItems.Length);
                        // Inner dictionaries are given a capacity equal to the total item count,
                        // not the count per field. This affects only preallocation, not contents.
                        values.KeyValuesDictionary[fieldName][item.KeyValue.FieldValue] = item.KeyValue.ToCore();

                        // Dictionary of FieldRelations that hold field name keys, with lists of valye to their FieldRelations.
                        if (!values.KeyValues.ContainsKey(fieldName)) values.KeyValues[fieldName] = new System.Collections.Generic.List<eDocument.Controls.FieldRelations.FieldRelation.KeyValue>(response.SubscriptionContext.IntegrationItems.Length);
                        // The list keeps duplicates and order. For example, items (toCountry, US),
                        // (toCountry, CA), (toCountry, US) give two dictionary keys but a
                        // three-entry list.
                        values.KeyValues[fieldName].Add(item.KeyValue.ToCore());
                    }
                }

                // The key comes from the request's IDs, which were copied from the method
                // arguments, so GetCachedSubscription finds it on the next call.
                AddCachedSubscription(request.TemplateID, request.SubscriberConsumerID, response.SubscriptionContext);
                
                log.Debug("SubscriptionContext not found in cache. SubscriptionContext retrieved from server. SubscriptionContext added to cache. TemplateID = " + request.TemplateID.ToString());
                error = null;
                return response.SubscriptionContext;
            }
            else
            {
                // The failed response is cached before the error is built, so the next call for
                // this pair is answered by GetBannedRequest.
                AddBannedRequest(request, response);
                error = GetInfoObject(request, response);
                return null;
            }
        }

        private static DefaultErrorInformation GetInfoObject(GetSubscriptionContextRequest request, GetSubscriptionContextResponse response)
        {
            DefaultErrorInformation information = new DefaultErrorInformation(log, response);
            return information;
        }

        private void AddCachedSubscription(Guid templateID, Guid subscriberConsumerID, SubscriptionContext subscriptionContext)
        {
            // Key order is template then consumer. The failure key uses a different prefix and
            // consumer then template, so the two kinds of entry never share a key.
            string key = "s_" + templateID.ToString() + "_" + subscriberConsumerID.ToString();

            // NotRemovable keeps the context cached until its absolute expiry, even under memory
            // pressure.
            _cache.Insert(key, subscriptionContext, GetAbsoluteExpiration(), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.NotRemovable);
        }

        private SubscriptionContext GetCachedSubscription(Guid templateID, Guid subscriberConsumerID)
        {
            string key = "s_" + templateID.ToString() + "_" + subscriberConsumerID.ToString();
            // The cast returns null for a missing key, which GetSubscription treats as a miss.
            var subscriptionContext = (SubscriptionContext)_cache.Get(key);
            return subscriptionContext;
        }

        private void AddBannedRequest(GetSubscriptionContextRequest request, GetSubscriptionContextResponse response)
        {
            string key = "bs_" + request.SubscriberConsumerID.ToString() + "_" + request.TemplateID.ToString();
            // AboveNormal lets a stored failure be evicted under memory pressure, which only makes
            // the next request retry the service sooner.
            _cache.Insert(key, response, GetAbsoluteExpiration(), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.AboveNormal);
        }

        private GetSubscriptionContextResponse GetBannedRequest(GetSubscriptionContextRequest request)
        {
            string key = "bs_" + request.SubscriberConsumerID.ToString() + "_" + request.TemplateID.ToString();
            return _cache.Get(key) as GetSubscriptionContextResponse;
        }

        private DateTime GetAbsoluteExpiration()
        {
            // With CacheSubscription set to 15, an entry inserted at local time T expires at T
            // plus 15 minutes, for both successes and stored failures.
            DateTime expiry = DateTime.Now.AddMinutes(_configuration.CacheSubscription);
            return expiry;
        }

    }
}
