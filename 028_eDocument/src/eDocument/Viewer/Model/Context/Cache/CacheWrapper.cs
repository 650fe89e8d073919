using System;
using System.Web;

namespace eDocument.Viewer.Model.Context.Cache
{
    /// <summary>
    /// Provides cache implementation that stores objects in HttpContext.Current Cache object.
    /// </summary>
    internal class CacheWrapper : ICacheWrapper
    {
        private readonly string _configurationSectionName;
        private readonly System.Web.Caching.Cache cache;

        /// <summary>
        /// Initializes a new instance of the CacheWrapper class
        /// </summary>
        /// <param name="configurationSectionName">Configuration key section name.</param>
        /// <exception cref="InvalidOperationException">Thrown if error occurred while getting HttpContext.Current.Cache object.</exception>
        public CacheWrapper(string configurationSectionName)
        {
            _configurationSectionName = configurationSectionName;
            // HttpContext.Current is read once here, so an instance must be built on a request
            // thread; off a request it is null and this line throws.
            cache = HttpContext.Current.Cache;
        }

        /// <summary>
        /// Generates cache key by configuration section name and given key.
        /// </summary>
        /// <param name="key">Key to use for cache.</param>
        /// <returns>Generated key for cache.</returns>
        private string GetKeyWithConfigurationSectionName(string key)
        {
            // Prefixing every key with the section name keeps entries from different configuration
            // sections apart in the shared application cache, e.g. section "Main" and key "s_1_2"
            // give "Main:s_1_2".
            return string.Format("{0}:{1}", _configurationSectionName, key);
        }

        /// <summary>
        /// Gets the value in the cache that is keyed by the provided key.
        /// </summary>
        /// <param name="key">Key to retrieve the value from.</param>
        /// <returns>Value in cache.</returns>
        public object Get(string key)
        {
            return cache.Get(GetKeyWithConfigurationSectionName(key));
        }
        /// <summary>
        /// Adds an item to the cache.
        /// </summary>
        /// <param name="key">Key to insert the value as.</param>
        /// <param name="value">Value to insert into the cache.</param>
        /// <param name="absoluteExpiration">The time at which the inserted object expires and is removed from the cache.</param>
        /// <param name="slidingExpiration">The interval between the time the inserted object was last accessed and the time at which that object expires.</param>
        /// <param name="priority">The relative importance of the cached object compared to other cached objects.</param>
        public void Insert(string key, object value, DateTime absoluteExpiration, TimeSpan slidingExpiration, System.Web.Caching.CacheItemPriority priority)
        {
            string cacheKey = GetKeyWithConfigurationSectionName(key);
            // A key already there is removed first, so that the item replaces it as on .NET: Mono's cache fails
            // replacing an entry of priority NotRemovable.
            cache.Remove(cacheKey);
            // The null arguments mean no cache dependency and no removal callback; only the two
            // expirations and the priority decide when the item leaves.
            cache.Insert(cacheKey, value, null, absoluteExpiration, slidingExpiration, priority, null);
        }
    }

}
