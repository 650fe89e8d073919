/*
 * Drives TokenAuthenticationFilter directly through Web API's authentication context, with no
 * server. Each call builds a request for one NotesController action, lets the filter authenticate
 * it and returns the context so its Principal and ErrorResult can be inspected. Tokens are made
 * with ApiUser.ToToken and the shared test key, which must also be set on the filter's static
 * SymmetricKey before any call. The tests cover the Bearer header, tampered and expired tokens,
 * the cookie an endpoint names and the constructor flags for anonymous callers.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using Xunit;

namespace eDocument.Tests.CoreWeb
{
    public class TokenAuthenticationFilterTests
    {
        private const string Key = "c2VjcmV0LWtleS1mb3ItdGhlLXRva2VuLWZpbHRlci10ZXN0cw==";

        /// <summary>
        /// Get has no attribute, while GetAsAdmin names the admin-token cookie, so the filter sees
        /// a different token source for each action.
        /// </summary>
        public class NotesController : ApiController
        {
            public void Get() { }

            [TokenFilterConfig("admin-token")]
            public void GetAsAdmin() { }
        }

        private static HttpAuthenticationContext Authenticate(TokenAuthenticationFilter filter, string action, Action<HttpRequestMessage> prepare)
        {
            // HttpContext.Current is replaced on every call, so each authentication has a fresh
            // current request and response.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/notes", ""), new HttpResponse(new StringWriter()));
            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/notes");
            prepare(request);
            var configuration = new HttpConfiguration();
            var controllerDescriptor = new HttpControllerDescriptor(configuration, "Notes", typeof(NotesController));
            var actionContext = new HttpActionContext(
                new HttpControllerContext { Request = request, Configuration = configuration, ControllerDescriptor = controllerDescriptor, Controller = new NotesController() },
                new ReflectedHttpActionDescriptor(controllerDescriptor, typeof(NotesController).GetMethod(action)));
            var context = new HttpAuthenticationContext(actionContext, null);
            // Waits for the async filter so the context holds its result when it is returned.
            filter.AuthenticateAsync(context, CancellationToken.None).Wait();
            return context;
        }

        private static string Token(DateTime expires)
        {
            var user = new ApiUser(ApiUser.GetHashedUserId("12345678901")) { Id = "12345678901", SecurityLevel = 4, DisplayName = "Kari Nordmann" };
            return user.ToToken(expires, Key);
        }

        [Fact]
        public void A_token_issued_for_a_user_is_accepted_and_a_tampered_or_expired_one_refused()
        {
            // SymmetricKey is static, so each test sets it before making or checking tokens.
            TokenAuthenticationFilter.SymmetricKey = Key;
            var token = Token(DateTime.Now.AddMinutes(20));

            var accepted = Authenticate(new TokenAuthenticationFilter(true, false), "Get", r => r.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token));
            Assert.Null(accepted.ErrorResult);
            var user = ((ApiUser.ApiUserPrincipal)accepted.Principal).ApiUser;
            Assert.Equal("12345678901", user.Id);
            Assert.Equal(4, user.SecurityLevel);
            Assert.Equal("Kari Nordmann", user.DisplayName);

            var parts = token.Split('.');
            var payload = parts[1].ToCharArray();
            // Flipping one payload character between A and B changes the signed claims. The
            // signature no longer matches, and the filter answers 403.
            payload[10] = payload[10] == 'A' ? 'B' : 'A';
            var tampered = parts[0] + "." + new string(payload) + "." + parts[2];
            var refused = Authenticate(new TokenAuthenticationFilter(true, false), "Get", r => r.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tampered));
            Assert.Null(refused.Principal);
            var response = refused.ErrorResult.ExecuteAsync(CancellationToken.None).Result;
            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);

            // The same claims, signed with the same key, but valid only until ten minutes ago.
            var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            // Keeps only the identity claims, whose types start with http or equal id; the new
            // token sets its own timing claims.
            var claims = handler.ReadJwtToken(token).Claims.Where(c => c.Type.StartsWith("http") || c.Type == "id");
            var expiredToken = handler.WriteToken(handler.CreateJwtSecurityToken(
                subject: new ClaimsIdentity(claims), notBefore: DateTime.UtcNow.AddMinutes(-30), expires: DateTime.UtcNow.AddMinutes(-10),
                signingCredentials: new SigningCredentials(new SymmetricSecurityKey(Convert.FromBase64String(Key)), SecurityAlgorithms.HmacSha256)));
            var expired = Authenticate(new TokenAuthenticationFilter(true, false), "Get", r => r.Headers.Authorization = new AuthenticationHeaderValue("Bearer", expiredToken));
            Assert.Null(expired.Principal);
            // The token is refused again, this time for its expiry alone, since its key and claims
            // match the accepted token.
            Assert.NotNull(expired.ErrorResult);
        }

        [Fact]
        public void The_token_is_read_from_the_cookie_the_endpoint_names_and_anonymous_callers_pass_only_where_allowed()
        {
            TokenAuthenticationFilter.SymmetricKey = Key;
            var token = Token(DateTime.Now.AddMinutes(20));
            Action<HttpRequestMessage> adminCookie = r => r.Headers.Add("Cookie", "admin-token=" + token);

            Assert.NotNull(Authenticate(new TokenAuthenticationFilter(true, false), "GetAsAdmin", adminCookie).Principal);
            // An ordinary endpoint reads the user's cookie, not the admin's.
            Assert.NotNull(Authenticate(new TokenAuthenticationFilter(true, false), "Get", adminCookie).ErrorResult);
            // The priroroAdmin flag lets the ordinary endpoint accept the admin cookie.
            Assert.NotNull(Authenticate(new TokenAuthenticationFilter(priroroAdmin: true), "Get", adminCookie).Principal);

            // The default filter lets an anonymous call through, with no principal and no error.
            var anonymous = Authenticate(new TokenAuthenticationFilter(), "Get", r => { });
            Assert.Null(anonymous.Principal);
            Assert.Null(anonymous.ErrorResult);
            // Anonymous calls are refused only when the flags ask for it. master with throwError
            // false sets no error even without a token.
            Assert.NotNull(Authenticate(new TokenAuthenticationFilter(isRejectAnon: true, isAnonAllowed: false), "Get", r => { }).ErrorResult);
            Assert.Null(Authenticate(new TokenAuthenticationFilter(master: true, throwError: false), "Get", r => { }).ErrorResult);
        }
    }
}
