/*
 * A Web API authentication filter that gives each bot caller a session id carried in a JWT cookie
 * built with the shared symmetric key. On each request it reads the id from the cookie, or creates
 * a new GUID when no id can be read. It then reissues the cookie with a fresh 30-minute expiry, so
 * an active session keeps sliding forward. It also stores the id in the request properties under
 * the session-id key for controllers to read. Its challenge step does nothing.
 */
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Core.Web.Token;
using System;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http.Filters;

namespace eDocument.Api.Controllers.Bot
{
    public sealed class BotSessionFilter : Attribute, IAuthenticationFilter
    {
        public const string PriroroBotSessionid = "priroro-bot-sessionId";
        private const string PriroroBotTokenCookieName = "priroro-bot-token";

        /// <summary>
        /// Never assigned, so it is always false.
        /// </summary>
        public bool AllowMultiple { get; }

        public static Guid? GetSessionId()
        {
            // Relies on HttpContext.Current, so it only works on a thread that is serving an
            // ASP.NET request.
            string cookieValue = JwtCookie.Get(HttpContext.Current.Request, PriroroBotTokenCookieName);
            Guid? result = null;
            if (!string.IsNullOrWhiteSpace(cookieValue))
                result = JwtManager.ReadSessionToken(cookieValue, TokenAuthenticationFilter.SymmetricKey);

            return result;
        }

        /// <inheritdoc />
        public Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            Guid? sessionId = GetSessionId();
            // Uses local time; every request pushes the expiry 30 minutes past now.
            var expireCookieDate = DateTime.Now.AddMinutes(30);
            if (sessionId == null)
                sessionId = Guid.NewGuid();
            var jwt = JwtManager.CreateSessionToken(sessionId.Value, expireCookieDate, TokenAuthenticationFilter.SymmetricKey);

            var cookie = JwtCookie.Create(jwt, PriroroBotTokenCookieName, TokenAuthenticationFilter.CookieDomain);

            var httpResponse = HttpContext.Current.Response;
            httpResponse.SetCookie(cookie);

            // Properties.Add throws if the key is already present, so the filter must run only
            // once per request.
            context.Request.Properties.Add(PriroroBotSessionid, sessionId);
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}
