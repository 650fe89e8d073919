using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Vault.Models;

namespace eDocument.Vault.Controllers
{
    /// <summary>
    /// The rest of LogInController: the local logout that the mock ID-porten's single logout returns
    /// to, and the sign-in of the vault's administrators with username and password, which gives them
    /// the token (named by their id) that the admin endpoints read.
    /// </summary>
    public partial class LogInController
    {
        [AllowAnonymous]
        [AcceptVerbs("GET")]
        [Route("{customerId}/logout/local")]
        public HttpResponseMessage LogOutLocalMock(string customerId, string returnUrl = null)
        {
            JwtCookie.Remove("token", TokenAuthenticationFilter.CookieDomain);
            AddSessionInfoHeaders();
            if (string.IsNullOrWhiteSpace(returnUrl)) return new HttpResponseMessage(HttpStatusCode.OK);
            var response = new HttpResponseMessage(HttpStatusCode.Found);
            response.Headers.Location = new Uri(returnUrl);
            return response;
        }

        [AllowAnonymous]
        [AcceptVerbs("POST")]
        [Route("login")]
        public HttpResponseMessage LogInAdminUser([FromBody] Credentials credentials)
        {
            if (credentials == null || !ModelState.IsValid || !IsValidUsernamePassword(credentials))
                return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.Error("Wrong username or password."));

            string adminUserId;
            using (var db = new Db())
                adminUserId = db.AdminUsers.Single(u => u.Username == credentials.Username).Id.ToString();
            var apiUser = new ApiUser(adminUserId) { Id = adminUserId };
            foreach (var cookieName in new[] { JwtCookie.DefaultTokenCookieName, JwtCookie.DefaultAdminTokenCookieName })
                HttpContext.Current.Response.AppendCookie(JwtCookie.Create(apiUser, TokenAuthenticationFilter.IdleTimeoutMinutes,
                    TokenAuthenticationFilter.SymmetricKey, cookieName, TokenAuthenticationFilter.CookieDomain));
            return Request.CreateResponse(HttpStatusCode.OK, apiUser.ToJson());
        }
    }
}
