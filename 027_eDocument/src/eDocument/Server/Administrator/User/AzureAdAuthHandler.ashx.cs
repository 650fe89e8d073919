/*
 * Completes an Azure AD sign-in by matching the authenticated claims to a local admin account and,
 * when the vault is configured, to a vault admin account with the same email. It reads the tenant
 * id, preferred_username, name and nameidentifier claims and finds every customer bound to that
 * tenant. It turns away accounts tied to another Azure AD identity, then creates or updates the
 * user, gives both stores one fresh random password and ensures a membership row for each tenant
 * customer. Both contexts are saved before the user is logged in with that password and redirected
 * home, and any exception is logged and written to the response.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using Common.Logging;
using eDocument.Model;
using eDocument.Server.Administrator.VaultAdmin;
using eDocument.Vault.Common;

namespace eDocument.Server.Administrator.User
{
    /// <summary>
    /// Implementing IRequiresSessionState makes session state available during the request, for the
    /// login and SessionData steps at the end.
    /// </summary>
    public class AzureAdAuthHandler : IHttpHandler, IRequiresSessionState
    {
        static readonly ILog Log = LogManager.GetLogger(typeof(AzureAdAuthHandler).FullName);

        public async void ProcessRequest(HttpContext context)
        {
            try
            {
                Log.Debug("Azure AD handler starting.");

                // Setting HttpContext.Current explicitly keeps the static accessor, which is read
                // just below for the claims, pointing at this request's context.
                HttpContext.Current = context;
                var response = context.Response;
                response.Write("Azure AD handler");

                var userClaims = HttpContext.Current.User.Identity as ClaimsIdentity;
                // The null-conditional chain leaves each value null when the identity is not a
                // ClaimsIdentity or a claim is absent, instead of throwing.
                var tenantIdFromClaims = userClaims?.FindFirst("http://schemas.microsoft.com/identity/claims/tenantid")?.Value;
                var username = userClaims?.FindFirst("preferred_username")?.Value;
                // preferred_username is the only claim checked up front, and it becomes both the
                // Username and the Email of the local and vault accounts.
                if (string.IsNullOrWhiteSpace(username))
                {
                    var msgNoAzureUsername = "AzureAd username (preferred_username) cannot be found.";
                    Log.ErrorFormat(msgNoAzureUsername);
                    response.Write(msgNoAzureUsername);
                    return;
                }
                var name = userClaims?.FindFirst("name")?.Value;
                // The nameidentifier value is compared with the stored AzureAdUserId to tell
                // whether an existing account with this email belongs to the same Azure AD user.
                var azureAdUserId = userClaims?.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier")?.Value;

                using (var db = new PriroroContext())
                using (var vaultDb = new Vault.Models.Db())
                {
                    var customerQuery = db.Customers.Where(org => org.AzureAdTenantId == tenantIdFromClaims);

                    // The list is loaded once because it is reused for the emptiness check, the id
                    // list and the membership loop.
                    var customersOnTenant = customerQuery.ToList();

                    if (customersOnTenant.Count == 0)
                    {
                        var msgNoTenant = $"Customer with AzureAd tenantId {tenantIdFromClaims} not found.";
                        Log.ErrorFormat(msgNoTenant);
                        response.Write(msgNoTenant);
                        return;
                    }

                    // SingleOrDefault throws if two admin users share this email, and the catch
                    // block below handles that.
                    var user = db.AdminUsers.SingleOrDefault(u => u.Email == username);
                    // An account not yet linked is linked only when it already belongs to a customer on this tenant.
                    var tenantCustomerIds = customersOnTenant.Select(c => c.Id).ToList();
                    // A bound account must match the incoming id exactly, so a stored id A with an
                    // incoming id B stops here. A null user skips the whole test and is created
                    // next.
                    if (user != null && (user.AzureAdUserId != null ? user.AzureAdUserId != azureAdUserId
                            : !db.AdminUserOnCustomer.Any(uc => uc.AdminUserId == user.Id && tenantCustomerIds.Contains(uc.CustomerId))))
                    {
                        var msgNotLinked = "Existing user is not linked to this AzureAd account.";
                        Log.ErrorFormat(msgNotLinked);
                        response.Write(msgNotLinked);
                        return;
                    }
                    if (user == null)
                    {
                        // A new account gets only an id and a display name here. Username, email
                        // and Azure AD id are set further down for new and existing users alike,
                        // and nothing is stored until SaveChanges at the end.
                        user = new AdminUser();
                        user.Id = Guid.NewGuid();
                        user.DisplayName = name;
                        db.AdminUsers.Add(user);
                    }

                    //To make it simple for end user, and to avoid storing a password that is known by the users, we generate 
                    //a new random password on every Azure AD sign-in.
                    var passwordClearText = CreateRandomPassword();

                    //Set password for priroro customer
                    Create.SetUserPassword(user, passwordClearText);

                    // These are overwritten on every sign-in, which binds a previously unbound
                    // account to this Azure AD id, so later sign-ins go through the strict id
                    // comparison above.
                    user.Username = username;
                    user.Email = username;
                    user.AzureAdUserId = azureAdUserId;

                    //Administrator user on Vault 
                    Vault.Models.AdminUser vaultAdminUser = null;
                    // vaultAdminUser stays null when the vault is not configured, and the loop
                    // below only uses it under the same IsVaultConfigured condition.
                    if (VaultAdmin.Util.IsVaultConfigured)
                    {
                        vaultAdminUser = vaultDb.AdminUsers.Where(vaultUser => vaultUser.Email == username).SingleOrDefault();

                        if (vaultAdminUser == null)
                        {
                            vaultAdminUser = new Vault.Models.AdminUser
                            {
                                Id = Guid.NewGuid(),
                                Username = username,
                                Email = user.Email,
                            };
                            vaultDb.AdminUsers.Add(vaultAdminUser);
                        }
                        // Both stores get the same clear-text password, so the two accounts share
                        // credentials after each sign-in.
                        AdminUserFunctions.SetUserPassword(vaultAdminUser, passwordClearText);
                        vaultAdminUser.Username = username;
                        vaultAdminUser.Email = username;
                    }
                    //Finding all relevant organizations for the AdminUser based on tenantId 
                    foreach (var customer in customersOnTenant)
                    {
                        // An existing membership keeps its roles. Only a missing one is added.
                        var userOnCustomer = db.AdminUserOnCustomer.SingleOrDefault(uc => uc.CustomerId == customer.Id && uc.AdminUserId == user.Id);
                        if (userOnCustomer == null)
                        {
                            userOnCustomer = new AdminUserOnCustomer();
                            userOnCustomer.AdminUserId = user.Id;
                            userOnCustomer.CustomerId = customer.Id;

                            // An empty Roles string grants no role, and the organization-connect
                            // page ignores such rows when it decides whether a user is linked.
                            userOnCustomer.Roles = "";

                            db.AdminUserOnCustomer.Add(userOnCustomer);
                        }


                        //Administrator user on Vault 
                        bool hasVault = !string.IsNullOrWhiteSpace(customer.AdditionalModules) && customer.AdditionalModules.Contains("priroro-vault");
                        if (VaultAdmin.Util.IsVaultConfigured && hasVault)
                        {
                            Vault.Models.Customer vaultCustomer = null;
                            // Single throws when no vault customer, or more than one, has this
                            // Username, which aborts the sign-in before either context is saved.
                            vaultCustomer = vaultDb.Customers.Where(c => c.Username == customer.Username).Single();

                            var vaultAdminUserOnCustomer = vaultDb.AdminUsersOnCustomers.Where(userOnCust =>
                                userOnCust.AdminUserId == vaultAdminUser.Id && userOnCust.CustomerId == vaultCustomer.Id)
                                .SingleOrDefault();
                            if (vaultAdminUserOnCustomer == null)
                            {
                                vaultAdminUserOnCustomer = new Vault.Models.AdminUserOnCustomer
                                {
                                    CustomerId = vaultCustomer.Id,
                                    AdminUserId = vaultAdminUser.Id,
                                    Roles = ""
                                };
                                vaultDb.AdminUsersOnCustomers.Add(vaultAdminUserOnCustomer);
                            }
                        }
                    }

                    // The vault context is committed first. The two saves are separate, so a
                    // failure in the second leaves the first in place.
                    vaultDb.SaveChanges();
                    db.SaveChanges();

                    // Login runs only after both saves and uses the clear-text password just set
                    // on the user.
                    LogIn.LoginUtil(user, passwordClearText);
                    SessionData.IsAzureAdLoggedIn = true;
                    // Passing false keeps the response from ending, so no ThreadAbortException is
                    // raised inside the try block.
                    context.Response.Redirect("~/User/Home.aspx", false);
                }
            }
            catch (Exception ex)
            {
                // The exception message and the inner exception are written to the browser as well
                // as logged.
                var msgErr = $"Feil med Azure AD-pålogging. Message: {ex.Message} InnerException: {ex.InnerException}";
                Log.ErrorFormat(msgErr);
                context.Response.Write(msgErr);
            }
        }

        private static string CreateRandomPassword()
        {
            // 32 random bytes Base64-encode to a 44-character string ending in one padding
            // character.
            var bytes = new byte[32];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            return Convert.ToBase64String(bytes);
        }

        public bool IsReusable
        {
            // Returning true lets ASP.NET reuse one handler instance across requests; the class
            // holds only the static logger.
            get { return true; }
        }
    }
}
