/*
 * Looks up eDocument templates by template ID, short name, version ID, instance ID or reference
 * number, checking the cache first where a key exists and otherwise calling
 * ViewerService.GetTemplate. A successful fetch is stored under a "t_" key built from the ID,
 * version, device and user, and under a "v_" key built from the version ID and user. A failed
 * fetch stores the error response under a "bt_" key, so an identical request returns that error
 * without calling the server until the entry expires. Every entry expires CacheTemplate minutes
 * after insertion.
 */
using eDocument.Viewer.Common;
using eDocument.Viewer.Services;
using System;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Caching;
using ViewerModel = eDocument.Viewer.Model.ViewerModel;

namespace eDocument.Viewer.Model.Context.Cache
{
    internal sealed class TemplateRepository : ITemplateRepository
    {
        private readonly ViewerModel.Configuration _configuration;
        private readonly ICacheWrapper _cache;
        /// <summary>
        /// Handed to every CreateRequest call here, so the owner of this repository can adjust each
        /// request before it is sent.
        /// </summary>
        private readonly Action<ViewerRequest> _updateRequest;

        public TemplateRepository(ViewerModel.Configuration configuration, ICacheWrapper cache, Action<ViewerRequest> updateRequest)
        {
            _configuration = configuration;
            _cache = cache;
            _updateRequest = updateRequest;
        }

        /// <summary>
        /// On a cache hit info is set to null. On a miss the server lookup sets it, leaving info
        /// null after a successful fetch and holding the error after a failed or previously failed
        /// one.
        /// </summary>
        public eDocumentTemplate GetTemplate(Guid templateID, int? version, out DefaultErrorInformation info, Core.Services.Service.Device preferredDevice, string subscriberUsername)
        {
            log.Debug("GetTemplate() start");

            // Example: template ID g, version 3, no device, user "u1" gives the key "t_g_3_u1",
            // and with a null version it is "t_g_u1".
            eDocumentTemplate template = GetCachedTemplate(templateID.ToString(), version, preferredDevice, subscriberUsername);

            if (template == null)
            {
                template = GetTemplateFromServer(templateID, version, preferredDevice, subscriberUsername, out info);
            }
            else
            {
                info = null;
                log.Debug("Template found in cache. TemplateID = " + templateID.ToString());
            }

            log.Debug("GetTemplate() end");

            return template;
        }

        /// <summary>
        /// Short names share the "t_" key space with GUIDs but produce different keys, so one
        /// template looked up both ways is cached twice.
        /// </summary>
        public eDocumentTemplate GetTemplate(string shortName, int? version, out DefaultErrorInformation info, Core.Services.Service.Device preferredDevice, string subscriberUsername)
        {
            log.Debug("GetTemplate() start");

            eDocumentTemplate template = GetCachedTemplate(shortName, version, preferredDevice, subscriberUsername);

            if (template == null)
            {
                template = GetTemplateFromServer(shortName, version, preferredDevice, subscriberUsername, out info);

            }
            else
            {
                info = null;
                log.Debug("Template found in cache. ShortName = " + shortName);
            }

            log.Debug("GetTemplate() end");

            return template;
        }

        /// <summary>
        /// Only the "v_" key is checked here, and that entry is filled by every successful fetch
        /// through this class.
        /// </summary>
        public eDocumentTemplate GetTemplateVersion(Guid templateVersionID, out DefaultErrorInformation info, string subscriberUsername)
        {
            log.Debug("GetTemplateVersion() start");

            eDocumentTemplate template = GetCachedTemplateVersion(templateVersionID, subscriberUsername);

            if (template == null)
            {
                template = GetTemplateVersionFromServer(templateVersionID, out info, subscriberUsername);
            }
            else
            {
                info = null;
                log.Debug("TemplateVersion found in cache. TemplateVersionID = " + templateVersionID.ToString());
            }

            log.Debug("GetTemplateVersion() end");

            return template;
        }


        public eDocumentTemplate GetTemplateVersionByInstanceId(Guid instanceId, out DefaultErrorInformation info, string subscriberUsername)
        {
            // No template cache is read first, so instance and reference lookups always go to
            // GetTemplateVersionByRequest, which consults only the failure cache.
            GetEDocumentTemplateRequest request = ViewerModel.CreateRequest<GetEDocumentTemplateRequest>(_configuration, _updateRequest);
            request.InstanceID = instanceId;
            request.SubscriberUsername = subscriberUsername;

            eDocumentTemplate template = GetTemplateVersionByRequest(request, out info, subscriberUsername);
            return template;
        }

