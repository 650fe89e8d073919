/*
 * Decides whether a request carrying an optional ApiUser may proceed, and reports the verdict in a
 * TokenAuthorizeResult rather than throwing. Without a user, the request passes anonymously unless
 * three things hold: the deployment is not in AD mode, the customer is not on the anonymous list,
 * and a flag, security level or identity provider is required. In that case the caller gets a 401
 * prompt, a response header and optionally a login redirect. With a user, the security level and
 * identity provider are checked unless the call is marked as admin-anonymous, and the user must
 * carry a non-empty IdHashed. AllowAnon reads the AllowAnon setting to pick the customers that
 * accept anonymous access.
 */
using System;
using System.Linq;
using System.Web;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using Environment = System.Environment;

namespace eDocument.Api.Core.Handlers
{
    public sealed class ApiUserAuthorizeHandler : IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IEnvironment _environment;

        /// <summary>
        /// Message placed on each 401 prompt result below; the empty-IdHashed error uses its own
        /// text instead.
        /// </summary>
        public const string NoTokenMessage = "_no_token";

        public ApiUserAuthorizeHandler(
            IConfigurationSettings configurationSettings,
            IEnvironment environment)
        {
            _configurationSettings = configurationSettings;
            _environment = environment;
        }

        public TokenAuthorizeResult Authorize(
            bool isRequired,
            ApiUser apiUser,
            string customerUsername = null,
            int? requiredSecurityLevel = null,
            string requiredIdentityProvider = null,
            string requestUrl = null,
            bool isAdminAnonymousCall = false,
            bool redirectToLogin = false
        )
        {
            var ret = new TokenAuthorizeResult();
            ret.RequiredSecurityLevel = requiredSecurityLevel;
            ret.RequiredIdentityProvider = requiredIdentityProvider;

            // IsAuthenticated only means a user object was supplied, and the token lifetime is
            // reported only in that case.
            ret.IsAuthenticated = apiUser != null;
            if (ret.IsAuthenticated)
                ret.ExpiresInMinutes = _configurationSettings.JwtTokenLifetimeMinutes;

            // A null apiUser makes the lifted comparison false, so the logged-in level stays unset
            // for anonymous calls.
            if (apiUser?.SecurityLevel > 0)
            {
                ret.UserLoggedInWithSecurityLevel = apiUser.SecurityLevel;
            }

            if (apiUser == null)
            {
                if (isRequired && !requiredSecurityLevel.HasValue)
                    requiredSecurityLevel = 1;

                // AllowAnon is consulted only when a customer username is given, so a blank
                // username never counts as anonymous-enabled.
                var allowAnon = !String.IsNullOrWhiteSpace(customerUsername) && AllowAnon(customerUsername);
                // Example: with IsAd false, the customer not listed and isRequired true, the
                // caller gets the 401 below; with isRequired false and no level or provider, the
                // anonymous caller is authorized.
                if (!_configurationSettings.IsAd && !allowAnon && (isRequired || requiredSecurityLevel > 0 || !String.IsNullOrWhiteSpace(requiredIdentityProvider)))
                {
                    ret.IsAuthorized = false;
                    ret.GotoPrompt = true;
                    ret.Message = NoTokenMessage;
                    ret.StatusCode = System.Net.HttpStatusCode.Unauthorized;

                    // HttpContext.Current must be available here; the header is added to the live
                    // response whether or not a redirect follows.
                    HttpContext.Current.Response.Headers.Add("x-priroro-authexpired", "true");

                    if (redirectToLogin)
                    {
                        var baseUrl = _environment.GetApiUrl(customerUsername);
                        var gotoUrl = baseUrl + "/login";
                        // Example: base url B and requestUrl "/doc?id=1" give
                        // B/login?returnUrl=%2fdoc%3fid%3d1, since UrlEncode escapes the slash,
                        // question mark and equals sign.
                        gotoUrl = gotoUrl + "?returnUrl=" + HttpUtility.UrlEncode(requestUrl);
                        ret.SetRedirectResponse(gotoUrl);
                    }
                    return ret;
                }
                // Reached when AD mode is on, the customer allows anonymous access, or nothing is
                // required; IsAuthenticated stays false.
                ret.IsAuthorized = true;
                return ret;
            }
            if (isAdminAnonymousCall)
            {
                //If this is admin pages - dont check level or identity provider
            }
            else
            {
                // A null or zero required level skips the check. Example: required 4 with user
                // level 3 gives a 401 prompt; required 3 with user level 4 passes.
                if (requiredSecurityLevel > 0 && requiredSecurityLevel > apiUser.SecurityLevel)
                {
                    ret.GotoPrompt = true;
                    ret.Message = NoTokenMessage;
                    ret.StatusCode = System.Net.HttpStatusCode.Unauthorized;
                    return ret;
                }
            }
            // Upper-casing makes the provider comparisons below case-insensitive; a null
            // IdentityProvider stays null.
            var provider = apiUser.IdentityProvider?.ToUpperInvariant();
            if (isAdminAnonymousCall)
            {
                //If this is admin pages - dont check level or identity provider
            }
            else if (!String.IsNullOrWhiteSpace(requiredIdentityProvider))
            {
                //IdPorten and MinId store the same Idp
                var isPorten = (provider == "MINID" || provider == "IDPORTEN") && requiredIdentityProvider.ToUpperInvariant().Contains("IDPORTEN");
                var isFeide = provider == "FEIDE" && requiredIdentityProvider.ToUpperInvariant().Contains("FEIDE");
                // Matching is by substring of the upper-cased requirement, so a requirement such
                // as "FEIDE,IDPORTEN" accepts users from either provider. A user with no provider
                // never matches.
                var match = isPorten || isFeide || !String.IsNullOrWhiteSpace(provider) && requiredIdentityProvider.ToUpperInvariant().Contains(provider);

                if (!match)
                {
                    ret.GotoPrompt = true;
                    ret.SetError(NoTokenMessage, System.Net.HttpStatusCode.Unauthorized);
                    return ret;
                }
            }
            // Checked even on admin-anonymous calls; an authenticated user without IdHashed is
            // reported as a 500 and marked neither authenticated nor authorized.
            if (String.IsNullOrWhiteSpace(apiUser.IdHashed))
            {
                ret.SetError("Empty username not allowed.", System.Net.HttpStatusCode.InternalServerError);
                ret.IsAuthenticated = ret.IsAuthorized = false;
                return ret;
            }
            
            ret.IsAuthorized = true;
            return ret;
        }
        public bool AllowAnon(String customerUsername)
        {
            // Starts by denying every customer; replaced below according to the AllowAnon setting.
            Func<String, bool> allowAnonCustomer = _ => false;
            // A setting of "true" in any letter case allows anonymous access for every customer; a
            // failed parse leaves allowAnon false.
            var foundbool = Boolean.TryParse(_configurationSettings.AllowAnon, out var allowAnon);
            if (allowAnon)
                allowAnonCustomer = _ => true;
            else
            {
                var allowAnonSetting = _configurationSettings.AllowAnon;
                if (String.IsNullOrWhiteSpace(allowAnonSetting) || String.Equals(allowAnonSetting, Boolean.FalseString, StringComparison.InvariantCultureIgnoreCase))
                    allowAnonCustomer = _ => false;
                else
                {
                    // Any other value is read as a comma-separated customer list, matched
                    // case-insensitively but without trimming, so "acme, beta" lists " beta" with
                    // its leading space.
                    var anonCustomers = allowAnonSetting.Split(',');
                    allowAnonCustomer = x => anonCustomers.Contains(x, StringComparer.OrdinalIgnoreCase);
                }
            }

            var ret = allowAnonCustomer(customerUsername);
            return ret;
        }
    }
}
