/*
 * Serves the HTML start page for a viewer client. Several GET routes funnel into Index, which
 * builds a dynamic model from route values, the query string, configuration settings and the
 * assembly's product version, then passes it to ViewRepository.Render and returns the markup as
 * text/html. Script and stylesheet URLs come from a fallback chain that starts with request
 * cookies. A separate status route reports the server's local time and the version.
 */
using System;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Web;
using System.Web.Http;

namespace eDocument.Viewer.Host.Controllers
{
    // ReSharper disable once UnusedType.Global
    public class StartController : ApiController
    {
        private readonly ViewerHostConfigurationSettings _viewerHostConfigurationSettings;
        private readonly ViewRepository _viewRepository;

        public StartController(ViewerHostConfigurationSettings viewerHostConfigurationSettings,
            ViewRepository viewRepository)
        {
            _viewerHostConfigurationSettings = viewerHostConfigurationSettings;
            _viewRepository = viewRepository;
        }

        [HttpGet]
        [Route("{customerId}/cases")]
        public HttpResponseMessage Cases(string customerId)
        {
            // Only customerId is passed, so formId and refId both reach the model as empty
            // strings.
            return Index(customerId);
        }

        [HttpGet]
        [Route("{customerId}/{formId}")]
        public HttpResponseMessage Form(string customerId, string formId = null)
        {
            return Index(customerId, formId);
        }
        [HttpGet]
        [Route("status")]
        public HttpResponseMessage Status()
        {
            // The version is the ProductVersion from the file version info of the running
            // assembly, and DateTime.Now gives local server time.
            var assembly = Assembly.GetExecutingAssembly();
            var version = FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion;
            return new HttpResponseMessage
            {
                Content = new StringContent($"ok@{DateTime.Now}-v{version}")
                {
                    Headers = { ContentType = new MediaTypeHeaderValue("text/html") }
                }
            };
        }

        [HttpGet]
        [Route("{customerId}")]
        [Route("{customerId}/receipt/{refId}")]
        [Route("{customerId}/confirmprivacylogin")]
        [Route("{customerId}/cases/{refId}")]
        public HttpResponseMessage Index(string customerId, string formId = null, string refId = null)
        {
            var siteRoot = GetFullSiteRoot();
            dynamic model = new ExpandoObject();
            model.siteroot = siteRoot;
            model.customerId = customerId;
            // Any query string containing "preview" anywhere moves formId under previewId instead,
            // so the model carries exactly one of those two keys.
            if (Request.RequestUri?.Query.Contains("preview") == true)
                model.previewId = string.IsNullOrEmpty(formId) ? string.Empty : formId;
            else
                model.formId = string.IsNullOrEmpty(formId) ? string.Empty : formId;
            // Null or empty ids become empty strings, so the renderer always gets a string.
            model.refId = string.IsNullOrEmpty(refId) ? string.Empty : refId;
            model.apiUrl = _viewerHostConfigurationSettings.ApiUrl;
            model.idleTimeoutMinutes = _viewerHostConfigurationSettings.IdleTimeoutMinutes;
            model.idleTimeoutWarningMinutes = _viewerHostConfigurationSettings.IdleTimeoutWarningMinutes;
            model.idPortenProfileUrl = _viewerHostConfigurationSettings.IdPortenProfileUrl;

            var assembly = Assembly.GetExecutingAssembly();
            var version = FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion;
            model.k247jsurl = GetJsUrl(version, siteRoot);
            model.k247cssurl = GetCssUrl(version, siteRoot);
            // bool.ToString yields "True" or "False", so lowercasing turns each flag into "true"
            // or "false" text for the template.
            model.hideHeader = _viewerHostConfigurationSettings.HideHeader.ToString().ToLowerInvariant();
            model.hideFooter = _viewerHostConfigurationSettings.HideFooter.ToString().ToLowerInvariant();
            model.hideSaveButton = _viewerHostConfigurationSettings.HideSaveButton.ToString().ToLowerInvariant();
            model.hideAbortButton = _viewerHostConfigurationSettings.HideAbortButton.ToString().ToLowerInvariant();
            model.hideSummary = _viewerHostConfigurationSettings.HideSummary.ToString().ToLowerInvariant();
            model.skipPrompt = _viewerHostConfigurationSettings.SkipPrompt.ToString().ToLowerInvariant();
            model.skipReadAndAcceptedPrivacy = _viewerHostConfigurationSettings.SkipReadAndAcceptedPrivacy.ToString().ToLowerInvariant();
            // This flag is always "true" and does not depend on configuration.
            model.useDatabaseSystemTexts = true.ToString().ToLowerInvariant();
            model.isViewerDriver = _viewerHostConfigurationSettings.IsViewerDriver.ToString().ToLowerInvariant();

            // A trailing slash is added when missing; for example, "api/v1" becomes "api/v1/", and
            // a value that already ends in a slash is left unchanged.
            if (!model.apiUrl.EndsWith("/"))
            {
                model.apiUrl += "/";
            }
            var htmlString = _viewRepository.Render(model);

            return new HttpResponseMessage
            {
                Content = new StringContent(htmlString)
                {
                    Headers = { ContentType = new MediaTypeHeaderValue("text/html") }
                }
            };
        }

