/*
 * Fetches template previews by ID. It checks the cache under a "prev_" key first, calls the viewer
 * service only on a miss, and caches a successful result for a fixed 60 minutes. GetTemplate
 * builds on GetPreview, wrapping the preview's binary and resources in a new template object so
 * preview content can be handled like a template version. Failures are reported through the out
 * error information and are never cached.
 */
using System;
using eDocument.Viewer.Common;
using eDocument.Viewer.Services;
using ILog = Common.Logging.ILog;
using LogManager = Common.Logging.LogManager;

namespace eDocument.Viewer.Model.Context.Cache
{
    internal sealed class PreviewRepository : IPreviewRepository
    {
        /// <summary>
        /// Logger instance for this class
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(PreviewRepository).FullName);

        private readonly ViewerModel.Configuration _configuration;

        private readonly ICacheWrapper _cache;

        private readonly Action<ViewerRequest> _updateRequest;

        public PreviewRepository(ViewerModel.Configuration configuration, ICacheWrapper cache, Action<ViewerRequest> updateRequest)
        {
            _configuration = configuration;
            _cache = cache;
            _updateRequest = updateRequest;
        }

        /// <summary>
        /// info is assigned on both paths: null on a cache hit, and whatever GetPreviewFromServer
        /// sets on a miss.
        /// </summary>
        public eDocumentPreview GetPreview(Guid previewID, out DefaultErrorInformation info)
        {
            log.Debug("GetPreview() start");
            eDocumentPreview preview = GetCachedPreview(previewID);

            if (preview == null)
            {
                preview = GetPreviewFromServer(previewID, out info);
            }
            else
            {
                info = null;
                log.Debug("Preview found in cache. PreviewID = " + previewID.ToString());
            }
            log.Debug("GetPreview() end");
            return preview;
        }

        public eDocumentTemplate GetTemplate(Guid previewID, out DefaultErrorInformation info)
        {
            // gets preview object
            eDocumentPreview preview = GetPreview(previewID, out info);

            // without a preview object there is no template.
            if (preview == null)
                return null;

            // creates a belbeVexTemplate object from belbeVexPreview object.
            eDocumentTemplate version = new eDocumentTemplate();
            // A new template object is built on every call, so CreatedOn below is the time of this
            // call, not when the preview was made.
            version.BackwardValidationMode = preview.BackwardValidationMode;
            version.ForwardValidationMode = preview.ForwardValidationMode;
            version.Comment = string.Empty;
            version.CreatedOn = DateTime.Now;
            version.VersionBinary = preview.Binary;
            version.Resources = preview.Resources;
            // Both the template ID and the version ID take the preview ID. Code that keys caches
            // by version ID, such as DocumentRepository, therefore stores preview documents under
            // the preview ID.
            version.eDocumentTemplateID = preview.eDocumentPreviewID;
            version.eDocumentTemplateVersionID = preview.eDocumentPreviewID;
            return version;
        }

        private eDocumentPreview GetCachedPreview(Guid previewID)
        {
            // The prefix separates preview entries from other keys in the same cache, such as bare
            // GUID strings.
            eDocumentPreview preview = _cache.Get("prev_" + previewID.ToString()) as eDocumentPreview;
            return preview;
        }

        private void AddCachedPreview(Guid previewID, eDocumentPreview preview)
        {
            // Normal priority lets the cache evict a preview under memory pressure before its 60
            // minutes are up, which only causes a new service call.
            _cache.Insert("prev_" + previewID.ToString(), preview, GetAbsoluteExpiration(), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal);
        }

        private eDocumentPreview GetPreviewFromServer(Guid previewID, out DefaultErrorInformation info)
        {
            var request = ViewerModel.CreateRequest<PreviewEDocumentTemplateRequest>(_configuration, _updateRequest);
            request.eDocumentPreviewID = previewID;

            ViewerService service = _configuration.GetService();
            PerformanceEvent p = new PerformanceEvent();
            PreviewEDocumentTemplateResponse response = service.PreviewTemplate(request);
            // The logged code is chosen only by the success flag.
            p.Log(response.IsSuccess ? "17" : "18", log);

            if (response.IsSuccess)
            {
                AddCachedPreview(request.eDocumentPreviewID, response.eDocumentPreview);
                info = null;
                return response.eDocumentPreview;
            }
            else
            {
                // Failures are not cached, so the next request for this ID calls the service
                // again.
                info = new DefaultErrorInformation(log, response);
                return null;
            }
        }

        private static DateTime GetAbsoluteExpiration()
        {
            // The lifetime is fixed at 60 minutes, while the other repositories read theirs from
            // configuration.
            DateTime expiry = DateTime.Now.AddMinutes(60);
            return expiry;
        }
    }
}
