/*
 * Lets an authorized administrator invite someone by e-mail to the current customer, with a chosen
 * set of roles. On the first request only, Page_Load reads the license to show the admin-user cap
 * and how many seats each role uses, and fills in the e-mail from a "user" query parameter.
 * btnInvite_Click checks the license caps again and refuses addresses already linked to the
 * customer. It then replaces any pending invitation for the same address, e-mails a link carrying
 * the token, saves, and redirects to the pending-invitations list. The authorized field set in
 * Page_Load gates the click handler, which relies on the page lifecycle running Page_Load first in
 * every request.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Net.Mail;
using System.Text;
using eDocument.Core.Web;
using eDocument.Model;
using System.Web;
using System.Web.UI.WebControls;
using Newtonsoft.Json;

namespace eDocument.Server.Administrator.User
{
    using MailAddress = System.Net.Mail.MailAddress;

    public partial class Invite : System.Web.UI.Page
    {
        public bool HasDesigner { get; set; }
        public bool HasCase { get; set; }

        /// <summary>
        /// Set on every request, postbacks included, before the button event fires; when false,
        /// both handlers do nothing.
        /// </summary>
        private bool authorized;

        protected void Page_Load(object sender, EventArgs e)
        {
            authorized = Authorizor.IsAuthorized(false, true);
            if (!authorized) return;

            // Labels and the filled-in e-mail are built only on the first request; on postbacks
            // the controls keep what was set here.
            if (!IsPostBack)
            {
                using (var ctx = new PriroroContext())
                {
                    LicenseInfo license = ApiWrapper.GetLicenseInfo(User);
                    this.HasCase = license.Modules.Contains("case");
                    this.HasDesigner = license.Modules.Contains("designer");
                    var maxCaseUsers = license.MaxPriroroCaseAdminUserCount;
                    var maxDesignerUsers = license.MaxDesigner2AdminUserCount;

                    if (license.HasReachedMaxAdminUsers())
                    {
                        divMaxUsers.Visible = true;
                        lblMaxUserCount.Text = license.MaxAdminUserCount.ToString();
                    }

                    string userId = Request.QueryString["user"];

                    if (!string.IsNullOrWhiteSpace(userId))
                    {
                        Guid parsedUserId;
                        // A malformed Guid or an unknown id leaves the e-mail box empty instead of
                        // throwing.
                        AdminUser user = Guid.TryParse(userId, out parsedUserId)
                            ? ctx.AdminUsers.SingleOrDefault(u => u.Id == parsedUserId)
                            : null;

                        if (user != null)
                            txtEmail.Text = user.Email;
                    }

                    lblInviteStatus.Text = string.Empty;
                    Customer cust = ctx.Customers.Single(c => c.Id == SessionData.ConsumerID);
                    // The query is deferred, so each Count below runs its own database query.
                    // Roles is a concatenated string, so Contains tests role membership by
                    // substring.
                    var usersOnCustomerQuery = ctx.AdminUserOnCustomer.Where(u => u.CustomerId == SessionData.ConsumerID);
                    var currentDesigners = usersOnCustomerQuery.Count(u => u.Roles.Contains(UserRoles.Designer2));
                    var currentCaseUsers = usersOnCustomerQuery.Count(u => u.Roles.Contains(UserRoles.Case));

                    // With 3 designers and a cap of 5, the label shows "(3/5 ...)": the first
                    // number is seats in use, the second the license cap.
                    chkDesigner2.Text = "Designer - har tilgang til designer og kan designe skjema (" +
                        currentDesigners +"/" + maxDesignerUsers + " lisenser tilgjengelig).";

                    chkCase.Text = "Saksbehandler - har tilgang til saker og kan opprette og behandle saker (" +
                        currentCaseUsers + "/" + maxCaseUsers +   " lisenser tilgjengelig).";
                }
            }
        }

        /// <summary>
        /// The roles string for the checked roles, in this order: Super, Integration, Case,
        /// Designer (with Values), Designer2, Vault. User/Edit builds the same string.
        /// </summary>
        internal static string BuildRoles(bool super, bool integration, bool caseWorker, bool designer, bool designer2, bool vault)
        {
            // Flags are appended with no separator. For example, caseWorker and designer2 set
            // gives UserRoles.Case followed by UserRoles.Designer2. All flags false gives an empty
            // string.
            StringBuilder roles = new StringBuilder();
            if (super)
                roles.Append(UserRoles.Super);

            if (integration)
                roles.Append(UserRoles.Integration);

            if (caseWorker)
                roles.Append(UserRoles.Case);

            if (designer)
            {
                // The designer flag grants two role markers at once, Designer and Values.
                roles.Append(UserRoles.Designer);
                roles.Append(UserRoles.Values);
            }

            if (designer2)
                roles.Append(UserRoles.Designer2);

            if (vault)
                roles.Append(UserRoles.Vault);

            return roles.ToString();
        }

        protected void btnInvite_Click(object sender, EventArgs e)
        {
            // authorized comes from Page_Load in this same request, so an unauthorized postback
            // sends nothing.
            if (!authorized) return;

            var license = ApiWrapper.GetLicenseInfo(User);

            // The license is read again at click time, so the cap reflects the state when the
            // invite is actually sent.
            if (license.HasReachedMaxAdminUsers())
            {
                lblInviteStatus.Text = "Invitasjon ikke sendt. Du har nådd maks antall brukere for denne lisensen: " + license.MaxAdminUserCount;
                divMaxUsers.Visible = true;
                lblMaxUserCount.Text = license.MaxAdminUserCount.ToString();
                return;
            }

            using (PriroroContext ctx = new PriroroContext())
            {
                Guid customerId = (Guid)Session["customerId"];
                var usersOnCustomerQuery = ctx.AdminUserOnCustomer.Where(userOnCustomer => userOnCustomer.CustomerId == customerId);

                // A role counts as full when its holders are greater than or equal to the cap;
                // with a cap of 5 and 5 holders, a new one is blocked. Only the first full role in
                // the chain gets a message, and returning here stores nothing.
                if (chkCase.Checked && usersOnCustomerQuery.Count(u => u.Roles.Contains(UserRoles.Case)) >= license.MaxPriroroCaseAdminUserCount)
                {
                    lblInviteStatus.Text = string.Format("Invitasjon er ikke sendt. Du har nådd maksimalt antall brukere med rollen saksbehandler for denne lisensen: {0}.", license.MaxPriroroCaseAdminUserCount);
                    lblInviteStatus.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (chkDesigner.Checked && usersOnCustomerQuery.Count(u => u.Roles.Contains(UserRoles.Designer)) >= license.MaxDesignerAdminUserCount)
                {
                    lblInviteStatus.Text = string.Format("Invitasjon er ikke sendt. Du har nådd maksimalt antall brukere med rollen skjemaredaktør for denne lisensen: {0}", license.MaxDesignerAdminUserCount);
                    lblInviteStatus.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (chkDesigner2.Checked && usersOnCustomerQuery.Count(u => u.Roles.Contains(UserRoles.Designer2)) >= license.MaxDesigner2AdminUserCount)
                {
                    lblInviteStatus.Text = string.Format("Invitasjon er ikke sendt. Du har nådd maksimalt antall brukere med rollen skjemaredaktør for denne lisensen: {0}", license.MaxDesigner2AdminUserCount);
                    lblInviteStatus.ForeColor = System.Drawing.Color.Red;
                    return;
                }

                // Lookups and the stored invitation both use this trimmed, lower-case address.
                string email = txtEmail.Text.Trim().ToLowerInvariant();

                AdminUser currentAdminUser = ctx.AdminUsers.Single(u => u.Username == User.Identity.Name);
                Customer customer = ctx.Customers.Single(c => c.Id == customerId);

                AdminUser existingUser = ctx.AdminUsers.FirstOrDefault(u => u.Email == email);

                // An account that exists under other customers can still be invited; only an
                // existing link to this customer blocks the invite.
                if (existingUser != null)
                {
                    if (ctx.AdminUserOnCustomer.Any(userOnCustomer => userOnCustomer.CustomerId == customerId && userOnCustomer.AdminUserId == existingUser.Id))
                    {
                        lblInviteStatus.Text = "Brukeren med denne e-postadressen har allerede tilgang til organisasjonen. Invitasjon er ikke sendt.";
                        lblInviteStatus.ForeColor = System.Drawing.Color.Red;
                        return;
                    } 
                }

                // SingleOrDefault throws if more than one pending invitation exists for this
                // address and customer. Removing the match means a resend replaces the old token
                // instead of adding a second one.
                AdminUserInvitation existingInvite = ctx.AdminUserInvitations.Where(invit => invit.Email.ToLower() == email && invit.CustomerId == customerId).SingleOrDefault(); 

                if (existingInvite != null) ctx.AdminUserInvitations.Remove(existingInvite);

                AdminUserInvitation invite = new AdminUserInvitation()
                {
                    Id = Guid.NewGuid(),
                    Token = Guid.NewGuid().ToString(),
                    CustomerId = customerId,
                    CreatedOn = DateTime.Now,
                    Email = email,
                    InvitedByAdminUserId = currentAdminUser.Id,
                    Roles = BuildRoles(chkSuper.Checked, chkIntegration.Checked, chkCase.Checked, chkDesigner.Checked, chkDesigner2.Checked, chkVault.Checked),
                    InitiatedByUser = false
                };
                // Set only when the address already has an account; for new addresses AdminUserId
                // is left unset.
                if (existingUser != null)
                    invite.AdminUserId = existingUser.Id;

                ctx.AdminUserInvitations.Add(invite);

                string token = invite.Token;
                // A vault token is added only for super or integration invites, and only when the
                // consumer's AdditionalModules lists the vault module. The link token then becomes
                // the invitation token, a dot, and the vault token.
                if(chkIntegration.Checked || chkSuper.Checked)
                {
                    bool hasVault = false;
                    if (!string.IsNullOrWhiteSpace(SessionData.CurrentConsumer.AdditionalModules) && SessionData.CurrentConsumer.AdditionalModules.Contains("priroro-vault"))
                        hasVault = true;
                    //createVaultUserInvite
                    if (hasVault)
                    {
                        string vaultToken = VaultAdmin.Util.CreateVaultInvite(email, chkSuper.Checked, SessionData.CurrentConsumer.Username);
                        token += "." + vaultToken;
                    }
                }

                MailMessage msg = new MailMessage();
                msg.From = Common.MailUtil.GetFromAddress();
                msg.IsBodyHtml = true;
                msg.To.Add(new MailAddress(invite.Email));
                msg.Subject = "Invitasjon til portal.example";

                string applicationRootPath = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
                string returnUrl = applicationRootPath + "/" + HttpContext.Current.Request.ApplicationPath + "/User/AcceptInvite.aspx?t=" + token;
                msg.Body = string.Format("<a href='{0}'>{1} har sendt deg en invitasjon som ny bruker til portal.example for {2}.</a>", returnUrl, currentAdminUser.DisplayName, customer.Name);

                var smtp = Common.MailUtil.ConfigureSmtpClient();
                // The mail is sent before SaveChanges, so if sending throws, neither the removed
                // invitation nor the new one is stored.
                smtp.Send(msg);
                ctx.SaveChanges();

                // The focus parameter passes the new invitation id to the list page;
                // Response.Redirect ends this response.
                Response.Redirect(string.Format("~/Consumer/PendingInvitations.aspx?focus={0}", invite.Id));
            }
        }
    }
}
