// Stand-in for Microsoft.Owin.Security.Cookies. Identities reach this cookie only from an external
// sign-in (OpenID Connect), which cannot happen here, so the middleware passes every request on.
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Cookies;

namespace Microsoft.Owin.Security.Cookies
{
    public static class CookieAuthenticationDefaults
    {
        public const string AuthenticationType = "Cookies";
    }

    public class CookieAuthenticationOptions : AuthenticationOptions
    {
        public CookieAuthenticationOptions() : base(CookieAuthenticationDefaults.AuthenticationType)
        {
        }
    }
}

namespace Owin
{
    public static class CookieAuthenticationExtensions
    {
        public static IAppBuilder UseCookieAuthentication(this IAppBuilder app, CookieAuthenticationOptions options)
        {
            return app.Use((context, next) => next());
        }
    }
}
