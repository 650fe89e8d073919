using System;
using System.Web;
using System.Web.Http;
using eDocument.Api.Core.Handlers;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// The API's sign-in setup, run once at the start: the token filter's key, lifetime, cookie domain, Azure AD
    /// flag and anonymous customers from the API's settings, and the ID-porten events that turn a sign-in into the
    /// JWT cookie "token" and a sign-out into its removal.
    /// </summary>
    public class LogInController : ApiController
    {
        internal static void TokenAuthenticationSetup()
        {
            var settings = Server.Common.ConfigurationSettings.Instance;
            if (settings.JwtTokenLifetimeMinutes > 0)
                TokenAuthenticationFilter.IdleTimeoutMinutes = settings.JwtTokenLifetimeMinutes;
            TokenAuthenticationFilter.CookieDomain = settings.JwtCookieDomain;
            TokenAuthenticationFilter.SymmetricKey = settings.JwtTokenKey;
            TokenAuthenticationFilter.IsAd = settings.IsAd;
            var authorize = new ApiUserAuthorizeHandler(settings, null);
            TokenAuthenticationFilter.AllowAnon = authorize.AllowAnon;
        }

        internal static void IdPortenSetup()
        {
            ALDEFEN.MinID.Manager.Instance.Authenticated += IdPortenAuthenticated;
            ALDEFEN.MinID.Manager.Instance.SignedOut += IdPortenLoggedOut;
        }

        private static void IdPortenLoggedOut(object sender, EventArgs e)
        {
            JwtCookie.Remove("token", TokenAuthenticationFilter.CookieDomain);
        }

        private static void IdPortenAuthenticated(object sender, ALDEFEN.MinID.Core.AuthenticatedArgs args)
        {
            var apiUser = ApiUserExtensions.FromIdPortenAuthenticatedArgs(args);
            var cookie = JwtCookie.Create(apiUser,
                TokenAuthenticationFilter.IdleTimeoutMinutes,
                TokenAuthenticationFilter.SymmetricKey,
                "token",
                TokenAuthenticationFilter.CookieDomain);
            HttpContext.Current.Response.AppendCookie(cookie);
        }
    }
}
