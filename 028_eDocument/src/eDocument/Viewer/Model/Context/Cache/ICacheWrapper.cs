/*
 * Wraps cache reads and inserts that take ASP.NET absolute expiration, sliding expiration and
 * priority.
 */
using System;
using System.Web.Caching;

namespace eDocument.Viewer.Model.Context.Cache
{
    public interface ICacheWrapper
    {
        object Get(string key);
        void Insert(string key, object value, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority);
    }
}