        public eDocumentTemplate GetTemplateVersionByInstanceId(string refId, out DefaultErrorInformation info, string subscriberUsername)
        {
            GetEDocumentTemplateRequest request = ViewerModel.CreateRequest<GetEDocumentTemplateRequest>(_configuration, _updateRequest);
            request.ReferenceNumber = refId;
            request.SubscriberUsername = subscriberUsername;

            eDocumentTemplate template = GetTemplateVersionByRequest(request, out info, subscriberUsername);
            return template;
        }


        private eDocumentTemplate GetTemplateFromServer(object id, int? version, Core.Services.Service.Device device, string subscriberUsername, out DefaultErrorInformation info)
        {
            GetEDocumentTemplateRequest request = ViewerModel.CreateRequest<GetEDocumentTemplateRequest>(_configuration, _updateRequest);
            // Any id that is not exactly a Guid is cast to string, so passing another type throws
            // InvalidCastException.
            if (id.GetType() == typeof(Guid))
                request.TemplateID = (Guid)id;
            else
                request.ShortName = (string)id;
            // These values are written explicitly because TemplateVersionID and Version both form
            // part of the failure-cache key for this request.
            request.TemplateVersionID = Guid.Empty;
            request.Version = version;
            request.SubscriberUsername = subscriberUsername;
            if (device != null)
                request.DeviceId = device.Id;

            // A stored failure for an identical request skips the server call and reports the same
            // error again.
            GetEDocumentTemplateResponse response = GetBannedRequest(request);
            if (response != null)
            {
                info = new DefaultErrorInformation(log, response);
                return null;
            }

            ViewerService service = _configuration.GetService();

            PerformanceEvent performanceEvent = new PerformanceEvent();
            response = service.GetTemplate(request);
            // The performance event is logged with one code for success and another for failure.
            performanceEvent.Log(response.IsSuccess ? "07" : "08", log);
            ViewerModel.SetServerVersion(response.ServerVersion);

            if (response.IsSuccess)
            {
                // The template is cached under the requested key and under its own version ID, so
                // a later GetTemplateVersion for that version hits the cache.
                AddCachedTemplate(id, version, response.eDocumentTemplate, device, subscriberUsername);
                AddCachedTemplateVersion(response.eDocumentTemplate.eDocumentTemplateVersionID, response.eDocumentTemplate, subscriberUsername);
                log.Debug("Template not found in cache. Template retrieved from server. Template added to cache. TemplateID = " + request.TemplateID.ToString());

                info = null;
                return response.eDocumentTemplate;
            }
            else
            {
                // Caching the failed response makes repeats of this exact request fail fast until
                // the entry expires.
                AddBannedRequest(request, response);
                info = new DefaultErrorInformation(log, response);
                return null;
            }
        }

        private eDocumentTemplate GetTemplateVersionFromServer(Guid templateVersionID, out DefaultErrorInformation info, string subscriberUsername)
        {
            GetEDocumentTemplateRequest request = ViewerModel.CreateRequest<GetEDocumentTemplateRequest>(_configuration, _updateRequest);
            request.TemplateVersionID = templateVersionID;
            request.SubscriberUsername = subscriberUsername;

            eDocumentTemplate template = GetTemplateVersionByRequest(request, out info, subscriberUsername);
            return template;
        }

