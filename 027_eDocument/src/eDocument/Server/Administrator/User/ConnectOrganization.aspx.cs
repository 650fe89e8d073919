/*
 * Lets a signed-in admin who has no role-bearing membership either go on to create an organization
 * or ask for access to an existing one. Page_Load sends anonymous users to login and already
 * linked users to customer selection, then fills the texts on the first load. Choosing the access
 * option fills a dropdown of eligible organizations, narrowed to the caller's Azure AD tenant when
 * the Azure AD flag is set. Continuing with a chosen organization replaces any earlier request
 * with a new token, emails an accept or decline link to the organization's super users (or to the
 * global super admins when it has none), and then saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Security.Claims;
using System.Web;
using System.Web.UI.WebControls;
using Brevity;
using eDocument.Model;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator.User
{
	using MailAddress = System.Net.Mail.MailAddress;
	public class ConnectOrganization : System.Web.UI.Page
	{
		protected Label lblHeader;
		protected Label lblSentText;
		protected Label lblName;
		protected Panel pnlConnectToOrg;
		protected Label lblInfo;
		protected RadioButton radioAccessOrg;
		protected Label lblSearchOrg;
		protected DropDownList ddlOrgs;
		protected RadioButton radioCreateOrg;
		protected Button btnContinue;

		protected void Page_Load(object sender, EventArgs e)
		{
			// Redirect with the default endResponse ends the request here, so the code below runs
			// only for a named user.
			if (string.IsNullOrWhiteSpace(User.Identity.Name)) Response.Redirect("~/User/LogIn.aspx");
			bool linkedToOrg;
			using (var db = new PriroroContext())
			{
				// Single throws when no admin user has the identity name as Username.
				var adminUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
				// Only memberships with a non-empty Roles string count, so rows created with empty
				// roles, such as those added at Azure AD sign-in, still leave the user on this
				// page.
				linkedToOrg = db.AdminUserOnCustomer
					.Any(userOnCustomer => userOnCustomer.AdminUserId == adminUser.Id && !string.IsNullOrEmpty(userOnCustomer.Roles));
			}

			if (linkedToOrg) //If user is already linked with an org
			{
				Response.Redirect("~/User/SelectCustomer.aspx");
			}

			if (!Page.IsPostBack)
			{
				lblHeader.Text = "Brukeren din er opprettet";
				lblInfo.Text = "Brukeren din må knyttes til en organisasjon. Du kan be om tilgang hos en eksisterende organisasjon, eller du kan opprette en ny.";
				using (var db = new PriroroContext())
				{
					var admin = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
					// The email is lower-cased only for display.
					lblName.Text = "Brukernavn: " + admin.Email.ToLower();
				}
			}
		}

		protected void radioCreateOrg_OnCheckedChanged(object sender, EventArgs e)
		{
			btnContinue.Enabled = true;
			// The chained assignment hides both the search label and the dropdown.
			lblSearchOrg.Visible = ddlOrgs.Visible = false;
		}

		protected void radioAccessOrg_OnCheckedChanged(object sender, EventArgs e)
		{
			btnContinue.Enabled = true;
			lblSearchOrg.Visible = true;
			using (var db = new PriroroContext())
			{
				// Only live, non-test, non-private, traditional-model customers are offered,
				// sorted by name. AsNoTracking fits because the list is only bound for display.
				var orgs = db.Customers
					.AsNoTracking()
					.Where(cust => cust.IsTest == false &&
					               cust.IsTemplateSyncCustomer == false &&
					               cust.IsPrivate == false &&
					               cust.IsDeleted == false &&
					               cust.OperationModel == CustomerOperationModel.Traditional)
					.OrderBy(cust => cust.Name)
					.ToList();

				if (SessionData.IsAzureAdLoggedIn) // In case we're logged in with AzureAD, we want to filter on customers with valid Tenant
				{
					var userClaims = HttpContext.Current.User.Identity as ClaimsIdentity;
					var tenantIdFromClaims = userClaims?.FindFirst("http://schemas.microsoft.com/identity/claims/tenantid")?.Value;
					// The filter runs in memory on the loaded list, and a missing tenant claim
					// keeps only customers whose tenant id is null.
					orgs = orgs.FindAll(o => o.AzureAdTenantId == tenantIdFromClaims);
				}

				ddlOrgs.DataSource = orgs;
				ddlOrgs.DataBind();
				ddlOrgs.Visible = true;
			}
		}

		protected void btnContinue_OnClick(object sender, EventArgs e)
		{
			if (radioCreateOrg.Checked)
			{
				Response.Redirect("~/Consumer/Create2.aspx");
			}
			else
			{
				using (var db = new PriroroContext())
				{
					Guid orgId;
					// An empty or non-Guid selection ends the click silently, with nothing sent or
					// saved.
					if (!Guid.TryParse(ddlOrgs.SelectedValue, out orgId)) return;
					var org = db.Customers.Single(u => u.Id == orgId);
					var currentUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
					var previousInvitations = db.AdminUserInvitations.Where(i => i.AdminUserId == currentUser.Id && i.CustomerId == org.Id);
					// Earlier requests from this user for the same organization are deleted, so
					// only the newest token stays stored.
					if (previousInvitations.Any()) //Refresh invitation token
					{
						foreach (var invitation in previousInvitations)
						{
							db.AdminUserInvitations.Remove(invitation);
						}
					}

					// Guid.Empty as the inviter together with InitiatedByUser set to true marks
					// the request as coming from the user rather than from an admin.
					var v = new AdminUserInvitation
					{
						Id = Guid.NewGuid(),
						AdminUserId = currentUser.Id,
						CreatedOn = DateTime.Now,
						CustomerId = org.Id,
						InvitedByAdminUserId = Guid.Empty,
						Token = Guid.NewGuid().ToString(),
						InitiatedByUser = true
					};

					db.AdminUserInvitations.Add(v);

					// GetMailToAddresses throws when it finds no recipient, which aborts before
					// the mail is sent and before the invitation is saved.
					var addresses = GetMailToAddresses(db, orgId);

					//Mail til alle super-admins i organisasjonen, hvis ingen finnes; send til alle globale super-admins
					var msg = new MailMessage();
					msg.From = MailUtil.GetFromAddress();
					msg.IsBodyHtml = true;

					foreach (var mailToAddress in addresses)
					{
						msg.To.Add(new MailAddress(mailToAddress));
					}

					msg.Subject = "Forespørsel om tilgang til organisasjon i skjemaportal.example";
					// The link is built from the current request's scheme, host and application
					// path, with the invitation token in the t query parameter.
					var appPath = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + "/" +
					              HttpContext.Current.Request.ApplicationPath;
					var url = appPath + "/User/AcceptRequestForAccess.aspx?t=" + v.Token;
					msg.Body = currentUser.DisplayName + " (epost-adresse " + currentUser.Email + ") ønsker å få tilgang til organisasjonen " +
					           org.Name +
					           ".<br/><br/>Følg denne lenken for å akseptere eller avslå forespørselen: <br/><br/>" + "<a href='" + url + "'>" +
					           "Akseptere/avslå forespørsel fra " + currentUser.DisplayName + ".</a>";

					var smtpClient = MailUtil.ConfigureSmtpClient();
					// The mail is sent before SaveChanges, so a failed send leaves the old
					// invitations in place and the new token unsaved.
					smtpClient.Send(msg);
					db.SaveChanges();

                    // On success the choice panel is hidden and the labels switch to a
                    // confirmation.
                    pnlConnectToOrg.Visible = false;
                    lblHeader.Text = "Forespørselen din er sendt";
                    lblName.Text = $"Organisasjon: {org.Name} ({org.Username})";
                    lblInfo.Text = "Du vil motta et varsel på e-post når forespørselen er behandlet.";
                    lblSentText.Text =
                        "Du vil motta et varsel på e-post når forespørselen din er behandlet.";
                }
            }
        }

        private static IEnumerable<string> GetMailToAddresses(global::eDocument.Model.PriroroContext db, Guid orgId)
        {
            // Recipients are users whose membership on this organization holds the Super role;
            // Contains on the Roles string is a substring match.
            var addresses = (from adminUsers in db.AdminUsers.AsNoTracking()
                    join adminUserOnCustomer in db.AdminUserOnCustomer on adminUsers.Id equals adminUserOnCustomer.AdminUserId
                    where adminUserOnCustomer.Roles.Contains(global::eDocument.Core.Web.UserRoles.Super) && adminUserOnCustomer.CustomerId == orgId
                    select new { adminUsers.Id, adminUsers.Email, adminUsers.Username });
            if (addresses.Any())
            {
                return addresses.Select(u => u.Email).ToArray();
            }

            // The fallback is every user flagged IsSuperAdmin, regardless of organization, and
            // with none the request fails.
            var superAdmins = db.AdminUsers.Where(u => u.IsSuperAdmin);
            if (!superAdmins.Any())
            {
                throw new Exception("Fant hverken super-admin organisasjonen, eller globale super-admins.");
            }
            return superAdmins.Select(s => s.Email).ToArray();
        }
    }
}
