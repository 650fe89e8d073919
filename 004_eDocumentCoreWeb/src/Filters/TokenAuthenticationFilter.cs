using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace eDocument.Core.Web.Filters
{
    // On success, the filter will refresh/roll the JWT cookie idle timeout window.
    public sealed class TokenAuthenticationFilter : ActionFilterAttribute, IAuthenticationFilter
    {
        private readonly bool _required;

        public const string HttpHeader_IsAuth = "X-priroro-api-auth";
        public const string HttpHeader_ExpiresInMinutes = "X-priroro-api-auth-exp-min";
        public const string HttpHeader_UserLoggedInWithSecurityLevel = "X-priroro-userLoggedInWithSecurityLevel";
        public const string HttpHeader_FormId = "X-priroro-ShortName";
        public const string HttpHeader_RefId = "X-priroro-RefId";
        public const string HttpHeader_RequiredSecurityLevel = "X-priroro-requiredSecurityLevel";
        public const string HttpHeader_RequiredIdentityProviders = "X-priroro-requiredIdentityProviders";
        public const string HttpHeader_GotoPrompt = "X-priroro-gotoPrompt";

        public TokenAuthenticationFilter(bool required = false)
        {
            _required = required;
        }

        public IApiUserProvider ApiUserProvider { get; set; }

        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            // ApiUserProvider is property-injected and must be set before the filter runs.
            var apiUser = ApiUserProvider.GetApiUser(context.ActionContext);
            if (apiUser != null)
            {
                // Authenticated: bind principal (ApiUserPrincipal) to context.Principal
                context.Principal = apiUser.ToPrincipal();
                // The principal is also set on the request context because OnActionExecuted reads
                // it from there.
                context.ActionContext.RequestContext.Principal = context.Principal;
            }
            else if (_required)
            {
                context.ErrorResult = new AuthenticationFailureResult(reasonPhrase: "required user, but token not found.", request: context.Request, statusCode: HttpStatusCode.Forbidden);
            }

            // Anonymous allowed when not required: leave Principal unset
            return Task.CompletedTask;
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var principal = actionExecutedContext.ActionContext.RequestContext.Principal as ApiUser.ApiUserPrincipal;
            // The cookie is refreshed only for an ApiUserPrincipal when there is a response to
            // carry it.
            if (principal != null && actionExecutedContext.Response != null)
                ApiUserProvider.RefreshTokenCookie(principal.ApiUser, actionExecutedContext.ActionContext, actionExecutedContext.Response);
        }

        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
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
