/*
 * Action filter that sets a response's caching headers after the action runs. Non-public actions
 * are marked no-cache, and public ones get a public max-age taken from app settings.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Http.Filters;

namespace eDocument.Api.Filters
{
    /// <summary>
    /// Add this filter to Web Api methods.
    /// </summary>
    internal sealed class CacheControlAttribute : ActionFilterAttribute
    {
        private bool IsPublic { get; set; }
        public int MaxAge { get; set; }
        /// <summary>
        /// The setting is read once per attribute instance and holds minutes. A missing or
        /// non-numeric value falls back to 60, giving MaxAge 3600 seconds, and a value of 5 gives
        /// 300.
        /// </summary>
        public CacheControlAttribute(bool isPublic)
        {
            if (!int.TryParse(ConfigurationManager.AppSettings["eDocument.Api.BrowserCacheMinutes"], out int maxAge))
                maxAge = 60;        // default
            MaxAge = maxAge * 60;  // in seconds
            IsPublic = isPublic;
        }
        public override void OnActionExecuted(HttpActionExecutedContext context)
        {
            // If there is no response, there is no content to be cached... we only want to cache content.
            if (context.Response == null)
            {
                return;
            }
            if (!IsPublic)
            {
                // Under System.Web the policy is set on the current HttpContext response cache;
                // without it, a private, no-cache header is put on the response message itself.
                if (HttpContext.Current != null)
                {
                    // when session state is enabled, avoid caching the response
                    HttpContext.Current.Response.Cache
                        .SetCacheability(HttpCacheability.NoCache);
                }
                else
                {
                    context.Response.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue
                    {
                        Private = true,
                        NoCache = true,
                    };
                }
            }
            else if (MaxAge > 0)
            {
                // Reached only when MaxAge is positive, so a public filter whose configured
                // minutes are 0 or negative adds no Cache-Control header.
                context.Response.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue
                {
                    Public = true,
                    MaxAge = TimeSpan.FromSeconds(MaxAge),
                };
            }
            base.OnActionExecuted(context);
        }
    }
}
