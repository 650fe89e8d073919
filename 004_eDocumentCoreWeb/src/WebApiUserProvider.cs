/*
 * Resolves the calling user for Web API requests and re-issues their JWT cookie after each action.
 * GetApiUser tries the Windows identity first, when directory login is configured and the endpoint
 * is not marked admin. It then tries a Bearer token and then the JWT cookie, returning null when
 * none of them yields a user. A TokenFilterConfigAttribute on the action, or else on the
 * controller class, marks an endpoint admin, which both skips directory login and switches to the
 * admin cookie name. RefreshTokenCookie stamps a new issue time from the injected clock and writes
 * a fresh token into that same cookie, so the idle window restarts.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Web;
using System.Web.Http.Controllers;
using System.IdentityModel.Tokens.Jwt;
using Common.Logging;
using eDocument.Core.Web.Filters;
using Microsoft.IdentityModel.Tokens;

namespace eDocument.Core.Web
{
    public class WebApiUserProvider : IApiUserProvider
    {
        private readonly IJwtConfigurationSettings _configurationSettings;
        private readonly IClock _clock;
    /// <summary>
    /// Used only as the RelayState given to directory users when JwtTokenLifetimeMinutes is zero or
    /// negative.
    /// </summary>
    private const int DefaultIdleTimeoutMinutes = 20;
        private static readonly ILog _log = LogManager.GetLogger(typeof(WebApiUserProvider).FullName);

        public WebApiUserProvider(IJwtConfigurationSettings configurationSettings, IClock clock)
        {
            _configurationSettings = configurationSettings;
            _clock = clock;
        }

        public ApiUser GetApiUser(HttpActionContext context)
        {
            var hasAdminFlag = false;
            var config = GetTokenConfigAttribute(context);
            if (config != null && config.IsAdmin) hasAdminFlag = true;

            ApiUser apiUser = null;

            // IF the application is using AD and the user isn't executing an ADMIN endpoint, then Try to get an ApiUser for an AD validated User.
            if (_configurationSettings.IsAd && !hasAdminFlag)
            {
                _log.Debug("IsAD");
                // HttpContext.Current is null outside an ASP.NET request, and the directory path
                // is then skipped.
                var identity = HttpContext.Current?.User?.Identity;
                if (identity != null && identity.IsAuthenticated)
                {
                    // Null is passed, so the user built here carries no AdminUserId.
                    apiUser = GetApiUserFromAd(null);
                    if (apiUser != null)
                    {
                        if(!string.IsNullOrWhiteSpace(apiUser.AdminUserId))
                            apiUser.IdHashed = apiUser.Id = apiUser.AdminUserId;
                        return apiUser;
                    }
                }
            }

            // API token is optionally sent as an 'Authorization: Bearer ....' header.
            // Supersedes cookies to allow flexible app wrappers and a explicit client controled token input
            var authHeader = context.Request.Headers.Authorization;
            // Only the Bearer scheme is handled; any other Authorization scheme falls through to
            // the cookie.
            if (authHeader != null && authHeader.Scheme.Equals("Bearer", StringComparison.OrdinalIgnoreCase))
            {
                _log.Debug("Bearer authHeader");
                var authToken = authHeader.Parameter;
                if (string.IsNullOrWhiteSpace(authToken))
                {
                    _log.Debug("Bearer header present but token is null/empty.");
                } else
                {
                    // Validate signature only
                    var validated = ValidateToken(authToken);
                    // A token that passes validation yields a user holding only the hashed
                    // NameIdentifier claim.
                    if (validated != null)
                    {
                        return validated; // do NOT re-issue
                    }

                    // Fallback (legacy path)
                    apiUser = ApiUser.FromToken(authToken, _configurationSettings.JwtTokenKey);
                    // A user read this way has AdminUserId copied into Id and IdHashed and,
                    // outside directory mode, gets the profile URL.
                    if (apiUser != null)
                    {
                        if (!string.IsNullOrWhiteSpace(apiUser.AdminUserId))
                            apiUser.IdHashed = apiUser.Id = apiUser.AdminUserId;
                        if (!_configurationSettings.IsAd)
                            apiUser.ProfileUrl = _configurationSettings.ChangeIdPortenProfileUrl;
                        return apiUser;
                    }
                    // if here token failed, ignore and continue to cookie
                    _log.Debug("Bearer token present but invalid.");
                }
            }

            // Pull from cookie (browser request)
            var cookieName = GetCookieName(context);
            // A cookie token is returned as FromToken gives it, possibly null, without the
            // AdminUserId or profile URL adjustments applied to Bearer users.
            var tokenVal = JwtCookie.Get(context.Request, cookieName);
            if (!string.IsNullOrWhiteSpace(tokenVal))
                return ApiUser.FromToken(tokenVal, _configurationSettings.JwtTokenKey);

            _log.Debug("Cookie token is null or empty.");

            // If an AD Authenticated User wasn't found OR a token was inspected but invalid, return null.
            if (!_configurationSettings.IsAd)
            {
                // this is a Oauth user, which is authenticated after a redirect from ID porten.
                if (apiUser != null)
                    apiUser.ProfileUrl = _configurationSettings.ChangeIdPortenProfileUrl;
            }

            // ensure hashed fallback alignment if we fell back to ad earlier (defensive)
            if (apiUser != null && !string.IsNullOrWhiteSpace(apiUser.AdminUserId))
                apiUser.IdHashed = apiUser.Id = apiUser.AdminUserId;

            // Null at this point, since every path that found a user has already returned.
            return apiUser;
        }

        /// <summary>
        /// Checks the signature against the UTF-8 bytes of JwtTokenKey and the token's lifetime;
        /// issuer and audience are ignored. With ClockSkew zero, a token expired by one second is
        /// rejected. Any exception, from a bad signature, an expired token or a missing claim,
        /// gives null.
        /// </summary>
        private ApiUser ValidateToken(string token)
        {
            // validate JWT signature & basic time claims
            try
            {
                var handler = new JwtSecurityTokenHandler();
                var key = Encoding.UTF8.GetBytes(_configurationSettings.JwtTokenKey);
                handler.ValidateToken(token, new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(key),
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ClockSkew = TimeSpan.Zero
                }, out var validatedToken); // if invalid exception thrown
                // The cast holds because this handler yields JwtSecurityToken; First throws when
                // no NameIdentifier claim exists, and the catch turns that into null.
                var jwt = (JwtSecurityToken)validatedToken;
                var userIdClaim = jwt.Claims.First(x => x.Type == ClaimTypes.NameIdentifier).Value;
                return new ApiUser(ApiUser.GetHashedUserId(userIdClaim));
            }
            catch
            {
                return null;
            }
        }

        private ApiUser GetApiUserFromAd(string preservedAdminUserId)
        {
            // RelayState carries the lifetime in minutes as text: a configured 30 gives "30",
            // while 0 gives "20" from the default.
            var authArgs = new ALDEFEN.MinID.Core.AuthenticatedArgs
            {
                authMethod = "AD",
                uid = HttpContext.Current.User.Identity.Name,
                Success = true,
                reservasjon = "NEI",
                RelayState = Convert.ToString(_configurationSettings.JwtTokenLifetimeMinutes > 0 ? _configurationSettings.JwtTokenLifetimeMinutes : DefaultIdleTimeoutMinutes)
            };

            // Queries the current domain for the signed-in account; both directory objects are
            // disposed before the user is built.
            using (var principalContext = new System.DirectoryServices.AccountManagement.PrincipalContext(System.DirectoryServices.AccountManagement.ContextType.Domain))
            using (System.DirectoryServices.AccountManagement.UserPrincipal userPrincipal = System.DirectoryServices.AccountManagement.UserPrincipal.FindByIdentity(principalContext, HttpContext.Current.User.Identity.Name))
            {
                // When no account is found, email, phone, security level and session index keep
                // their defaults.
                if (userPrincipal != null)
                {
                    authArgs.email = userPrincipal.EmailAddress;
                    authArgs.mobilePhone = userPrincipal.VoiceTelephoneNumber;
                    // should probably come from some configuration since the app can have a policy that says AD is NOT the default.
                    authArgs.securitylevel = 2;
                    authArgs.sessionIndex = Guid.NewGuid().ToString();
                }
            }

            // The built user is then marked as a directory user, and the given admin id is written
            // over whatever the conversion set.
            var apiUser = authArgs.FromIdPortenAuthenticatedArgs();
            apiUser.IsAd = true;
            apiUser.IdentityProvider = "AD";
            apiUser.AdminUserId = preservedAdminUserId;
            return apiUser;
        }

        /// <summary>
        /// Only one cookie is chosen: the admin name for admin endpoints, otherwise the configured
        /// name.
        /// </summary>
        private string GetCookieName(HttpActionContext context)
        {
            // Map configured name to admin variant for admin flows
            string baseName = _configurationSettings.JwtCookieName; 
            var config = GetTokenConfigAttribute(context);
            if (config != null && config.IsAdmin)
                return _configurationSettings.JwtAdminCookieName;
            return baseName;
        }

        /// <summary>
        /// The action's attribute wins over the controller's; null means neither carries one.
        /// </summary>
        private static TokenFilterConfigAttribute GetTokenConfigAttribute(HttpActionContext context)
        {
            var action = context.ActionDescriptor.GetCustomAttributes<TokenFilterConfigAttribute>().FirstOrDefault();
            if (action != null) return action;
            // The controller attribute is read by reflection from the runtime controller
            // instance's type.
            var controller = context.ControllerContext.Controller.GetType().GetCustomAttributes<TokenFilterConfigAttribute>().FirstOrDefault();
            if (controller != null) return controller;
            return null;
        }

        /// <summary>
        /// Called after an action: it writes the re-issued token into the cookie chosen for this
        /// endpoint, so an admin endpoint refreshes the admin cookie.
        /// </summary>
        public void RefreshTokenCookie(ApiUser apiUser, HttpActionContext actionContext, HttpResponseMessage response)
        {
            // A missing response throws, while a missing user just writes no cookie.
            if (response == null) throw new ArgumentNullException(nameof(response));
            if (apiUser == null) return;
            var tokenVal = GetTokenValue(apiUser);
            var cookieName = GetCookieName(actionContext);
            bool isHttps = actionContext.Request.RequestUri.Scheme == Uri.UriSchemeHttps;
            // Secure is set only over HTTPS. SameSite=None is appended to the path value so that
            // it still appears in the Set-Cookie header.
            response.Headers.AddCookies(new[]
            {
                new CookieHeaderValue(cookieName, tokenVal)
                {
                    Domain = _configurationSettings.JwtCookieDomain,
                    Secure = isHttps,
                    HttpOnly = true,
                    Path = "/" + (isHttps ? ";SameSite=None" : string.Empty)
                }
            });
        }

        /// <summary>
        /// A per-user IdleTimeoutMinutes overrides the configured lifetime, so a user issued at
        /// 10:00 with 20 minutes gets a 10:20 expiry. IssuedAt is written on the passed user
        /// itself.
        /// </summary>
        private string GetTokenValue(ApiUser apiUser)
        {
            var idleLifetime = apiUser.IdleTimeoutMinutes ?? _configurationSettings.JwtTokenLifetimeMinutes; // extend via this
            apiUser.IssuedAt = _clock.Now; // stamp issuance time
            var expirationUtc = apiUser.IssuedAt.Value.AddMinutes(idleLifetime);
            var tokenVal = apiUser.ToToken(expirationUtc, _configurationSettings.JwtTokenKey);
            return tokenVal;
        }
    }
}
