/*
 * Shows one user's username and e-mail and lets an administrator of the signed-in customer set
 * that user's roles on the customer. The first request reads the user and the user's role set for
 * this customer, then ticks one checkbox per role. The update first fetches the licence limits. It
 * then refuses any newly granted Case, Designer or Designer2 role when the customer's other users
 * already fill that role's limit. Otherwise it rebuilds the roles with Invite.BuildRoles and
 * saves.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Core.Web;
using eDocument.Model;

namespace eDocument.Server.Administrator.User
{
    /// <summary>
    /// A user of the customer (the home page's search finds one by e-mail or username): the user's
    /// roles on the customer, which Invite gives, under the same licence counts that Invite checks.
    /// </summary>
    public class Edit : System.Web.UI.Page
    {
        protected Label lblUsername;
        protected Label lblEmail;
        protected CheckBox chkSuper;
        protected CheckBox chkDesigner;
        protected CheckBox chkDesigner2;
        protected CheckBox chkIntegration;
        protected CheckBox chkCase;
        protected CheckBox chkVault;
        protected Button btnUpdate;
        protected Label lblMessage;

        /// <summary>
        /// Taken from the id query value, so a missing or malformed value throws.
        /// </summary>
        private Guid UserId => new Guid(Request.QueryString["id"]);

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                using (var ctx = new PriroroContext())
                {
                    var userId = UserId;
                    // The user row is read without a customer filter; the next line throws when
                    // the user has no membership in this customer.
                    var user = ctx.AdminUsers.AsNoTracking().Single(u => u.Id == userId);
                    var roles = ctx.AdminUserOnCustomer.AsNoTracking().Single(u => u.AdminUserId == userId && u.CustomerId == SessionData.ConsumerID).Roles;

                    // Encoded because a Label writes its text into the page as markup.
                    lblUsername.Text = Server.HtmlEncode(user.Username);
                    lblEmail.Text = Server.HtmlEncode(user.Email);
                    chkSuper.Checked = roles.Contains(UserRoles.Super);
                    chkIntegration.Checked = roles.Contains(UserRoles.Integration);
                    chkCase.Checked = roles.Contains(UserRoles.Case);
                    chkDesigner.Checked = roles.Contains(UserRoles.Designer);
                    chkDesigner2.Checked = roles.Contains(UserRoles.Designer2);
                    chkVault.Checked = roles.Contains(UserRoles.Vault);
                }
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // The licence limits come from the API for the current request's user, before the
            // database is opened.
            var license = ApiWrapper.GetLicenseInfo(User);

            using (var ctx = new PriroroContext())
            {
                var userId = UserId;
                // Tracked, so the role change below is saved; it throws when the user is not on
                // this customer.
                var userOnCustomer = ctx.AdminUserOnCustomer.Single(u => u.AdminUserId == userId && u.CustomerId == SessionData.ConsumerID);
                // A deferred query of the customer's other users; each Count below runs it with
                // its own role filter.
                var others = ctx.AdminUserOnCustomer.Where(u => u.CustomerId == SessionData.ConsumerID && u.AdminUserId != userId);

                // A role the user gets is counted against the licence as Invite counts it.
                if (chkCase.Checked && !userOnCustomer.Roles.Contains(UserRoles.Case) && others.Count(u => u.Roles.Contains(UserRoles.Case)) >= license.MaxPriroroCaseAdminUserCount)
                {
                    lblMessage.Text = string.Format("Du har nådd maksimalt antall brukere med rollen saksbehandler for denne lisensen: {0}.", license.MaxPriroroCaseAdminUserCount);
                    return;
                }
                // A role the user already holds passes even at the limit, because only a newly
                // granted role is checked. For example, with a limit of 3 and three other
                // designers, granting Designer is refused, but a user who already has it keeps it.
                if (chkDesigner.Checked && !userOnCustomer.Roles.Contains(UserRoles.Designer) && others.Count(u => u.Roles.Contains(UserRoles.Designer)) >= license.MaxDesignerAdminUserCount)
                {
                    lblMessage.Text = string.Format("Du har nådd maksimalt antall brukere med rollen skjemaredaktør for denne lisensen: {0}", license.MaxDesignerAdminUserCount);
                    return;
                }
                // Designer2 is checked against its own licence limit in the same way.
                if (chkDesigner2.Checked && !userOnCustomer.Roles.Contains(UserRoles.Designer2) && others.Count(u => u.Roles.Contains(UserRoles.Designer2)) >= license.MaxDesigner2AdminUserCount)
                {
                    lblMessage.Text = string.Format("Du har nådd maksimalt antall brukere med rollen skjemaredaktør for denne lisensen: {0}", license.MaxDesigner2AdminUserCount);
                    return;
                }

                // Reached only when every check passed. The whole role set is replaced with what
                // Invite.BuildRoles builds from the six boxes.
                userOnCustomer.Roles = Invite.BuildRoles(chkSuper.Checked, chkIntegration.Checked, chkCase.Checked, chkDesigner.Checked, chkDesigner2.Checked, chkVault.Checked);
                ctx.SaveChanges();
            }
            // Returns to the user list only after the save succeeded.
            Response.Redirect("~/User/List.aspx");
        }
    }
}
