using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using eDocument.Model;
using eDocument.Server.Administrator.eDocumentMenu.edocmenu;
using eDocument.Server.Administrator.User;

namespace eDocument.Server.Administrator
{
    /// <summary>
    /// Class responsible for usage rights relevant to user handling
    /// adminUser, adminUserOnCustomer (roles), consumerAccess
    /// </summary>
    public static class Authorizor
    {
        /// <summary>
        /// Authorize a page that has standard Page_Load
        /// </summary>
        /// <param name="checkLoginOnly">check only if user is logged on (not if user has the actual rights to the consumers resources)</param>
        /// <param name="requirePasswordInSession">require the password to be present in session</param>
        public static bool IsAuthorized(bool checkLoginOnly = false, bool requirePasswordInSession = false)
        {
            // Produces an upper-case app-relative path. For example, with application path
            // "/Admin", "/Admin/User/Edit.aspx" becomes "~/USER/EDIT.ASPX".
            string path = GetPath();
            string urlEncodedPath = GetUrlEncodedPath(path);

            // The && short-circuits, so organization access is only checked once authentication
            // has passed.
            return IsAuthenticated(checkLoginOnly, requirePasswordInSession, urlEncodedPath) && IsAuthorized(path, urlEncodedPath);
        }

        private static bool IsAuthorized(string path, string urlEncodedPath)
        {
            using (var context = new PriroroContext())
            {
                // The cast requires the session value to be a Guid or null; any other type throws.
                var customerId = (Guid?) HttpContext.Current.Session["customerId"];

                AdminUser user = UserUtil.GetUser();

                // Super admins are granted access directly
                if (user.IsSuperAdmin)
                 {
                    return true;
                }

                // If no customer is in session we need to pick one (or redirect to a dialog where the selects a customer)
                if (customerId == null || SessionData.ConsumerID == Guid.Empty)
                {
                    IQueryable<AdminUserOnCustomer> adminUserRelations =
                        context.AdminUserOnCustomer.Where(u => u.AdminUserId == user.Id);

                   

                    switch (adminUserRelations.Count())
                    {
                        case 0:
                            // This overload ends the response, so the return below is never
                            // reached.
                            HttpContext.Current.Response.Redirect("~/User/ConnectOrganization.aspx");
                            return false; // not reached
                        case 1:
                            // With exactly one relation the customer is chosen automatically and
                            // stored in session before the checks continue.
                            customerId = adminUserRelations.Single().CustomerId;
                            HttpContext.Current.Session["customerId"] = customerId;
                            SelectCustomer.SelectCustomerHelper((Guid)customerId);
                            break;
                        default:
                            HttpContext.Current.Response.Redirect("~/User/SelectCustomer.aspx?url=" + HttpUtility.UrlEncode(HttpContext.Current.Request.Url.ToString()), true);
                            return false; // not reached
                    }
                }

                // Are license active? Deny access if not!
                Customer customer = context.Customers.SingleOrDefault(s => s.Id == customerId);
                // An unknown customer id does not stop the request here; it is rejected later,
                // because no relation row will match it.
                if (customer != null && !customer.IsLicenseActive)
                {
                    HttpContext.Current.Response.Redirect("~/Forbidden.aspx", true);
                    return false; // not reached
                }

                // Roles come from the user's relation to the customer selected for this request.
                AdminUserOnCustomer adminUserOnCustomer =
                    context.AdminUserOnCustomer.FirstOrDefault(
                        u => u.AdminUserId == user.Id && u.CustomerId == customerId);

                // Admin user might at this point not be connected to an organization
                if (adminUserOnCustomer == null)
                {
                    HttpContext.Current.Response.Redirect("~/Forbidden.aspx?reason=1&url=" + urlEncodedPath, true);
                    return false; // not reached
                }
                    

                // Check if we have access to the path specified
                var menucreator = new MenuCreator(user);
                // Access is granted only if the requested path appears in the menu built from the
                // user's roles, so a page missing from the menu is forbidden even for valid roles.
                menucreator.Create(adminUserOnCustomer.Roles);
                bool containsPath = menucreator.Contains(path);
                if (!containsPath)
                {
                    HttpContext.Current.Response.Redirect("~/Forbidden.aspx?reason=2&url=" + urlEncodedPath, true);
                    return false; // not reached
                }

                return containsPath;
            }
        }

        private static string GetUrlEncodedPath(string path)
        {
            // The query string is always appended, so a request without one ends in a bare "?"
            // before encoding.
            var urlEncodedPath = HttpUtility.UrlEncode(path + "?" + HttpContext.Current.Request.QueryString);
            return urlEncodedPath;
        }

        private static string GetPath()
        {
            var path = HttpContext.Current.Request.Url.LocalPath.ToUpperInvariant();
            // On a site-root application only the leading slash is stripped; otherwise the
            // application path prefix is removed.
            bool isRootedPath = HttpContext.Current.Request.ApplicationPath.ToUpperInvariant() == "/";
            if (isRootedPath)
                path = path.Substring(1);
            else
                path = path.Replace(HttpContext.Current.Request.ApplicationPath.ToUpperInvariant(), string.Empty);
            if (path.StartsWith("/"))
                path = path.Substring(1);
            path = "~/" + path;
            return path;
        }

        private static bool IsAuthenticated(bool checkLoginOnly, bool requirePasswordInSession, string urlEncodedPath)
        {
            if (!HttpContext.Current.User.Identity.IsAuthenticated)
            {
                HttpContext.Current.Response.Redirect("~/Forbidden.aspx?reason=0&url=" + urlEncodedPath, true);
                return false; //Not reached
            }

            if (checkLoginOnly)
                return true;

            //Just continue if IsAdAuthentication is true - AD-users sholudn't check pwd and consumerlogin
            if (UserUtil.IsAdAuthentication())
                return true;

            // A missing password sends the user to the login page with vault=true, so the password
            // can be entered again.
            if (requirePasswordInSession && HttpContext.Current.Session["pwd"] == null)
            {
                HttpContext.Current.Response.Redirect("~/User/LogIn.aspx?vault=true&url=" + urlEncodedPath, true);
                return false; //Not reached
            }

            if(SessionData.CurrentConsumer == null)
            {
                HttpContext.Current.Response.Redirect("~/User/LogIn.aspx?url=" + urlEncodedPath, true);
                return false; //Not reached
            }

            return true;
        }

        public static bool HasRoleOnOrganization(Guid consumerId, string username, string role)
        {
            using (var context = new PriroroContext())
            {
                var currentUser = context.AdminUsers.Single(u => u.Username == username);
                if (currentUser.IsSuperAdmin)
                    return true;

                var organizations = from org in context.Customers
                                    join adminUserOnCustomer in context.AdminUserOnCustomer
                                        on org.Id equals adminUserOnCustomer.CustomerId
                                    where
                                        org.Id == consumerId && adminUserOnCustomer.Roles.Contains(role) &&
                                        adminUserOnCustomer.AdminUserId == currentUser.Id
                                    select new {org};
                // Any matching relation is enough. Roles.Contains is a substring test on the
                // stored roles value.
                return organizations.ToArray().Length > 0;
            }
        }
    }
}
