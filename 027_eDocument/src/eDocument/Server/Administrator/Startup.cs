/*
 * OWIN startup that turns on Azure AD sign-in through OpenID Connect. It does this only when the
 * client id, login redirect, tenant id and authority settings are all present. Otherwise it logs
 * at debug level and registers no middleware, so the site runs without Azure AD. Cookie middleware
 * is registered first and made the default sign-in type, so the identity from a validated id token
 * is kept in the auth cookie. When authentication fails, the failure is logged and the browser is
 * sent to the login page with the error text.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using Common.Logging;
using Microsoft.IdentityModel.Protocols.OpenIdConnect;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Cookies;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;
using Owin;
using Microsoft.Owin.Security.Provider;

namespace eDocument.Server.Administrator
{
public class Startup
{
    // The ClientId is a single key that is used for the lifetime of an application registration.
    private string azureADClientId = System.Configuration.ConfigurationManager.AppSettings["AzureAD.ClientId"];

    // RedirectUri is the URL where the user will be redirected to after they sign in.
    private string AzureADRedirectLoginUri = System.Configuration.ConfigurationManager.AppSettings["AzureAD.RedirectLoginUri"];
    /// <summary>
    /// The logout redirect is not among the required settings, so it can be null here and leave
    /// PostLogoutRedirectUri unset.
    /// </summary>
    private string AzureADRedirectLogoutUri = System.Configuration.ConfigurationManager.AppSettings["AzureAD.RedirectLogoutUri"];

    private string AzureADAuthority = System.Configuration.ConfigurationManager.AppSettings["AzureAD.Authority"];

    /// <summary>
    /// Static fields are initialised once per AppDomain; the instance fields are read from
    /// AppSettings each time a Startup is constructed.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(typeof(Startup).FullName);
    private static string AzureADTenantId = System.Configuration.ConfigurationManager.AppSettings["AzureAD.TenantId"];

    public void Configuration(IAppBuilder app)
    {
        // All four values must be non-blank; one blank setting, for example an empty authority,
        // skips every authentication registration below.
        if (string.IsNullOrWhiteSpace(azureADClientId) || string.IsNullOrWhiteSpace(AzureADRedirectLoginUri) ||
            string.IsNullOrWhiteSpace(AzureADTenantId) || string.IsNullOrWhiteSpace(AzureADAuthority))
        {
            Log.Debug("Azure Ad config not set in config.");
            return;
        }

        // AzureAd
        app.SetDefaultSignInAsAuthenticationType(CookieAuthenticationDefaults.AuthenticationType);

        // Default options use the "Cookies" authentication type, which matches the default set
        // just above.
        app.UseCookieAuthentication(new CookieAuthenticationOptions());

        app.UseOpenIdConnectAuthentication(
            new OpenIdConnectAuthenticationOptions
            {
                // Sets the ClientId, authority, RedirectUri as obtained from web.config
                ClientId = azureADClientId,
                Authority = AzureADAuthority,
                RedirectUri = AzureADRedirectLoginUri,
                PostLogoutRedirectUri = AzureADRedirectLogoutUri,  
                // PostLogoutRedirectUri is the page that users will be redirected to after sign-out.
                Scope = "openid profile",
                ResponseType = "code id_token",
                // ResponseType is set to request the code id_token, which contains basic information about the
                // signed-in user

                // TokenValidationParameters are used by the authentication middleware to control the
                // validation of security tokens.
                TokenValidationParameters =
                    new TokenValidationParameters
                    {
                        // You must explicitly set this parameter to false when the authority is the
                        // multitenant 'common' endpoint, otherwise the application will accept logins from
                        // individuals from any directory!
                        ValidateIssuer = false,
                        NameClaimType = "preferred_username",  
                },
                Notifications = new OpenIdConnectAuthenticationNotifications
                {
                    AuthenticationFailed = OnAuthenticationFailed
                }
            });
    }

    /// <summary>
    /// Runs when token or code processing fails inside the OpenID Connect middleware. It logs the
    /// message and turns the failure into a redirect to the login page.
    /// </summary>
    private Task OnAuthenticationFailed(AuthenticationFailedNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions> context)
    {
        Log.ErrorFormat("Feil ved pålogging med AzureAd: {0}", context.Exception.Message);
        context.HandleResponse(); // Suppress the exception.  
        // UrlEncode keeps characters such as spaces and '&' in the message from breaking the query
        // string; for example, "a&b" becomes "a%26b".
        context.Response.Redirect("~/User/LogIn.aspx?message=" + System.Web.HttpUtility.UrlEncode(context.Exception.Message));
        return Task.FromResult(0);
    }
}
}