        /// <summary>
        /// Precedence runs from a non-blank "css" cookie, to the CssUrl setting, to
        /// ViewerClientPath, and finally to the site root's prod folder. For example, a site root
        /// ending in /app with version 1.2.3 yields .../app/prod/k247.min.css?1.2.3, and the query
        /// string changes whenever the version changes.
        /// </summary>
        private string GetCssUrl(string viewerHostVersion, string siteRoot)
        {
            var cookie = Request.Headers.GetCookies("css")?.FirstOrDefault();
            var value = cookie?.Cookies.FirstOrDefault(x => x.Name == "css")?.Value;
            if (!string.IsNullOrWhiteSpace(value))
                return value;
            if (!string.IsNullOrWhiteSpace(_viewerHostConfigurationSettings.CssUrl))
                return _viewerHostConfigurationSettings.CssUrl;
            if (!string.IsNullOrWhiteSpace(_viewerHostConfigurationSettings.ViewerClientPath))
                return $"{_viewerHostConfigurationSettings.ViewerClientPath}/k247.min.css?{viewerHostVersion}";
            return $"{siteRoot}/prod/k247.min.css?{viewerHostVersion}";
        }

        /// <summary>
        /// Uses the same precedence as GetCssUrl, with the "js" cookie, JsUrl and k247.min.js.
        /// </summary>
        private string GetJsUrl(string viewerHostVersion, string siteRoot)
        {
            var cookie = Request.Headers.GetCookies("js")?.FirstOrDefault();
            var value = cookie?.Cookies.FirstOrDefault(x => x.Name == "js")?.Value;
            if (!string.IsNullOrWhiteSpace(value))
                return value;
            if (!string.IsNullOrWhiteSpace(_viewerHostConfigurationSettings.JsUrl))
                return _viewerHostConfigurationSettings.JsUrl;
            if (!string.IsNullOrWhiteSpace(_viewerHostConfigurationSettings.ViewerClientPath))
                return $"{_viewerHostConfigurationSettings.ViewerClientPath}/k247.min.js?{viewerHostVersion}";
            return $"{siteRoot}/prod/k247.min.js?{viewerHostVersion}";
        }

        private string GetFullSiteRoot()
        {
            var uri = Request.RequestUri;
            var routes = ActionContext.RequestContext.VirtualPathRoot;
            var siteRoot = $"{uri.Scheme}://{uri.Host}{(uri.IsDefaultPort ? string.Empty : ":" + uri.Port)}{routes}";
            // Only one trailing slash is removed, so the "/prod/..." paths appended later do not
            // start with a doubled slash.
            if (siteRoot.EndsWith("/"))
                siteRoot = siteRoot.Remove(siteRoot.Length - 1, 1);

            return siteRoot;
        }
    }
}
