/*
 * Web API endpoints that manage administrator accounts and their roles for a customer. Profile
 * update and password reset change an AdminUser row directly. Role setting, removal and invitation
 * work on a user's link to the customer named in the route, and each of them first calls
 * AuthenticateAdminUser with the "[sa]" role string. Every endpoint opens its own Db context,
 * changes tracked entities and calls SaveChanges once before it responds. Both password paths go
 * through SetUserPassword, which stores a new random salt next to a PBKDF2 hash.
 */
using Common.Logging;
using eDocument.Core.Web;
using eDocument.Vault.Models;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Http;

namespace eDocument.Vault.Controllers
{
    public class AdminUserController : BaseController
    {
        /// <summary>
        /// Shared by all requests; only SetRoles writes to it.
        /// </summary>
        static ILog Log = LogManager.GetLogger<AdminUserController>();
        [AcceptVerbs("POST")]
        [Route("{customerUsername}/adminUsers/updateProfile")]
        [eDocument.Core.Web.Filters.TokenAuthenticationFilter(master: true, throwError: false)]
        public HttpResponseMessage UpdateProfile(string customerUsername, [FromBody] JObject request)
        {
            // The customer-less route passes null, so this check is skipped there.
            // User.Identity.Name must still parse as a Guid below, or the Guid constructor throws.
            if (!String.IsNullOrEmpty(customerUsername))
                AuthenticateAdminUser(customerUsername);

            using (var db = new Db())
            {
                var adminid = new Guid(User.Identity.Name);
                var user = db.AdminUsers.Where(u => u.Id == adminid).SingleOrDefault();
                // An unknown admin id still gets OK, and nothing is written.
                if (user == null)
                    return Request.CreateResponse(HttpStatusCode.OK);
                user.Email = request.Value<string>("email").ToLowerInvariant();
                user.Username = request.Value<string>("email").ToLowerInvariant();
                var password = request.Value<string>("password");
                // A blank or whitespace password leaves the stored hash and salt unchanged, so a
                // profile edit alone keeps the current login.
                if (!string.IsNullOrWhiteSpace(password))
                    SetUserPassword(user, password);
                db.SaveChanges();
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [AcceptVerbs("POST")]
        [Route("adminUsers/updateProfile")]
        [eDocument.Core.Web.Filters.TokenAuthenticationFilter(master: true, throwError: false)]
        public HttpResponseMessage UpdateProfile([FromBody] JObject request)
        {
            // Delegates with a null customer name, which skips the per-customer authentication in
            // the overload above.
            return UpdateProfile(null, request);
        }

        [AcceptVerbs("POST")]
        [Route("adminUsers/resetPassword")]
        public HttpResponseMessage ResetPassword([FromBody] JObject request)
        {
            string password;
            using (var db = new Db())
            {
                var resetToken = request.Value<string>("token");
                password = request.Value<string>("password");
                // The null test keeps rows with no pending reset out of the match. SingleOrDefault
                // throws if two rows share a token.
                var user = db.AdminUsers.Where(u => u.PasswordReset != null && u.PasswordReset == resetToken).SingleOrDefault();
                if (user == null)
                    throw new Exception("Unknown resetToken.");
                if (string.IsNullOrWhiteSpace(password))
                    throw new Exception("No password.");
                SetUserPassword(user, password);
                // Clearing the token after setting the password means the same token cannot be
                // used again.
                user.PasswordReset = null;
                db.SaveChanges();
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [AcceptVerbs("POST")]
        [Route("{customerUsername}/adminUsers/setRoles")]
        [eDocument.Core.Web.Filters.TokenAuthenticationFilter(master: true, throwError: false)]
        public HttpResponseMessage SetRoles(string customerUsername, [FromBody] JObject request)
        {
            Log.Debug($"SetRoles() start");

            AuthenticateAdminUser(customerUsername, "[sa]");

            using (var db = new Db())
            {
                var adminUsername = request.Value<string>("username");
                var isAdmin = request.Value<Boolean>("isAdmin");
                // Joins each customer link to its user to find the single link row for this
                // username under the authenticated customer.
                var menRole = db.AdminUsersOnCustomers
            .Join(db.AdminUsers,
                userOnCust => userOnCust.AdminUserId,
                user => user.Id,
                (userOnCust, user) => new { userOnCust = userOnCust, user = user })
            .Where(h => h.user.Username == adminUsername && h.userOnCust.CustomerId == Customer.Id)
            .Select(h => h.userOnCust)
            .SingleOrDefault();

                // If no link row matches, SaveChanges has nothing to write and the caller still
                // gets OK.
                if (menRole != null)
                {
                    // true gives "[sa]" and false gives "[vault-access]"; no other role string can
                    // be set here.
                    if (isAdmin)
                        menRole.Roles = "[sa]";
                    else
                        menRole.Roles = "[vault-access]";
                }
                db.SaveChanges();
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [AcceptVerbs("POST")]
        [Route("{customerUsername}/adminUsers/remove")]
        [eDocument.Core.Web.Filters.TokenAuthenticationFilter(master: true, throwError: false)]
        public HttpResponseMessage RemoveUserOnCustomer(string customerUsername, [FromBody] JObject request)
        {
            AuthenticateAdminUser(customerUsername, "[sa]");

            using (var db = new Db())
            {
                // The username is read from a nested "user" object, not from the top level as
                // SetRoles reads it.
                var adminUsername = request["user"].Value<string>("username");
                var menRole = db.AdminUsersOnCustomers
            .Join(db.AdminUsers,
                userOnCust => userOnCust.AdminUserId,
                user => user.Id,
                (userOnCust, user) => new { userOnCust = userOnCust, user = user })
            .Where(h => h.user.Username == adminUsername && h.userOnCust.CustomerId == Customer.Id)
            .Select(h => h.userOnCust)
            .SingleOrDefault();

                if (menRole != null)
                {
                    // The link row is kept with an empty role string rather than deleted.
                    menRole.Roles = String.Empty;

                }
                db.SaveChanges();
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [AcceptVerbs("POST")]
        [Route("{customerUsername}/adminUsers/invite")]
        [eDocument.Core.Web.Filters.TokenAuthenticationFilter(master: true, throwError: false)]
        public HttpResponseMessage CreateInvitation(string customerUsername, [FromBody] JObject request)
        {
            AuthenticateAdminUser(customerUsername, "[sa]");

            string newRole;
            using (var db = new Db())
            {
                var email = request["email"].Value<string>();
                var isAdmin = request["isAdmin"].Value<Boolean>();
                newRole = String.Empty;
                if (isAdmin)
                    newRole = "[sa]";
                else
                    newRole = "[vault-access]";

                // The role is chosen before this check, but nothing is written when the email is
                // blank.
                if (String.IsNullOrWhiteSpace(email))
                    return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Missing email address");

                // Dropping any earlier invitation for the same email and customer keeps one
                // pending invitation per pair.
                var existingInvitation = db.AdminUserInvitations.Where(invit => invit.Email == email && invit.CustomerId == Customer.Id).SingleOrDefault();
                if (existingInvitation != null)
                    db.AdminUserInvitations.Remove(existingInvitation);
                var invitation = db.AdminUserInvitations.Add(new AdminUserInvitation
                {
                    Id = Guid.NewGuid(),
                    Token = Guid.NewGuid().ToString(),
                    CustomerId = Customer.Id,
                    CreatedOn = DateTime.Now,
                    Email = email,
                    InvitedByAdminUserId = AdminUser.Id,
                    Roles = newRole
                });
                // The removal and the insert are committed in this single SaveChanges.
                db.SaveChanges();
                return Request.CreateResponse(HttpStatusCode.OK, invitation.Token);
            }
        }

        /// <summary>
        /// Only sets fields on the entity; the caller must call SaveChanges. A new 16-byte salt is
        /// drawn for each call, so setting the same password twice stores different hashes. PBKDF2
        /// with HMAC-SHA1 and 10000 iterations gives 256/8 = 32 bytes, which Base64 turns into 44
        /// characters.
        /// </summary>
        public static void SetUserPassword(AdminUser user, string password)
        {
            using (var csprng = new RNGCryptoServiceProvider())
            {
                var salt = new byte[16];
                csprng.GetBytes(salt);
                var hashedPassword = Convert.ToBase64String(KeyDerivation.Pbkdf2(password, salt, KeyDerivationPrf.HMACSHA1, 10000, 256 / 8));
                user.Password = hashedPassword;
                user.Salt = salt;
            }
        }

    } //class

} //namespace
