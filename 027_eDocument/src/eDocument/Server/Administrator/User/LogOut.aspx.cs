using System;
using System.Web.Security;

namespace eDocument.Server.Administrator.User
{
    /// <summary>
    /// Signs the administrator out (forms login and session) and goes on to the page named by url
    /// when it is one of this site, else to the login.
    /// </summary>
    public partial class LogOut : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            FormsAuthentication.SignOut();
            SessionData.Reset();
            Session.Abandon();

            var url = Request.QueryString["url"];
            Uri target;
            var isLocal = !string.IsNullOrEmpty(url) && !url.StartsWith("/") && !url.StartsWith("\\") && Uri.TryCreate(url, UriKind.Relative, out target);
            Response.Redirect(isLocal ? url : "LogIn.aspx", false);
        }
    }
}
