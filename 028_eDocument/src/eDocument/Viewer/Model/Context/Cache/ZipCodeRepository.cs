/*
 * Answers zip-code validity and city queries from one zip-to-city dictionary, fetched from the
 * viewer service and kept in the cache for CacheZipcode minutes. Both queries go through
 * GetZipCodes, so the first call after the entry expires fetches the whole list from the server
 * again.
 */
using eDocument.Viewer.Common;
using eDocument.Viewer.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ViewerModel = eDocument.Viewer.Model.ViewerModel;

namespace eDocument.Viewer.Model.Context.Cache
{
    internal sealed class ZipCodeRepository
    {
        #region Public methods

        public static Dictionary<string, string> GetZipCodes(ViewerModel.Configuration configuration, out DefaultErrorInformation error)
        {
            // A new CacheWrapper is built on each call from the configuration section name, while
            // the entry is shared through the constant key.
            CacheWrapper cache = new CacheWrapper(configuration.ConfigurationSectionName);
            Dictionary<string, string> result = cache.Get(CacheKey) as Dictionary<string, string>;
            if (result != null)
            {
                log.Debug("Using cached zipcodes.");
            }
            else
            {
                GetZipCodesRequest request = ViewerModel.CreateRequest<GetZipCodesRequest>(configuration, null);

                PerformanceEvent performanceEvent = new PerformanceEvent();
                GetZipCodesResponse response = configuration.GetService().GetZipCodes(request);
                performanceEvent.Log(response.IsSuccess ? "11" : "12", log);

                if (response.IsSuccess)
                {
                    // A successful response with no zip codes caches nothing and returns null with
                    // a null error, so the next call asks the server again.
                    if (response.ZipCodes != null)
                    {
                        result = new Dictionary<string, string>(response.ZipCodes.Length);
                        for (int i = 0; i < response.ZipCodes.Length; i++)
                        {
                            // The indexer assignment means a duplicate zip in the response does
                            // not throw, and the later city overwrites the earlier one.
                            result[response.ZipCodes[i].Zip] = response.ZipCodes[i].City;
                        }
                        cache.Insert(CacheKey, result, GetAbsoluteExpiration(configuration), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.AboveNormal);
                        log.Debug(string.Format("ZipCodes not found in cache. Retrieved and cached {0} zipcodes from the server.", response.ZipCodes.Length));
                    }
                }
                else
                {
                    log.Debug(string.Format("ZipCodes not found in cache. Failed to retrieve ZipCodes from server. Message = {0}.", response.Message));
                    // Failures are not cached, so every call during a server outage retries the
                    // request.
                    error = new DefaultErrorInformation(log, response);
                    return null;
                }
            }

            error = null;
            return result;
        }

        public static bool IsValidZipCode(ViewerModel.Configuration configuration, string zip, out DefaultErrorInformation error)
        {
            Dictionary<string, string> zipCodes = GetZipCodes(configuration, out error);

            if (error == null && zipCodes != null)
            {
                // The lookup is an exact, case-sensitive key match, and zip must not be null
                // because ContainsKey throws on a null key.
                return zipCodes.ContainsKey(zip);
            }
            else
            {
                return false;
            }
        }

        public static string GetCityNameFromZipCode(ViewerModel.Configuration configuration, string zip, out DefaultErrorInformation error)
        {
            Dictionary<string, string> zipCodes = GetZipCodes(configuration, out error);

            // This returns null when the zip is unknown, when the list is unavailable, or when an
            // error occurred, and the error out parameter tells these cases apart.
            if (error == null && zipCodes != null && zipCodes.ContainsKey(zip))
            {
                return zipCodes[zip];
            }

            return null;
        }

        #endregion

        #region Private methods

        private static DateTime GetAbsoluteExpiration(ViewerModel.Configuration configuration)
        {
            // Cached zip codes expire CacheZipcode minutes after insertion, measured in local
            // time.
            DateTime expiration = DateTime.Now.AddMinutes(configuration.CacheZipcode);
            return expiration;
        }

        #endregion

        private static global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(ZipCodeRepository).FullName);

        const string CacheKey = "_____viewerzipcodes";
    }
}
