/*
 * Accepts an administrator invitation whose token arrives in the t query parameter, as an API
 * token optionally followed by a dot and a vault key. The invite is found by the part before the
 * first dot. It is refused if it is a user-initiated access request or if the organization has hit
 * its license limits for admins or for the case and designer roles. A signed-in user whose email
 * matches gets a customer link with the invite's roles, and the invite is deleted; for vault
 * customers the vault key is accepted with the session password, and all of this is saved
 * together. Visitors who are not signed in are sent on to LogIn.aspx or Create.aspx with the same
 * token.
 */
using eDocument.Core.Web;
using eDocument.Model;
using System;
using System.Linq;
using System.Web;

namespace eDocument.Server.Administrator.User
{
    public partial class AcceptInvite : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            using var db = new PriroroContext();
            var aut = Request.QueryString["t"];
            if (String.IsNullOrWhiteSpace(aut))
            {
                lblMessage.Text = "No token in URL";
                return;
            }

            // Only the first segment identifies the invite, and a second segment, if present, is
            // the vault key used further down; a token with no dot yields a one-element array, so
            // t[0] is then the whole value.
            var t = aut.Split('.');
            var apiToken = t[0];

            var invite = db.AdminUserInvitations.SingleOrDefault(i => i.Token == apiToken);

            if (invite == null)
            {
                lblMessage.Text = "No invite with that token";
                return;
            }

            if (invite.InitiatedByUser)
            {
                lblMessage.Text = "This is not an invite, but a request for access, and must be accepted by an admin user in the requested organization.";
                return;
            }

            // License limits are checked before anything is staged, so a full organization leaves
            // the invite untouched.
            var licenseInfo = ApiWrapper.GetLicenseInfo(User, invite.CustomerId);

            if (licenseInfo.HasReachedMaxAdminUsers())
            {
                lblMessage.Text = "Organisasjonen har nådd maksimalt antall brukere for sin lisens.";
                lblMessage.ForeColor = System.Drawing.Color.Red;
                return;
            }

            var customerId = invite.CustomerId;
            // Deferred query of every user link to this customer; each Count below runs it against
            // the database with an extra role filter.
            var adminUserAndCustomersWithAccess = db.AdminUserOnCustomer.Where(u => u.CustomerId == customerId);

            if (invite.Roles.Contains(UserRoles.Case))
            {
                var casedWorkersOnPriroro = adminUserAndCustomersWithAccess.Count(u => u.Roles.Contains(UserRoles.Case));

                // Refusal happens at equality: with MaxPriroroCaseAdminUserCount 3 and three case
                // workers already linked, the invite is refused.
                if (casedWorkersOnPriroro >= licenseInfo.MaxPriroroCaseAdminUserCount)
                {
                    lblMessage.Text = "Invitasjonen kunne ikke godkjennes. Organisasjonen har nådd maksimalt antall brukere med rollen saksbehandler for sin lisens.";
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    return;
                }
            }

            if (invite.Roles.Contains(UserRoles.Designer))
            {
                var designersOnPriroro = adminUserAndCustomersWithAccess.Count(u => u.Roles.Contains(UserRoles.Designer));

                if (designersOnPriroro >= licenseInfo.MaxDesignerAdminUserCount)
                {
                    lblMessage.Text = "Invitasjonen kunne ikke godkjennes. Organisasjonen har nådd maksimalt antall brukere med rollen skjemaredaktør for sin lisens.";
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    return;
                }
            }

            if (User.Identity.IsAuthenticated)
            {
                var adminUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);

                // If the logged in user does not have the same email as specified in the invite,
                // we redirect them to log out, so the correct email is logged in instead.
                if (adminUser.Email.ToLower() != invite.Email.ToLower())
                {
                    // endResponse true ends processing here, and the original query string is
                    // appended after url= so the token survives the logout round trip.
                    Response.Redirect("LogOut.aspx?url=AcceptInvite.aspx?" + Request.QueryString?.ToString(), true);
                }

                var existingLink = db.AdminUserOnCustomer.SingleOrDefault(u => u.CustomerId == customerId && u.AdminUserId == adminUser.Id);

                if (existingLink != null)
                {
                    lblMessage.Text = "Du har allerede tilgang til denne organisasjonen.";
                    lblMessage.ForeColor = System.Drawing.Color.Red;
                    return;
                }


                var aonc = new AdminUserOnCustomer()
                {
                    CustomerId = invite.CustomerId,
                    AdminUserId = adminUser.Id,
                    Roles = invite.Roles
                };

                // The removal and the new link are only staged in the context and reach the
                // database at SaveChanges below, so any redirect before that leaves the invite in
                // place.
                db.AdminUserInvitations.Remove(invite);
                db.AdminUserOnCustomer.Add(aonc);

                // The session password is read before the customer check, so it is required even
                // when the customer has no vault module.
                var pwd = HttpContext.Current.Session["pwd"] as string;
                if (String.IsNullOrWhiteSpace(pwd))
                {
                    // Session information is missing,
                    // require the invitee to log out and log back in.
                    Response.Redirect("LogOut.aspx?url=AcceptInvite.aspx?" + Request.QueryString?.ToString(), true);
                    return;
                }

                var customer = db.Customers.FirstOrDefault(c => c.Id == invite.CustomerId);
                if (customer != null && !string.IsNullOrWhiteSpace(customer.AdditionalModules) &&
                    customer.AdditionalModules.Contains("priroro-vault"))
                {
                    // A token without a dot carries no vault key, and the vault step is skipped.
                    if (t.Length >= 2)
                    {
                        var vaultSecretyKey = t[1];
                        VaultAdmin.Util.AcceptVaultInvite(vaultSecretyKey, pwd, adminUser.Username);
                    }
                }

                db.SaveChanges();

                Response.Redirect("Home.aspx");
            }
            else
            {
                var existingUser = db.AdminUsers.SingleOrDefault(u => u.Email.ToLower() == invite.Email.ToLower());

                // An invite already tied to an account (AdminUserId set) sends the visitor to log
                // in, otherwise to register; both keep the full token including the vault part.
                if (invite.AdminUserId.HasValue)
                    Response.Redirect("LogIn.aspx?t=" + Request.QueryString["t"]);
                else
                    Response.Redirect("Create.aspx?t=" + Request.QueryString["t"]);
            }
        }

    }
}
