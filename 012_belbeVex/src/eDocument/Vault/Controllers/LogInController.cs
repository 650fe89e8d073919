/*
 * Handles sign-in and sign-out against the Manager.Instance identity service, or against a mock
 * login site when the MockIdPorten setting is true. A successful login, real or mock, ends in
 * IdPortenAuthenticated, which turns the identity into an ApiUser and appends a JWT cookie named
 * "token". Logout removes that cookie and marks the response headers as unauthenticated.
 * TokenAuthenticationSetup and IdPortenSetup fill the shared static TokenAuthenticationFilter
 * settings and wire the manager's events. Both must run before requests arrive, because the
 * actions read those settings. Admin passwords are checked separately by IsValidUsernamePassword.
 */
using eDocument.Core.Web;
using static eDocument.Core.Web.ApiUser;
using eDocument.Core.Web.Filters;
using eDocument.Vault.Models;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Dynamic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Web.Http;

namespace eDocument.Vault.Controllers
{
    public partial class LogInController : ApiController
    {
        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(LogInController).FullName);
        private static readonly bool MockIdPorten = false;
        private static bool _debug = false;

        /// <summary>
        /// A setting that is missing or not a valid boolean leaves its flag false, so the real
        /// sign-in path is the default.
        /// </summary>
        static LogInController()
        {
            bool.TryParse(ConfigurationManager.AppSettings["eDocument.Vault.IsDebug"], out _debug);
            bool.TryParse(ConfigurationManager.AppSettings["eDocument.Vault.MockIdPorten"], out MockIdPorten);
        }

        public class Credentials
        {
            [Required]
            public string Username { get; set; }
            [Required]
            public string Password { get; set; }
        }

        /// <summary>
        /// Derives a PBKDF2 hash (HMAC-SHA1, 10000 iterations, 32 bytes) from the password and the
        /// user's stored salt, then compares its Base64 form with the stored Password. An unknown
        /// username returns false. Passwords must be stored with these same settings, or no hash
        /// will match.
        /// </summary>
        public static bool IsValidUsernamePassword(Credentials credentials)
        {
            using (var db = new Db())
            {
                var adminUser = db.AdminUsers.SingleOrDefault(u => u.Username == credentials.Username);
                if (adminUser == null) return false;

                var hashed = Convert.ToBase64String(KeyDerivation.Pbkdf2(
                        password: credentials.Password,
                        salt: adminUser.Salt,
                        prf: KeyDerivationPrf.HMACSHA1,
                        iterationCount: 10000,
                        numBytesRequested: 32));

                if (hashed != adminUser.Password) return false;
                return true;
            }
        }

        /// <summary>
        /// With no returnUrl, the caller is sent to this customer's authenticatedUser route, for
        /// example "/42/login/authenticatedUser" when the application root is "/" and customerId is
        /// "42". An idleTimeoutMinutes of 0 falls back to the filter's configured timeout.
        /// </summary>
        [AllowAnonymous]
        [AcceptVerbs("GET")]
        [Route("{customerId}/login")]
        public HttpResponseMessage LogIn(string customerId, string returnUrl = null, int securityLevel = 3, int idleTimeoutMinutes = 0)
        {
            if (String.IsNullOrWhiteSpace(returnUrl)) returnUrl = GetLoginStatusUrl(customerId);
            if (idleTimeoutMinutes == 0) idleTimeoutMinutes = TokenAuthenticationFilter.IdleTimeoutMinutes;

            string onBehalfOf = "aldefen" + customerId;

            if (!MockIdPorten)
            {
                // Authenticate leaves its redirect on the current ASP.NET response, and the
                // Location below is read from there, so these steps must stay in this order.
                ALDEFEN.MinID.Manager.Instance.Authenticate(new Uri(returnUrl), securityLevel, onBehalfOf, idleTimeoutMinutes.ToString());
                var result = Request.CreateResponse(HttpStatusCode.Found);
                result.Headers.Location = new Uri(HttpContext.Current.Response.RedirectLocation);
                return result;
            }
            else
            {
                string mockIdPortenUrl = ConfigurationManager.AppSettings["eDocument.Vault.MockIdPortenUrl"];
                // The callback is this request's path plus "/assertion", so ".../42/login" becomes
                // ".../42/login/assertion", which is the ConsumeAssertionMock route. Every query
                // value is URL-encoded and every pair ends with "&".
                string callBackUrl = this.Request.RequestUri.GetLeftPart(UriPartial.Path) + "/assertion";
                string mockIdPortenLoginUrl = String.Format("{0}/Login.aspx?", mockIdPortenUrl) +
                    String.Format("onBehalfOf={0}&", HttpUtility.UrlEncode(onBehalfOf)) +
                    String.Format("returnUrl={0}&", HttpUtility.UrlEncode(returnUrl)) +
                    String.Format("assertionConsumerUrl={0}&", HttpUtility.UrlEncode(callBackUrl)) +
                    String.Format("securityLevel={0}&", securityLevel) +
                    String.Format("idleTimeoutMinutes={0}&", idleTimeoutMinutes);

                var response = Request.CreateResponse(HttpStatusCode.Found);
                response.Headers.Location = new Uri(mockIdPortenLoginUrl);
                return response;
            }
        }

