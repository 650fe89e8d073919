/*
 * Resolves the current web user to an admin account and, under Windows authentication, creates one
 * when none exists. A known username returns its account at once. Otherwise, if AD setup exists, a
 * new AD-backed account with four roles is linked to the customer of an existing AD admin. If no
 * AD admin exists, the request is redirected to set up an AD consumer. Account details come from
 * the domain directory.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Web;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Administrator.User;

namespace eDocument.Server.Administrator
{
    public static class UserUtil
    {
        public static AdminUser GetUser()
        {
	        using var db = new PriroroContext();
            var au = db.AdminUsers.SingleOrDefault(u => u.Username == HttpContext.Current.User.Identity.Name);
            if (au != null) return au;
            if (!IsAdAuthentication())
                return null;
            // An admin with a non-empty AdUser shows that AD setup exists; without one there is no
            // customer to attach new AD users to.
            var any = db.AdminUsers.Any(u => u.AdUser != null && !u.AdUser.Equals(""));
            if (!any)
            {
                HttpContext.Current.Response.Redirect("~/Consumer/CreateAdConsumer.aspx");
                return null;
            }

            var adminUser = CreateAdUser(db);
            var customer = GetAdCustomer(db);
            // New AD users get the Values, Integration, Designer and Case roles together.
            var permission = UserRoles.Values + UserRoles.Integration + UserRoles.Designer + UserRoles.Case;
            db.AdminUserOnCustomer.Add(new AdminUserOnCustomer() { AdminUserId = adminUser.Id, CustomerId = customer.Id, Roles = permission });
            // Saves the account staged by CreateAdUser and its link in one call.
            db.SaveChanges();
            return adminUser;
        }

        private static Customer GetAdCustomer(PriroroContext db)
        {
            // The customer comes from whichever AD admin the query returns first, and the Single
            // below throws if that admin has no link or more than one.
            var anyAdAdmin = db.AdminUsers.FirstOrDefault(a => a.AdUser != null && a.AdUser != "");
            if (anyAdAdmin == null)
                throw new Exception("No customer created for AD.");
            var adAdminOnCustomer =
                db.AdminUserOnCustomer.Single(aonc => aonc.AdminUserId == anyAdAdmin.Id);
            return db.Customers.Single(c => c.Id == adAdminOnCustomer.CustomerId);
        }

        public static AdminUser CreateAdUser(PriroroContext db,bool isSuperAdmin=false)
        {
            using (var context = new PrincipalContext(ContextType.Domain))
            {
                // Looks up the signed-in Windows name in the current domain, whose email and
                // display name fill the new account.
                var user = UserPrincipal.FindByIdentity(context, HttpContext.Current.User.Identity.Name);
                // The password is a random GUID string with a fresh salt from GetSalt; the account
                // is only added to the context, and the caller must save it.
                var au = new AdminUser()
                {
                    Id = Guid.NewGuid(),
                    Username = HttpContext.Current.User.Identity.Name,
                    Email=user.EmailAddress,
                    AdUser = HttpContext.Current.User.Identity.Name,
                    DisplayName = user.DisplayName,
                    IsSuperAdmin = false,
                    Password = Guid.NewGuid().ToString(),
                    Salt = Create.GetSalt()
                };
                db.AdminUsers.Add(au);
                return au;
            }
        }

        public static bool IsAdAuthentication()
        {
            var rootWebConfig = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
            var section = (System.Web.Configuration.AuthenticationSection)rootWebConfig.GetSection("system.web/authentication");

            // Returns true only when the root web.config authentication mode is Windows.
            if (section.Mode == System.Web.Configuration.AuthenticationMode.Windows != true)
                return false;
            return true;
        }
    }
}
