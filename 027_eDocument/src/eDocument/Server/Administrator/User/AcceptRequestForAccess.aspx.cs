/*
 * Lets an administrator approve or reject one user's pending request for access to a customer
 * organisation, found by the token in the query string parameter 't'. On the first load, Page_Load
 * checks the request and the current admin's authority, warns if the licence's admin limit is
 * reached, and shows the requester's email. On a postback those checks are skipped, so each button
 * handler reloads the invitation by the same token and repeats the permission check. Accept builds
 * a role string from the checkboxes, enforces licence caps, creates or updates the membership,
 * optionally creates a vault invite, emails the user and saves. Reject deletes the invitation,
 * emails the user and saves.
 */
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.VaultAdmin;
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.User
{
    using MailAddress = System.Net.Mail.MailAddress;
    using Util = global::eDocument.Server.Administrator.VaultAdmin.Util;
    public class AcceptRequestForAccess : System.Web.UI.Page
    {
        /// <summary>
        /// Shown with lblMaxUserCount when the customer's licence has reached its admin-user limit,
        /// on first load and again on a refused accept.
        /// </summary>
        protected HtmlGenericControl divMaxUsers;
        protected Label lblMaxAdminUsersReached;
        protected Label lblMaxUserCount;

        protected Label lblEmail;
        protected CheckBox chkSuper;
        protected CheckBox chkDesigner;
        protected CheckBox chkFeltverdier;
        protected CheckBox chkIntegration;
        protected CheckBox chkCase;
        /// <summary>
        /// Made visible only when Accept is pressed with no role box checked, and hidden again on
        /// the next accept attempt.
        /// </summary>
        protected Label lblRequireChecks;
        protected Button btnReject;
        protected Button btnAccept;
        /// <summary>
        /// Status line that the accept and reject handlers use to report the outcome. It is cleared
        /// on first load.
        /// </summary>
        protected Label lblInviteStatus;

        protected void Page_Load(object sender, EventArgs e)
        {
            // When the authorization check fails, the method returns at once, on first load and on
            // postbacks.
            if (!Authorizor.IsAuthorized(false, true)) return;

            if (IsPostBack == false)
            {
                var token = Request.QueryString["t"];
                if (string.IsNullOrWhiteSpace(token) == false)
                {
                    using (var ctx = new PriroroContext())
                    {
                        // SingleOrDefault throws if more than one invitation has this token. It
                        // returns null if there is none, and the next line reports that case.
                        var invite = ctx.AdminUserInvitations.SingleOrDefault(i => i.Token == token);
                        if (invite == null) throw new Exception("No invite-request with given token found");
                        if (invite.AdminUserId.HasValue == false) throw new Exception("Invite-request expected to contain AdminUserId, but did not.");
                        if (invite.InitiatedByUser == false) throw new Exception("Invite-request expected to have InitiatedByUser==true.");

                        var licInfo = ApiWrapper.GetLicenseInfo(User, invite.CustomerId);
                        // On first load this is only a warning: the page still renders and the
                        // accept handler blocks on the same condition.
                        if (licInfo.HasReachedMaxAdminUsers())
                        {
                            divMaxUsers.Visible = true;
                            lblMaxUserCount.Text = licInfo.MaxAdminUserCount.ToString();
                        }

                        var existingUserOnCustomer = ctx.AdminUserOnCustomer.SingleOrDefault(userOnCust => userOnCust.AdminUserId == invite.AdminUserId && userOnCust.CustomerId == invite.CustomerId);
                        // A membership row that exists but has null or empty Roles is allowed. The
                        // accept handler reuses that row instead of adding a second one.
                        if (existingUserOnCustomer != null && string.IsNullOrEmpty(existingUserOnCustomer.Roles) == false)
                        {
                            throw new Exception("User already has access to organization.");
                        }

                        var currentAdmin = ctx.AdminUsers.SingleOrDefault(admin => admin.Username == User.Identity.Name);
                        // A super admin skips the membership check. Otherwise the admin must
                        // belong to the invitation's customer with the Super role.
                        if (currentAdmin.IsSuperAdmin == false)
                        {
                            // If currentAdmin is not superadmin, we'll check that currentAdmin is delegated the rights to grant access (by means of Roles='super')
                            var m = ctx.AdminUserOnCustomer.SingleOrDefault(userOnCust => userOnCust.CustomerId == invite.CustomerId && userOnCust.AdminUserId == currentAdmin.Id);
                            if (m == null) throw new Exception("The current admin user is not a member of the customer to grant access for.");
                            if (m.Roles.Contains(UserRoles.Super) == false) throw new Exception("The current admin user is a member of the customer to grant access to, but does not have super-user permissions to approve the request.");
                        }

                        var user = ctx.AdminUsers.Single(u => u.Id == invite.AdminUserId);
                        if (user != null)
                            lblEmail.Text = user.Email;
                    }
                }
                else
                {
                    throw new Exception("Expected querystring param 't' with token.");
                }

                // Runs only on the first load, after all checks have passed.
                this.lblInviteStatus.Text = string.Empty;
            }
        }

        protected void btnAccept_Click(object sender, EventArgs e)
        {
            using (var ctx = new PriroroContext())
            {
                var token = Request.QueryString["t"];

                // Single throws when no invitation matches, for example once the request has been
                // accepted or rejected and the row deleted.
                var invite = ctx.AdminUserInvitations.Single(i => i.Token == token);

                var currentAdmin = ctx.AdminUsers.SingleOrDefault(admin => admin.Username == User.Identity.Name);
                if (currentAdmin == null) throw new Exception("The current admin user was not found.");
                if (currentAdmin.IsSuperAdmin == false)
                {
                    // If currentAdmin is not superadmin, we'll check that currentAdmin is delegated the rights to grant access (by means of Roles='super')
                    var membership = ctx.AdminUserOnCustomer.SingleOrDefault(member => member.CustomerId == invite.CustomerId && member.AdminUserId == currentAdmin.Id);
                    if (membership == null) throw new Exception("The current admin user is not a member of the customer to grant access for.");
                    // Unlike the load-time check, this one also treats a null Roles value as
                    // lacking the Super role.
                    if (membership.Roles == null || membership.Roles.Contains(UserRoles.Super) == false) throw new Exception("The current admin user is a member of the customer to grant access to, but does not have super-user permissions to approve the request.");
                }

                var u = ctx.AdminUsers.Single(user => user.Id == invite.AdminUserId);
                var c = ctx.Customers.Single(cust => cust.Id == invite.CustomerId);
                // Remove only marks the row for deletion. Every early return below skips
                // SaveChanges, so the invitation stays in the database and the request can be
                // tried again.
                ctx.AdminUserInvitations.Remove(invite); // remove the invitation from database for good.

                // Role constants are concatenated with no separator. Later checks test membership
                // with Contains on this combined string.
                var roles = new StringBuilder();
                if (chkSuper.Checked) roles.Append(UserRoles.Super);
                if (chkIntegration.Checked) roles.Append(UserRoles.Integration);
                if (chkCase.Checked) roles.Append(UserRoles.Case);
                if (chkFeltverdier.Checked) roles.Append(UserRoles.Values);
                if (chkDesigner.Checked) roles.Append(UserRoles.Designer);

                // With no box checked the builder stays empty, so the user cannot be added without
                // a role.
                var noRolesApplied = string.IsNullOrWhiteSpace(roles.ToString());
                lblRequireChecks.Visible = noRolesApplied;
                if (noRolesApplied)
                {   // Don't proceed; not valid to add user as administrator without applying at least one user-role.
                    return;
                }

                // The licence is read again at accept time because the count may have changed
                // since the page was loaded.
                var licInfo = ApiWrapper.GetLicenseInfo(User, invite.CustomerId);
                if (licInfo.HasReachedMaxAdminUsers())
                {
                    divMaxUsers.Visible = true;
                    lblMaxUserCount.Text = licInfo.MaxAdminUserCount.ToString();
                    lblInviteStatus.Text = "Organisasjonen har nådd maksimalt antall brukere for sin lisens.";
                    return;
                }

                // This is a deferred query, so each Count below runs against the database. It
                // counts every membership of the customer, including any row the requester already
                // has.
                var otherUsers = ctx.AdminUserOnCustomer.Where(userOnCustomer => userOnCustomer.CustomerId == invite.CustomerId);
                if (chkCase.Checked)
                {
                    // The check blocks when the existing count has already reached the limit. For
                    // example, with MaxPriroroCaseAdminUserCount = 3 and three existing case users,
                    // the request is refused.
                    if (otherUsers.Count(other => other.Roles.Contains(UserRoles.Case)) >= licInfo.MaxPriroroCaseAdminUserCount)
                    {
                        lblInviteStatus.Text = @"Forespørselen kan ikke godkjennes med rollen saksbehandler. Organisasjonen har nådd maksimalt antall brukere med rollen saksbehandler for denne lisensen: " + licInfo.MaxPriroroCaseAdminUserCount +  @".";
                        lblInviteStatus.ForeColor = Color.Red;
                        return;
                    }
                }

                if (chkDesigner.Checked)
                {
                    // Same rule as for case users: with MaxDesignerAdminUserCount = 2, two
                    // existing designers block the request, while one existing designer lets it
                    // through.
                    if (otherUsers.Count(other => other.Roles.Contains(UserRoles.Designer)) >= licInfo.MaxDesignerAdminUserCount)
                    {
                        lblInviteStatus.Text = @"Forespørselen kan ikke godkjennes med rollen skjemaredaktør. Organisasjonen har nådd maksimalt antall brukere med rollen skjemaredaktør for denne lisensen: " + licInfo.MaxDesignerAdminUserCount;
                        lblInviteStatus.ForeColor = Color.Red;
                        return;
                    }
                }

                // An earlier membership row with empty roles, which Page_Load allows, is updated
                // here instead of being duplicated.
                var userOnCust = ctx.AdminUserOnCustomer.SingleOrDefault(existing => existing.AdminUserId == invite.AdminUserId && existing.CustomerId == invite.CustomerId);
                var userOnCustIsNewEntity = false;
                if (userOnCust != null)
                {
                    userOnCust.Roles = roles.ToString();
                }
                else
                {
                    // invite.AdminUserId.Value is taken without a check here. Page_Load verified
                    // it on first load.
                    userOnCust = new AdminUserOnCustomer {AdminUserId = invite.AdminUserId.Value, CustomerId = invite.CustomerId, Roles = roles.ToString()};
                    userOnCustIsNewEntity = true;
                }

                if (Util.IsVaultConfigured)
                {
                    // A vault invite is created only for the Integration or Super roles. The
                    // second argument passes whether Super was chosen, and the returned token is
                    // stored on the membership.
                    if (chkIntegration.Checked || chkSuper.Checked)
                    {
                        var token2 = Util.CreateVaultInvite(u.Email, chkSuper.Checked, SessionData.CurrentConsumer.Username);
                        userOnCust.PendingVaultInviteToken = token2;
                    }
                }

                // An existing row is already tracked by the context, so only a new entity needs
                // Add before SaveChanges.
                if (userOnCustIsNewEntity) ctx.AdminUserOnCustomer.Add(userOnCust);

                // The login link is built from the request's scheme, host and port, followed by
                // the application path and the login page.
                var logingUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + "/" + HttpContext.Current.Request.ApplicationPath + "/User/LogIn.aspx";
                var mailMessage = new MailMessage();
                mailMessage.From = MailUtil.GetFromAddress();
                mailMessage.IsBodyHtml = true;
                mailMessage.To.Add(new MailAddress(u.Email));
                mailMessage.Subject = "Forespørsel om tilgang til " + c.Name + " godkjent";
                mailMessage.Body = "Din forespørsel om tilgang til organisasjon " + c.Name + " er innvilget." + "<br/><br/>" + @"<a href='" + logingUrl + @"'>Klikk her for å logge inn i løsningen.</a>";
                var smtpClient = MailUtil.ConfigureSmtpClient();
                // The mail is sent before SaveChanges. If sending throws, no database change is
                // saved and the invitation remains.
                smtpClient.Send(mailMessage);

                // Persists, in one call, the invitation's removal and the new or updated
                // membership.
                ctx.SaveChanges();

                lblInviteStatus.Text = "Brukeren er gitt tilgang. Melding om godkjent forespørsel er sendt til " + lblEmail.Text.ToLower();
                lblInviteStatus.ForeColor = Color.Green;
                // Disables both buttons after success. The invitation is deleted, so a further
                // click would fail at the Single lookup.
                btnReject.Enabled = btnAccept.Enabled = false;
            }
        }

        protected void btnReject_Click(object sender, EventArgs e)
        {
            using (var ctx = new PriroroContext())
            {
                var token = Request.QueryString["t"];

                // Single throws when no invitation matches the token.
                var invite = ctx.AdminUserInvitations.Single(i => i.Token == token);

                var currentAdmin = ctx.AdminUsers.SingleOrDefault(admin => admin.Username == User.Identity.Name);
                if (currentAdmin == null) throw new Exception("The current admin user was not found.");
                if (currentAdmin.IsSuperAdmin == false)
                {
                    // If currentAdmin is not superadmin, we'll check that currentAdmin is delegated the rights to handle the request (by means of Roles='super')
                    var membership = ctx.AdminUserOnCustomer.SingleOrDefault(member => member.CustomerId == invite.CustomerId && member.AdminUserId == currentAdmin.Id);
                    if (membership == null) throw new Exception("The current admin user is not a member of the customer to grant access for.");
                    // Same authority rule as accept: a super admin, or a member of the customer
                    // whose Roles contain Super.
                    if (membership.Roles == null || membership.Roles.Contains(UserRoles.Super) == false) throw new Exception("The current admin user is a member of the customer to grant access to, but does not have super-user permissions to reject the request.");
                }

                var u = ctx.AdminUsers.Single(user => user.Id == invite.AdminUserId);
                var c = ctx.Customers.Single(cust => cust.Id == invite.CustomerId);
                // Deletion is saved only after the rejection mail has been sent without an
                // exception.
                ctx.AdminUserInvitations.Remove(invite);

                var mailMessage = new MailMessage();
                mailMessage.From = MailUtil.GetFromAddress();
                mailMessage.IsBodyHtml = true;
                mailMessage.To.Add(new MailAddress(u.Email));
                mailMessage.Subject = "Forespørsel om tilgang til " + c.Name + " avslått";
                // The body is HTML and names the organisation only. No login link is included,
                // unlike the approval mail.
                mailMessage.Body = "Din forespørsel om tilgang til organisasjon " + c.Name + " er avslått." + "<br/><br/>";
                var smtpClient = MailUtil.ConfigureSmtpClient();
                smtpClient.Send(mailMessage);

                ctx.SaveChanges();

                lblInviteStatus.Text = "Forespørsel om tilgang avslått. Melding om avslått forespørsel er sendt til " + lblEmail.Text.ToLower();
                // Unlike the accept path, the status colour is not changed here.
                btnReject.Enabled = btnAccept.Enabled = false;
            }
        }
    }
}
