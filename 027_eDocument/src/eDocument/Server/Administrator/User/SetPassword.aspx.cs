/*
 * Lets the signed-in admin user change their password after confirming the current one, then
 * updates the user record, the vault profile, the API cookie and the session copy.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.User
{
    public partial class SetPassword : Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // init
                lblErrorMessage.Text = string.Empty;
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var c = new PriroroContext())
            {
                var u = c.AdminUsers.Single(x => x.Username == User.Identity.Name);
                // A wrong current password stops here with an error, before anything is changed.
                if (!LogIn.ValidPassword(u, txtExistingPassword.Text))
                {
                    lblErrorMessage.Text = "Feil nåværende passord.";
                    return;
                }

                Create.SetUserPassword(u, txtPassword.Text);
                VaultAdmin.Util.UpdateAdminProfile(u.Username, u.Email, txtPassword.Text);

                c.SaveChanges();
                // SetApiCookie runs only after SaveChanges has stored the new password without
                // throwing.
                ApiAdmin.Util.SetApiCookie(u);

                Session["pwd"] = txtPassword.Text;

                lblErrorMessage.Text = string.Empty;
                lblOkMessage.Text = "Passord endret.";
            }
        }
    }
}
