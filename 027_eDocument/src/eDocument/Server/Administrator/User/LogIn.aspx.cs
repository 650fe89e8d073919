using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using eDocument.Model;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;

namespace eDocument.Server.Administrator.User
{
    /// <summary>
    /// Signing an administrator in: the forms login, the password kept in session for the vault,
    /// and the API's cookie; and checking a password against the stored hash. The page takes the
    /// user name and password; an invitation (t) goes on to its acceptance, else the customer is
    /// chosen and the user goes on to the page asked for (url).
    /// </summary>
    public partial class LogIn : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["message"]))
                lblMessage.Text = Server.HtmlEncode(Request.QueryString["message"]);
        }

        protected void btnLogIn_Click(object sender, EventArgs e)
        {
            var username = txtUsername.Text.Trim().ToLowerInvariant();
            AdminUser user;
            using (var db = new PriroroContext())
                user = db.AdminUsers.AsNoTracking().SingleOrDefault(u => u.Username == username);

            if (user == null || !ValidPassword(user, txtPassword.Text))
            {
                lblMessage.Text = "Feil brukernavn eller passord.";
                return;
            }

            LoginUtil(user, txtPassword.Text);

            var invitation = Request.QueryString["t"];
            if (!string.IsNullOrEmpty(invitation))
                Response.Redirect("AcceptInvite.aspx?t=" + Server.UrlEncode(invitation), false);
            else if (!string.IsNullOrEmpty(Request.QueryString["url"]))
                Response.Redirect("SelectCustomer.aspx?url=" + Server.UrlEncode(Request.QueryString["url"]), false);
            else
                Response.Redirect("SelectCustomer.aspx", false);
        }

        public static void LoginUtil(AdminUser user, string password)
        {
            FormsAuthentication.SetAuthCookie(user.Username, false);
            HttpContext.Current.Session["pwd"] = password;
            ApiAdmin.Util.SetApiCookie(user);
        }

        /// <summary>
        /// True when the password hashes (PBKDF2 as Create.SetUserPassword stores it) to the user's
        /// stored hash with the user's salt.
        /// </summary>
        public static bool ValidPassword(AdminUser user, string password)
        {
            if (user.Salt == null || user.Password == null || password == null)
                return false;
            var hashed = Convert.ToBase64String(KeyDerivation.Pbkdf2(
                password: password,
                salt: user.Salt,
                prf: KeyDerivationPrf.HMACSHA1,
                iterationCount: 10000,
                numBytesRequested: 32));
            return hashed == user.Password;
        }
    }
}
