using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace eDocument.Core.Web.Filters
{
    // On success, the filter will refresh/roll the JWT cookie idle timeout window.
    public sealed class TokenAuthenticationFilter : ActionFilterAttribute, IAuthenticationFilter
    {
        private readonly bool _required;
        private readonly bool _isAdmin;
        private readonly bool _allowAdminUsers;
        private readonly bool _throwError = true;

        // Request property holding the name of the cookie the token was read from.
        private const string TokenCookieNameProperty = "eDocument.TokenCookieName";

        public const string HttpHeader_IsAuth = "X-priroro-api-auth";
        public const string HttpHeader_ExpiresInMinutes = "X-priroro-api-auth-exp-min";
        public const string HttpHeader_UserLoggedInWithSecurityLevel = "X-priroro-userLoggedInWithSecurityLevel";
        public const string HttpHeader_FormId = "X-priroro-ShortName";
        public const string HttpHeader_RefId = "X-priroro-RefId";
        public const string HttpHeader_RequiredSecurityLevel = "X-priroro-requiredSecurityLevel";
        public const string HttpHeader_RequiredIdentityProviders = "X-priroro-requiredIdentityProviders";
        public const string HttpHeader_GotoPrompt = "X-priroro-gotoPrompt";

        // Set once at start by hosts that inject no IApiUserProvider (the API and the vault): the
        // token is then read and checked by the filter itself with these.
        public static string SymmetricKey { get; set; }
        public static string CookieDomain { get; set; }
        public static int IdleTimeoutMinutes { get; set; } = 20;
        public static bool IsAd { get; set; }
        /// <summary>
        /// Tells for a customer whether its forms may be filled in without signing in.
        /// </summary>
        public static Func<string, bool> AllowAnon { get; set; } = customerUsername => false;

        public TokenAuthenticationFilter() : this(false, false)
        {
        }

        public TokenAuthenticationFilter(bool required, bool isAdmin = false)
        {
            _required = required;
            _isAdmin = isAdmin;
        }

        /// <summary>
        /// The named forms. A user is required unless anonymous access is allowed; priroroAdmin and
        /// master mark an admin endpoint (admin cookie, no directory login); allowAdminUsers also
        /// reads the admin cookie; with throwError false a missing user gives no error result and
        /// the action decides.
        /// </summary>
        public TokenAuthenticationFilter(bool priroroAdmin = false, bool allowAdminUsers = false, bool allowSanitiseBypass = false, bool allowCookieAccess = false,
            bool master = false, bool throwError = true, bool isRejectAnon = true, bool isAnonAllowed = false)
        {
            _required = isRejectAnon || !isAnonAllowed;
            _isAdmin = priroroAdmin || master;
            _allowAdminUsers = allowAdminUsers;
            _throwError = throwError;
            AllowSanitiseBypass = allowSanitiseBypass;
            AllowCookieAccess = allowCookieAccess;
        }

        public bool AllowSanitiseBypass { get; private set; }
        public bool AllowCookieAccess { get; private set; }

        public IApiUserProvider ApiUserProvider { get; set; }

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            // ApiUserProvider is property-injected; without it the token is read with the static settings.
            var apiUser = ApiUserProvider != null ? ApiUserProvider.GetApiUser(context.ActionContext) : GetApiUser(context.ActionContext);
            if (apiUser != null)
            {
                // Authenticated: bind principal (ApiUserPrincipal) to context.Principal
                context.Principal = apiUser.ToPrincipal();
                // The principal is also set on the request context because OnActionExecuted reads
                // it from there.
                context.ActionContext.RequestContext.Principal = context.Principal;
            }
            else if (_required && _throwError)
            {
                context.ErrorResult = new AuthenticationFailureResult(reasonPhrase: "required user, but token not found.", request: context.Request, statusCode: HttpStatusCode.Forbidden);
            }

            // Anonymous allowed when not required: leave Principal unset
            return Task.CompletedTask;
        }

        /// <summary>
        /// Directory login (not on admin endpoints), then a Bearer header, then the cookies in
        /// order; a token that fails the signature or lifetime check counts as none.
        /// </summary>
        private ApiUser GetApiUser(HttpActionContext context)
        {
            var config = GetTokenConfigAttribute(context);
            var isAdmin = _isAdmin || (config != null && config.IsAdmin);

            if (IsAd && !isAdmin)
            {
                var identity = HttpContext.Current?.User?.Identity;
                if (identity != null && identity.IsAuthenticated)
                    return new ApiUser(identity.Name) { Id = identity.Name, IsAd = true, IdentityProvider = "AD" };
            }

            var authHeader = context.Request.Headers.Authorization;
            if (authHeader != null && authHeader.Scheme.Equals("Bearer", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrWhiteSpace(authHeader.Parameter))
            {
                var apiUser = ApiUser.FromToken(authHeader.Parameter, SymmetricKey);
                if (apiUser != null) return apiUser;
            }

            string[] cookieNames;
            if (config?.CookieNames != null && config.CookieNames.Length > 0) cookieNames = config.CookieNames;
            else if (isAdmin) cookieNames = new[] { JwtCookie.DefaultAdminTokenCookieName };
            else if (_allowAdminUsers) cookieNames = new[] { JwtCookie.DefaultTokenCookieName, JwtCookie.DefaultAdminTokenCookieName };
            else cookieNames = new[] { JwtCookie.DefaultTokenCookieName };

            foreach (var cookieName in cookieNames)
            {
                var token = JwtCookie.Get(context.Request, cookieName);
                if (string.IsNullOrWhiteSpace(token)) continue;
                var apiUser = ApiUser.FromToken(token, SymmetricKey);
                if (apiUser == null) continue;
                context.Request.Properties[TokenCookieNameProperty] = cookieName;
                return apiUser;
            }
            return null;
        }

        /// <summary>
        /// An attribute on the action takes precedence over one on the controller.
        /// </summary>
        private static TokenFilterConfigAttribute GetTokenConfigAttribute(HttpActionContext context)
        {
            return context.ActionDescriptor.GetCustomAttributes<TokenFilterConfigAttribute>().FirstOrDefault()
                ?? context.ControllerContext.ControllerDescriptor?.GetCustomAttributes<TokenFilterConfigAttribute>().FirstOrDefault();
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var principal = actionExecutedContext.ActionContext.RequestContext.Principal as ApiUser.ApiUserPrincipal;
            // The cookie is refreshed only for an ApiUserPrincipal when there is a response to
            // carry it.
            if (principal == null || actionExecutedContext.Response == null) return;
            if (ApiUserProvider != null)
            {
                ApiUserProvider.RefreshTokenCookie(principal.ApiUser, actionExecutedContext.ActionContext, actionExecutedContext.Response);
                return;
            }

            // Without a provider only a token read from a cookie is re-issued, into the same cookie.
            var request = actionExecutedContext.Request;
            if (!request.Properties.TryGetValue(TokenCookieNameProperty, out var cookieName)) return;
            var apiUser = principal.ApiUser;
            apiUser.IssuedAt = DateTime.Now;
            var token = apiUser.ToToken(apiUser.IssuedAt.Value.AddMinutes(apiUser.IdleTimeoutMinutes ?? IdleTimeoutMinutes), SymmetricKey);
            var isHttps = request.RequestUri.Scheme == Uri.UriSchemeHttps;
            actionExecutedContext.Response.Headers.AddCookies(new[]
            {
                new CookieHeaderValue((string)cookieName, token)
                {
                    Domain = CookieDomain,
                    Secure = isHttps,
                    HttpOnly = true,
                    Path = "/" + (isHttps ? ";SameSite=None" : string.Empty)
                }
            });
        }

        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The failure result under the name the controllers' own filters use.
        /// </summary>
        public class AuthenticationFailureResult : global::eDocument.Core.Web.Filters.AuthenticationFailureResult
        {
            public AuthenticationFailureResult(string reasonPhrase, HttpRequestMessage request, HttpStatusCode statusCode = HttpStatusCode.Unauthorized)
                : base(reasonPhrase, request, statusCode)
            {
            }
        }
    }

    public class TokenAuthorizeResult
    {
        private string _redirectUrl;

        public bool IsAuthenticated { get; set; }
        public bool GotoPrompt { get; set; }
        public string Message { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public bool IsAuthorized { get; set; }
        public int? UserLoggedInWithSecurityLevel { get; set; }
        public int? ExpiresInMinutes { get; set; }
        public int? RequiredSecurityLevel { get; set; }
        public string RequiredIdentityProvider { get; set; }
        public string FormId { get; set; }

        /// <summary>
        /// Header values are built for the client; the authentication flag is always included and
        /// written as lowercase "true" or "false".
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetHeaders()
        {
            var result = new System.Collections.Generic.Dictionary<string, string>();
            result.Add(TokenAuthenticationFilter.HttpHeader_IsAuth, IsAuthenticated.ToString().ToLowerInvariant());
            if (GotoPrompt) result.Add(TokenAuthenticationFilter.HttpHeader_GotoPrompt, "true");
            if (!string.IsNullOrWhiteSpace(_redirectUrl)) result.Add("Location", _redirectUrl); //the standard response-phrase for redirects is "Location"    
            if (UserLoggedInWithSecurityLevel.HasValue) result.Add(TokenAuthenticationFilter.HttpHeader_UserLoggedInWithSecurityLevel, UserLoggedInWithSecurityLevel.ToString());
            if (ExpiresInMinutes.HasValue) result.Add(TokenAuthenticationFilter.HttpHeader_ExpiresInMinutes, ExpiresInMinutes.ToString());
            if (RequiredSecurityLevel.HasValue) result.Add(TokenAuthenticationFilter.HttpHeader_RequiredSecurityLevel, RequiredSecurityLevel.ToString());
            if (!string.IsNullOrWhiteSpace(RequiredIdentityProvider)) result.Add(TokenAuthenticationFilter.HttpHeader_RequiredIdentityProviders, RequiredIdentityProvider);
            if(!string.IsNullOrWhiteSpace(FormId)) result.Add(TokenAuthenticationFilter.HttpHeader_FormId, FormId);
            return result;
        }

        public void SetRedirectResponse(string url)
        {
            _redirectUrl = url;
            // A redirect always uses status 302 together with a Location header.
            StatusCode = HttpStatusCode.Found;
        }

        public void SetError(string message, HttpStatusCode statusCode)
        {
            Message = message;
            StatusCode = statusCode;
        }
    }
}
