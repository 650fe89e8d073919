/*
 * Gates MVC actions on a JWT read from the "token" cookie. A request with no cookie is redirected
 * to a per-customer login page, with its own absolute URL as returnUrl. Otherwise the token is
 * parsed with the configured secret and becomes the request's user; a parse failure yields a 500
 * result instead.
 */
using eDocument.Core.Web;
using System;
using System.Configuration;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Mvc;
using System.Web.Routing;
using eDocument.Vault;
using System.Security.Principal;

namespace eDocument.Vault.Filters
{
    public class MvcTokenAuthorizeAttribute : System.Web.Mvc.AuthorizeAttribute
    {
        private static string GetFullSiteRoot(bool includeApplicationPath = true) {
            var returnVal = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Host + (HttpContext.Current.Request.Url.IsDefaultPort ? string.Empty : ":" + HttpContext.Current.Request.Url.Port) + (includeApplicationPath ? HttpContext.Current.Request.ApplicationPath : null);
            if (returnVal.EndsWith("/")) returnVal = returnVal.Remove(returnVal.Length - 1, 1);
            return returnVal;
        }
        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            String token = JwtCookie.Get(HttpContext.Current.Request, "token");
            if (token == null)
            {
                string customerId = (string)filterContext.Controller.ControllerContext.RouteData.Values["customerId"];
                // Site root excludes the application path here because RawUrl already starts with
                // it.
                string returnUrl = HttpUtility.UrlEncode($"{GetFullSiteRoot(false)}{filterContext.HttpContext.Request.RawUrl}");
                string logInurl = $"{GetFullSiteRoot()}/{customerId}/LogIn/?returnUrl={returnUrl}";
                filterContext.Result = new RedirectResult(logInurl);
                return;
            }
            ApiUser user = null;
            try
            {
                // Any exception from reading the secret or parsing the token is caught below.
                string secret = ConfigurationManager.AppSettings["eDocument.Vault.TokenSecret"];
                user = ApiUser.FromToken(token, secret);
            }
            catch (Exception ex)
            {
                filterContext.Result = new HttpStatusCodeResult(500, "Failed to parse JWT: " + ex.Message);
                return;
            }
            filterContext.HttpContext.User = user.ToPrincipal();
        }
    }
}
