#region

using System;
using System.Net.Http;
using System.Web;

#endregion

namespace eDocument.Core.Web
{
    public class JwtCookie
    {
        public const string DefaultTokenCookieName = "token";
        public const string DefaultAdminTokenCookieName = "admin-token";

        public static void Remove(string cookieName, string cookieDomain, bool secure = false)
        {
            var currentCookie = HttpContext.Current.Request.Cookies.Get(cookieName);
            // Nothing is written when the request carries no such cookie.
            if (currentCookie == null) return;

            // A date ten years back makes the browser drop the cookie at once; domain, path and
            // secure flag must match the original or another cookie is created instead.
            var cookieExpireDate = DateTime.Now.AddYears(-10);
            var cookie = Create("", cookieName, cookieDomain, secure);
            cookie.Expires = cookieExpireDate;
            var response = HttpContext.Current.Response;
            response.SetCookie(cookie);
        }

        public static HttpCookie Create(ApiUser apiUser, int idleTimeoutMinutes, string key, string cookieName, string domain, bool secure = false)
        {
            // The token expires idleTimeoutMinutes from now in local time, e.g. 20 gives now plus
            // 20 minutes.
            var newToken = apiUser.ToToken(DateTime.Now.AddMinutes(idleTimeoutMinutes), key);
            return Create(newToken, cookieName, domain, secure);
        }
        public static HttpCookie Create(string token, string cookieName, string domain, bool sameSiteNone = false)
        {
            // A SameSite=None cookie must also be Secure, so the one flag sets both.
            var secure = sameSiteNone;
            // With no domain given the request host is used; outside a request the domain stays
            // empty.
            if (string.IsNullOrWhiteSpace(domain))
            {
                //get current host
                if (HttpContext.Current != null)
                    domain = HttpContext.Current.Request.Url.Host;
            }

            var httpCookie =  new HttpCookie(cookieName, token)
            {
                Domain = domain,
                Path = "/",
                HttpOnly = true,
                Secure = secure
            };
            
            // SameSite=None is appended to the path, placing the attribute in the Set-Cookie
            // header; browsers accept SameSite=None only on Secure cookies, hence the condition.
            if (secure)
                httpCookie.Path += ";SameSite=None"; 
            return httpCookie;
        }

        public static string Get(HttpRequestMessage request, string cookieName)
        {
            // Several Cookie headers can match; the first non-blank value found wins.
            var cookies = request.Headers.GetCookies(cookieName);
            // it seems its required to check for null values. CookieHeaderValue might not be null when there is an invalid cookie.
            // If the values are null, just return null since there is enough info to know the cookie name/value really do not exist in the request
            foreach (var cookieHeaderValue in cookies)
            {
                var value = cookieHeaderValue[cookieName]?.Value;
                if (!string.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
                var values = cookieHeaderValue[cookieName]?.Values;
                if (values != null)
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(values[i])) return values[i];
                    }
                }

                // Some managed clients like AngularJS loads the cookie with separate name & domain & path fields within the Cookie-header passed. 
                // So inspecting only within the Cookie.Value is not enough, as it is return empty
                if (cookieHeaderValue.Cookies != null)
                {
                    foreach (var state in cookieHeaderValue.Cookies)
                    {
                        if (state.Name != cookieName)
                        {
                            continue;
                        }
                        if (!string.IsNullOrWhiteSpace(state.Value))
                        {
                            return state.Value;
                        }
                    }
                }
            }

            // A blank value is treated like no cookie.
            return null;
        }

        public static string Get(HttpRequest request, string cookieName)
        {
            var cookie = request.Cookies[cookieName];
            // Returns null when the cookie is absent.
            return cookie?.Value;
        }
    }
}