        /// <summary>
        /// This is shared by the version-ID, instance-ID and reference-number lookups, so their
        /// successes fill the "v_" cache and their failures fill the "bt_" cache.
        /// </summary>
        public eDocumentTemplate GetTemplateVersionByRequest(GetEDocumentTemplateRequest request, out DefaultErrorInformation info, string subscriberUsername)
        {
            GetEDocumentTemplateResponse response = GetBannedRequest(request);
            if (response != null)
            {
                info = new DefaultErrorInformation(log, response);
                return null;
            }

            ViewerService service = _configuration.GetService();

            PerformanceEvent performanceEvent = new PerformanceEvent();
            response = service.GetTemplate(request);
            performanceEvent.Log(response.IsSuccess ? "07" : "08", log);
            ViewerModel.SetServerVersion(response.ServerVersion);

            if (response.IsSuccess)
            {
                AddCachedTemplateVersion(response.eDocumentTemplate.eDocumentTemplateVersionID, response.eDocumentTemplate, subscriberUsername);
                // Only cache the active version..
                if (GetCachedTemplate(response.eDocumentTemplate.eDocumentTemplateID, null, null, subscriberUsername) == null)
                {
                    // Only the current version is stored under the plain template-ID key, with no
                    // version or device, and only when that entry is absent. An older version
                    // fetched by version ID therefore never replaces what a plain template-ID
                    // lookup returns.
                    if (response.eDocumentTemplate.CurrentEDocumentTemplateVersionID == response.eDocumentTemplate.eDocumentTemplateVersionID)
                        AddCachedTemplate(response.eDocumentTemplate.eDocumentTemplateID, null, response.eDocumentTemplate, null, subscriberUsername);
                }
                log.Debug("TemplateVersion not found in cache. TemplateVersion retrieved from server. TemplateVersion added to cache. TemplateID = " + request.TemplateID.ToString());

                info = null;
                return response.eDocumentTemplate;
            }
            else
            {
                AddBannedRequest(request, response);
                info = new DefaultErrorInformation(log, response);
                return null;
            }
        }

        /// <summary>
        /// This must build exactly the key AddCachedTemplate builds. A null version, null device or
        /// empty username adds nothing, so anonymous and per-user lookups use distinct keys.
        /// </summary>
        private eDocumentTemplate GetCachedTemplate(object id, int? version, Core.Services.Service.Device device, string username)
        {
            string cacheKey = "t_" + (id != null ? id.ToString() : null);
            if (version.HasValue)
                cacheKey += "_" + version;
            if (device != null)
                cacheKey += "_" + device.Id.ToString();
            if (!string.IsNullOrEmpty(username))
                cacheKey += "_" + username;
            return (eDocumentTemplate)_cache.Get(cacheKey);
        }

        private eDocumentTemplate GetCachedTemplateVersion(Guid templateVersionID, string username)
        {
            // The username is always appended, so a null user gives a key ending in "_" (version g
            // gives "v_g_"), matching AddCachedTemplateVersion.
            return (eDocumentTemplate)_cache.Get("v_" + templateVersionID.ToString() + "_" + username);
        }

        private void AddCachedTemplate(object id, int? version, eDocumentTemplate template, Core.Services.Service.Device device, string username)
        {
            string cacheKey = "t_" + (id != null ? id.ToString() : null);
            if (version.HasValue)
                cacheKey += "_" + version;
            if (device != null)
                cacheKey += "_" + device.Id.ToString();
            if (!string.IsNullOrEmpty(username))
                cacheKey += "_" + username;
            _cache.Insert(cacheKey, template, GetAbsoluteExpiration(), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.AboveNormal);
        }

        private void AddCachedTemplateVersion(Guid templateVersionID, eDocumentTemplate template, string username)
        {
            // NotRemovable keeps version entries from being evicted under memory pressure, so they
            // leave the cache only when they expire.
            _cache.Insert("v_" + templateVersionID.ToString() + "_" + username, template, GetAbsoluteExpiration(), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable);
        }

        private void AddBannedRequest(GetEDocumentTemplateRequest request, GetEDocumentTemplateResponse response)
        {
            _cache.Insert(BannedRequestKey(request), response, GetAbsoluteExpiration(), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.AboveNormal);
        }

        private GetEDocumentTemplateResponse GetBannedRequest(GetEDocumentTemplateRequest request)
        {
            return _cache.Get(BannedRequestKey(request)) as GetEDocumentTemplateResponse;
        }

        /// <summary>
        /// A null Version or ShortName adds empty text to the key.
        /// </summary>
        private static string BannedRequestKey(GetEDocumentTemplateRequest request)
        {
            // Instance ID, reference number, device and username are part of the key, so a
            // failure for one of them does not refuse the others.
            return "bt_" + request.TemplateID.ToString() + request.ShortName + "_" + request.TemplateVersionID.ToString() + "_" + request.Version.ToString() + "_" + request.InstanceID + request.ReferenceNumber + "_" + request.DeviceId + "_" + request.SubscriberUsername;
        }
        private DateTime GetAbsoluteExpiration()
        {
            // Expiration uses local time with no sliding renewal. For example, a CacheTemplate of
            // 30 drops an entry 30 minutes after insertion, however often it is read.
            DateTime expiration = DateTime.Now.AddMinutes(_configuration.CacheTemplate);
            return expiration;
        }

        private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(TemplateRepository).FullName);
    }
}
