/*
 * Registers a new administrator account from an email, a display name and a password typed twice,
 * optionally as the target of an invitation given in the t query parameter. On first load an
 * invite token locks the email box to the invited address, and if that address already has an
 * account the invitation is accepted at once instead of creating another. On submit the
 * lower-cased email becomes both username and email, and the password is hashed with a random
 * salt. The user is then signed in and either linked to the inviting customer or sent on to
 * connect an organization. Accepting an invite deletes it, adds the customer link and, for vault
 * customers, accepts the vault key with the typed password.
 */
using eDocument.Core.Web;
using eDocument.Model;
using Common.Logging;
using System;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;

namespace eDocument.Server.Administrator.User
{
    public partial class Create : System.Web.UI.Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Create).FullName);
        /// <summary>
        /// Recomputed from the query string in Page_Load on every request, so the button handler
        /// sees the same value as the first load did.
        /// </summary>
        private bool _isInvite;

        protected void Page_Load(object sender, EventArgs e)
        {
            var invitationToken = Request.QueryString["t"];
            _isInvite = !string.IsNullOrWhiteSpace(invitationToken);

            if (!IsPostBack)
            {
                using PriroroContext db = new PriroroContext();
                if (_isInvite)
                {
                    // The invite is keyed by the text before the first dot; the full token is
                    // still passed on so the vault key after it can be used.
                    var apiToken = invitationToken.Split('.')[0];

                    var invite = db.AdminUserInvitations.SingleOrDefault(i => i.Token == apiToken);

                    if (invite == null)
                    {
                        throw new Exception("No invite with that token");
                    }
                    else if (invite.InitiatedByUser)
                        throw new Exception("This is not an invite, but a request for access, and must be verified by the organization's admin.");

                    txtEmail.Enabled = false;
                    txtEmail.Text = invite.Email.ToLower();

                    var licenseInfo = ApiWrapper.GetLicenseInfo(this.User, invite.CustomerId);
                    if (licenseInfo.HasReachedMaxAdminUsers())
                    {
                        lblMessage.Text = "Organisasjonen har nådd maksimalt antall brukere for sin lisens.";
                        return;
                    }

                    var existingUser = db.AdminUsers.FirstOrDefault(u => u.Email.ToLower() == invite.Email.ToLower());

                    // An already registered email is accepted straight away without creating a
                    // second account (a vault invitation after the user has logged in).
                    if (existingUser != null)
                    {
                        // This runs on first load, not a postback, so for vault customers
                        // AcceptInvite redirects to LogIn.aspx instead of completing; its result
                        // is not used here.
                        AcceptInvite(invite, existingUser, db, invitationToken);
                    }
                }
            }
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            var newPass = txtPassword.Text;
            var repeatNewPass = txtPasswordRepeat.Text;

            if (newPass != repeatNewPass)
            {
                lblPasswordError.Text = "Passordene er ikke like, prøv igjen.";
                return;
            }

            // Writes the typed password into the rendered value attribute so the box is not empty
            // when the page is shown again with an error.
            txtPassword.Attributes.Add("value", newPass);

            lblEmail.Text = String.Empty;

            using PriroroContext db = new PriroroContext();

            var user = new AdminUser();

            var usernameLower = txtEmail.Text.Trim().ToLower();
            var emailLower = txtEmail.Text.Trim().ToLower();
            if (
                db.AdminUsers.Any(u => u.Username.ToLower() == usernameLower) ||
                db.Customers.Any(u => u.Username.ToLower() == usernameLower)
            )
            {
                lblEmail.Text = "E-postadressen er opptatt";
                return;
            }

            if (db.AdminUsers.Any(u => u.Email.ToLower() == emailLower))
            {
                lblEmail.Text = "E-postadressen er opptatt";
                return;
            }

            user.Username = emailLower;
            user.Id = Guid.NewGuid();
            user.Email = emailLower;
            user.DisplayName = txtDisplayName.Text.Trim();
            SetUserPassword(user, txtPassword.Text);

            db.AdminUsers.Add(user);

            LogIn.LoginUtil(user, txtPassword.Text);

            var url = string.Empty;
            if (_isInvite)
            {
                var invitationToken = Request.QueryString["t"];
                var apiToken = invitationToken.Split('.')[0];
                var invite = db.AdminUserInvitations.Single(i => i.Token == apiToken);

                // For an invite nothing is saved here: AcceptInvite calls SaveChanges, covering
                // the new user and the link, only on its true path. On false, url stays empty and
                // the page is shown again with lblMessage.
                if (AcceptInvite(invite, user, db, invitationToken))
                {
                    SelectCustomer.SelectCustomerHelper(invite.CustomerId);

                    url = "~/User/Home.aspx?invite=1";
                }
            }
            else
            {
                // Without an invite the new user is saved alone and is sent on to connect an
                // organization.
                db.SaveChanges();
                url = "~/User/ConnectOrganization.aspx";
            }

            if (!string.IsNullOrWhiteSpace(url))
            {
                Response.Redirect(url);
            }
        }

        /// <summary>
        /// Derives a PBKDF2 hash with HMAC-SHA1, 10000 iterations and a fresh 16-byte salt. The
        /// 32-byte result is stored as 44 Base64 characters with the salt beside it, so checking a
        /// password needs both.
        /// </summary>
        public static void SetUserPassword(AdminUser user, string password)
        {
            using var rngCsp = new RNGCryptoServiceProvider();
            var saltBytes = new byte[16];
            rngCsp.GetBytes(saltBytes);

            var hashed = Convert.ToBase64String(KeyDerivation.Pbkdf2(
                password: password,
                salt: saltBytes,
                prf: KeyDerivationPrf.HMACSHA1,
                iterationCount: 10000,
                numBytesRequested: 32));
            user.Password = hashed;
            user.Salt = saltBytes;
        }

        /// <summary>
        /// Returns sixteen random bytes, the same size as the salt from SetUserPassword, for
        /// accounts whose password is not derived here.
        /// </summary>
        public static byte[] GetSalt()
        {
            using var rngCsp = new RNGCryptoServiceProvider();
            var saltBytes = new byte[16];
            rngCsp.GetBytes(saltBytes);
            return saltBytes;
        }

        // returns true, if the invitation was accepted, and false if there's a problem with the invitation
        private bool AcceptInvite(AdminUserInvitation invite, AdminUser user, PriroroContext db, string inviteToken)
        {
            // The button handler fetches its invite with Single and no request check, so
            // user-initiated requests are refused here as well.
            if (invite.InitiatedByUser)
                throw new Exception("This is not an invite, but a request for access, and must be verified by the organization's admin.");

            // The license is checked again at acceptance, so a limit reached after the page was
            // first loaded still stops it.
            var licenseInfo = ApiWrapper.GetLicenseInfo(this.User, invite.CustomerId);

            if (licenseInfo.HasReachedMaxAdminUsers())
            {
                lblMessage.Text = "Organisasjonen har nådd maksimalt antall brukere for sin lisens.";
                return false;
            }

            var aonc = new AdminUserOnCustomer()
            {
                CustomerId = invite.CustomerId,
                AdminUserId = user.Id,
                Roles = invite.Roles
            };

            db.AdminUserInvitations.Remove(invite);
            db.AdminUserOnCustomer.Add(aonc);

            // Single throws if the invite's customer row does not exist.
            var customer = db.Customers.Single(x => x.Id == invite.CustomerId);
            if (!string.IsNullOrWhiteSpace(customer.AdditionalModules) &&
                customer.AdditionalModules.Contains("priroro-vault"))
            {
                var t = inviteToken.Split('.');
                if (t.Length >= 2)
                {
                    var vaultSecretyKey = t[1];
                    // The vault is opened with the password just typed. An existing user, accepted
                    // on the first load, has typed none: the user logs in, and AcceptInvite.aspx
                    // accepts the invitation with that password.
                    if (!IsPostBack)
                    {
                        // With endResponse false the method returns normally; returning false
                        // skips SaveChanges, so the invite and link stay unsaved until the login
                        // path accepts them.
                        Response.Redirect("LogIn.aspx?t=" + Server.UrlEncode(inviteToken), false);
                        return false;
                    }
                    VaultAdmin.Util.AcceptVaultInvite(vaultSecretyKey, txtPassword.Text, user.Username);
                }
            }

            // Persists the invite removal, the link and, when called from the button handler, the
            // new user in one call.
            db.SaveChanges();

            return true;
        }
    }
}