        /// <summary>
        /// Returns 403 unless the mock is enabled. Otherwise it feeds the mock result through
        /// IdPortenAuthenticated, the handler the real Authenticated event uses, so the cookie is
        /// built the same way.
        /// </summary>
        [AllowAnonymous]
        [AcceptVerbs("GET")]
        [Route("{customerId}/login/assertion")]
        public HttpResponseMessage ConsumeAssertionMock(string returnUrl, string tokenJson)
        {
            if (!MockIdPorten) return Request.CreateErrorResponse(HttpStatusCode.Forbidden, "MockIdPorten is disabled.");

            // JObject.Parse throws on malformed JSON. reservasjon is fixed, and RelayState carries
            // the idleTimeoutMinutes value from the token.
            var token = JObject.Parse(tokenJson);
            var args = new ALDEFEN.MinID.Core.AuthenticatedArgs
            {
                uid = token.Value<string>("uid"),
                culture = token.Value<string>("culture"),
                email = token.Value<string>("email"),
                mobilePhone = token.Value<string>("mobilePhone"),
                Success = token.Value<bool>("success"),
                securitylevel = token.Value<int>("securityLevel"),
                onBehalfOf = token.Value<string>("onBehalfOf"),
                reservasjon = "NEI",
                RelayState = token.Value<string>("idleTimeoutMinutes")
            };

            IdPortenAuthenticated(this, args);
            var result = new HttpResponseMessage(HttpStatusCode.Found);
            result.Headers.Location = new Uri(returnUrl);
            return result;
        }

        /// <summary>
        /// The filter rejects callers without a valid token, and the cast below assumes the filter
        /// has set an ApiUserPrincipal.
        /// </summary>
        [AllowAnonymous]
        [AcceptVerbs("GET")]
        [Route("{customerId}/login/authenticatedUser")]
        [TokenAuthenticationFilter(isRejectAnon: true, isAnonAllowed: false)]
        public HttpResponseMessage GetAuthenticatedUser(string customerId)
        {
            var principal = (ApiUserPrincipal)RequestContext.Principal;

            JObject userJson = principal.ApiUser.ToJson(false);

            var result = Request.CreateResponse(HttpStatusCode.OK, userJson);

            return result;
        }

