/*
 * Configures the OWIN pipeline. It builds one CORS attribute that allows any origin in debug and
 * the configured list otherwise, always with open headers and methods, credentials and a fixed set
 * of exposed headers. That attribute is applied to Web API and copied into the SignalR policy at
 * /signalr. Azure AD sign-in through OpenID Connect and cookies is added next, but only when
 * configured. Web API is registered last, so the middleware added before it runs first on each
 * request.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Cors;
using Common.Logging;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin;
using Microsoft.Owin.Cors;
using Microsoft.Owin.Extensions;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Cookies;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;
using Owin;

namespace eDocument.Api
{
    public class Startup
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Startup).FullName);

        /// <summary>
        /// Read once when the type is initialized, so a changed setting needs a restart.
        /// </summary>
        private static readonly string azureADClientId = ConfigurationManager.AppSettings["Api.AzureAD.ClientId"];
        private static readonly string AzureADRedirectLoginUri = ConfigurationManager.AppSettings["Api.AzureAD.RedirectLoginUri"];
        private static readonly string AzureADRedirectLogoutUri = ConfigurationManager.AppSettings["Api.AzureAD.RedirectLogoutUri"];
        private static readonly string AzureADTenantId = ConfigurationManager.AppSettings["Api.AzureAD.TenantId"];
        private static readonly string AzureADAuthority = ConfigurationManager.AppSettings["Api.AzureAD.Authority"];

        public void Configuration(IAppBuilder app)
        {
            if (!Boolean.TryParse(ConfigurationManager.AppSettings["eDocument.Api.IsDebug"], out var debugging)) debugging = false;

            EnableCorsAttribute cors;

            var httpConfig = new HttpConfiguration();

            // Only response headers listed here can be read by browser scripts on cross-origin
            // calls.
            var exposeHeaders =
                "X-priroro-api-auth, " +
                "X-priroro-api-auth-exp-min, " +
                "X-priroro-requiredSecurityLevel, " +
                "X-priroro-requiredIdentityProviders, " +
                "X-priroro-gotoPrompt, " +
                "X-priroro-userLoggedInWithSecurityLevel, " +
                "X-priroro-ShortName, " +
                "X-priroro-RefId, " +
                "content-disposition";

            if (debugging)
            {
                cors = new EnableCorsAttribute(
                    origins: "*",
                    headers: "*",
                    methods: "*",
                    exposedHeaders: exposeHeaders);
                cors.SupportsCredentials = true;
            }
            else
            {
                // A comma-separated origin list, the same setting the OPTIONS module checks.
                var origins = ConfigurationManager.AppSettings["eDocument.Api.CorsOrigins"];
                cors = new EnableCorsAttribute(
                    origins: origins,
                    headers: "*",
                    methods: "*",
                    exposedHeaders: exposeHeaders);
                cors.SupportsCredentials = true;
            }

            httpConfig.EnableCors(cors);

            // The hub receives the same CORS object, so both endpoints allow the same origins.
            SignalRConfig.Register(app, cors);

            ConfigureAzureAd(app);

            eDocument.Api.WebApiConfig.Register(httpConfig);
            app.UseWebApi(httpConfig);
        }

        private static void ConfigureAzureAd(IAppBuilder app)
        {
            // The client id, login redirect, tenant and authority are all required. The logout
            // redirect may be empty.
            if (string.IsNullOrWhiteSpace(azureADClientId) ||
                string.IsNullOrWhiteSpace(AzureADRedirectLoginUri) ||
                string.IsNullOrWhiteSpace(AzureADTenantId) ||
                string.IsNullOrWhiteSpace(AzureADAuthority))
            {
                Log.Debug("Azure Ad config not set.");
                return;
            }

            // The cookie middleware keeps the identity that OpenID Connect produces after sign-in.
            app.SetDefaultSignInAsAuthenticationType(CookieAuthenticationDefaults.AuthenticationType);
            app.UseCookieAuthentication(new CookieAuthenticationOptions());
            // Uses the hybrid "code id_token" response, takes the user name from
            // preferred_username and checks the issuer with ValidateTenantIssuer.
            app.UseOpenIdConnectAuthentication(
                new OpenIdConnectAuthenticationOptions
                {
                    ClientId = azureADClientId,
                    Authority = AzureADAuthority,
                    RedirectUri = AzureADRedirectLoginUri,
                    PostLogoutRedirectUri = AzureADRedirectLogoutUri,
                    Scope = "openid profile",
                    ResponseType = "code id_token",
                    TokenValidationParameters = new TokenValidationParameters
                    {
                        ValidateIssuer = true,
                        IssuerValidator = ValidateTenantIssuer,
                        NameClaimType = "preferred_username"
                    },
                    Notifications = new OpenIdConnectAuthenticationNotifications
                    {
                        AuthenticationFailed = (context) =>
                        {
                            Log.ErrorFormat("Feil ved pålogging med AzureAd: {0}", context.Exception.Message);
                            // HandleResponse stops the default error handling, so a failed sign-in
                            // is only logged.
                            context.HandleResponse();
                            return Task.FromResult(0);
                        }
                    }
                
            });
        }

        private static string ValidateTenantIssuer(string issuer, SecurityToken securityToken, TokenValidationParameters validationParameters)
        {
            if (!string.IsNullOrEmpty(issuer) &&
                issuer.Split('/').Any(segment => string.Equals(segment, AzureADTenantId, StringComparison.OrdinalIgnoreCase)))
            {
                return issuer;
            }

            throw new SecurityTokenInvalidIssuerException($"Issuer '{issuer}' does not match the configured tenant.");
        }
    }

    /// <summary>
    /// This is our custom attempt to see if we can selfhost a singalr hub with custom cors and cookies+authentication
    /// </summary>
    public class SignalRConfig
    {
        /// <summary>
        /// The hub gets its own CORS policy that copies the origins from the Web API attribute, or
        /// any origin when it lists none (its "*"). Headers and methods are always open and
        /// credentials are allowed.
        /// </summary>
        public static void Register(IAppBuilder app, EnableCorsAttribute cors)
        {
            app.Map("/signalr", map =>
            {
                var corsOptions = new CorsOptions
                {
                    PolicyProvider = new CorsPolicyProvider
                    {
                        PolicyResolver = context =>
                        {
                            var policy = new System.Web.Cors.CorsPolicy()
                            {
                                AllowAnyHeader = true,
                                AllowAnyMethod = true,
                                AllowAnyOrigin = cors.Origins.Count == 0,
                                SupportsCredentials = true
                            };
                            // The resolver runs for every request and builds a new policy each
                            // time from the attribute's origins.
                            cors.Origins.ToList().ForEach(o => policy.Origins.Add(o));
                            return Task.FromResult(policy);
                        }
                    }
                };

                map.UseCors(corsOptions);
                // SignalR is served only under /signalr, behind this CORS middleware.
                map.RunSignalR();
            });
        }
    }
}
