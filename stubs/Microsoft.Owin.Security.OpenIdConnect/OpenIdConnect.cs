// Stand-in for Microsoft.Owin.Security.OpenIdConnect. The identity provider (Azure AD) cannot be
// reached from here, so no sign-in is started and no answer from it arrives: the middleware keeps
// its options and passes every request on.
using System;
using System.Threading.Tasks;
using Microsoft.IdentityModel.Protocols.OpenIdConnect;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;

namespace Microsoft.Owin.Security.OpenIdConnect
{
    public static class OpenIdConnectAuthenticationDefaults
    {
        public const string AuthenticationType = "OpenIdConnect";
    }

    public class OpenIdConnectAuthenticationOptions : AuthenticationOptions
    {
        /// <summary>
        /// Scope, ResponseType and TokenValidationParameters start null here, while Katana's
        /// options start with defaults for them.
        /// </summary>
        public OpenIdConnectAuthenticationOptions() : base(OpenIdConnectAuthenticationDefaults.AuthenticationType)
        {
        }

        public string ClientId { get; set; }
        public string Authority { get; set; }
        public string RedirectUri { get; set; }
        public string PostLogoutRedirectUri { get; set; }
        public string Scope { get; set; }
        public string ResponseType { get; set; }
        public TokenValidationParameters TokenValidationParameters { get; set; }
        public OpenIdConnectAuthenticationNotifications Notifications { get; set; }
    }

    public class OpenIdConnectAuthenticationNotifications
    {
        public Func<AuthenticationFailedNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions>, Task> AuthenticationFailed { get; set; }
    }
}

namespace Owin
{
    public static class OpenIdConnectAuthenticationExtensions
    {
        public static IAppBuilder UseOpenIdConnectAuthentication(this IAppBuilder app, OpenIdConnectAuthenticationOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            // Notifications such as AuthenticationFailed are therefore never raised.
            return app.Use((context, next) => next());
        }
    }
}
