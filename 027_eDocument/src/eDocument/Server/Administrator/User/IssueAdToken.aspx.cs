/*
 * Gives the signed-in Windows user an admin JWT as a cookie. On load it finds the caller in the
 * domain directory, reads the signing key from app settings, and builds the token from the user's
 * name, display name and email. It then appends a copy of the cookie to the response. A missing
 * user, identity or key throws instead.
 */
using System;
using System.Configuration;
using System.DirectoryServices.AccountManagement;
using System.Web;
using eDocument.Core.Web;

namespace eDocument.Server.Administrator.User {
  public class IssueAdToken : System.Web.UI.Page {
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, System.EventArgs e) {
      if (!User.Identity.IsAuthenticated) throw new Exception("Not authenticated");

      using (var ctx = new PrincipalContext(ContextType.Domain)) {
        var principal = UserPrincipal.FindByIdentity(ctx, User.Identity.Name);
        if (principal == null) throw new Exception("User not found");

        var key = ConfigurationSettings.AppSettings["eDocument.Api.JwtTokenKey"];
        if (string.IsNullOrWhiteSpace(key)) throw new Exception("No JWT key in config.");

        var jwt = JwtToken.CreateAdminToken(User.Identity.Name, principal.DisplayName, principal.EmailAddress, 10, key);
        var cookie = JwtCookie.Create(jwt, "admin-token", Common.ConfigurationSettings.Instance.JwtCookieDomain);
        // Only name, value, domain, path, Secure and HttpOnly carry over; other settings on the
        // original cookie, such as Expires, are left out.
        var clone = new HttpCookie(cookie.Name, cookie.Value) {
          Domain = cookie.Domain, Path = cookie.Path, Secure = cookie.Secure, HttpOnly = cookie.HttpOnly
        };
        HttpContext.Current.Response.AppendCookie(clone);
      }
    }
  }
}