        /// <summary>
        /// With singleLogOut, the caller is redirected to the sign-out service: the mock
        /// LogOut.aspx page or Manager.Signout. Otherwise only this application's session ends,
        /// through LogOutLocalMock in mock mode or by removing the cookie here.
        /// </summary>
        [AllowAnonymous]
        [AcceptVerbs("GET")]
        [Route("{customerId}/logout")]
        public HttpResponseMessage LogOut(string customerId, string returnUrl = null, bool singleLogOut = false)
        {
            if (MockIdPorten)
            {
                var mockIdPortenUrl = ConfigurationManager.AppSettings["eDocument.Vault.MockIdPortenUrl"];

                if (singleLogOut)
                {
                    // localLogoutUrl points at this customer's logout/local route and is passed
                    // URL-encoded to the mock page.
                    var localLogoutUrl = String.Format("{0}/{1}/logout/local", Url.Content("~/"), customerId);
                    var idPortenLogoutUrl = String.Format("{0}/LogOut.aspx?returnUrl={1}&localLogoutUrl={2}", mockIdPortenUrl, HttpUtility.UrlEncode(returnUrl), HttpUtility.UrlEncode(localLogoutUrl));
                    var response = new HttpResponseMessage(HttpStatusCode.Found);
                    response.Headers.Location = new Uri(idPortenLogoutUrl);
                    return response;
                }
                else
                {
                    return LogOutLocalMock(customerId, returnUrl);
                }
            }
            else
            {
                if (singleLogOut)
                {
                    // As in LogIn, the Location is read from the redirect that Signout leaves on
                    // the current response. Without a returnUrl, Signout is called with no target.
                    if (!String.IsNullOrWhiteSpace(returnUrl))
                        ALDEFEN.MinID.Manager.Instance.Signout(new Uri(returnUrl));
                    else
                        ALDEFEN.MinID.Manager.Instance.Signout();

                    var result = Request.CreateResponse(HttpStatusCode.Found);
                    result.Headers.Location = new Uri(HttpContext.Current.Response.RedirectLocation);
                    return result;
                }
                else
                {
                    // The name and domain must match the ones used in IdPortenAuthenticated, or
                    // the browser keeps the cookie.
                    var domain = TokenAuthenticationFilter.CookieDomain;
                    JwtCookie.Remove("token", domain);
                    AddSessionInfoHeaders();
                    var result = new HttpResponseMessage(HttpStatusCode.OK);
                    return result;
                }
            }
        }

        /// <summary>
        /// Writes to HttpContext.Current.Response rather than to an HttpResponseMessage, so the
        /// SignedOut event handler can use it too. It sets the auth flag to "false" and drops the
        /// expiry header.
        /// </summary>
        private static void AddSessionInfoHeaders()
        {
            var context = HttpContext.Current;
            var response = context.Response;

            response.Headers.Add("X-priroro-api-auth", "false");
            response.Headers.Remove("X-priroro-api-auth-exp-min");
        }

        private string GetLoginStatusUrl(string customerId)
        {
            return string.Format("{0}{1}/login/authenticatedUser", Url.Content("~/"), customerId);
        }

        /// <summary>
        /// The idle timeout changes only when the setting parses as an integer; otherwise the
        /// filter keeps its existing value. AllowAnon returns false for every customer username.
        /// </summary>
        internal static void TokenAuthenticationSetup()
        {
            int idleTimeoutMinutes;
            if (int.TryParse(ConfigurationManager.AppSettings["eDocument.Vault.TokenLifetimeMinutes"], out idleTimeoutMinutes))
                TokenAuthenticationFilter.IdleTimeoutMinutes = idleTimeoutMinutes;

            bool isDebug;
            bool.TryParse(ConfigurationManager.AppSettings["eDocument.Vault.IsDebug"], out isDebug);
            TokenAuthenticationFilter.CookieDomain = ConfigurationManager.AppSettings["eDocument.Vault.CookieDomain"];
            TokenAuthenticationFilter.SymmetricKey = ConfigurationManager.AppSettings["eDocument.Vault.TokenSecret"];
            TokenAuthenticationFilter.AllowAnon = (customerUsername) => false;
        }

        /// <summary>
        /// Each call adds another subscription, so it must run once, or every login would append
        /// the cookie more than once.
        /// </summary>
        internal static void IdPortenSetup()
        {
            ALDEFEN.MinID.Manager.Instance.Authenticated += IdPortenAuthenticated;
            ALDEFEN.MinID.Manager.Instance.SignedOut += IdPortenLoggedOut;
        }

        private static void IdPortenLoggedOut(object sender, EventArgs e)
        {
            var domain = TokenAuthenticationFilter.CookieDomain;
            JwtCookie.Remove("token", domain);
            AddSessionInfoHeaders();
        }

        /// <summary>
        /// The cookie uses the filter's idle timeout, symmetric key and cookie domain, read at the
        /// moment of login.
        /// </summary>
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
