/*
 * Writes the signed-in admin's menu as indented JSON, wrapped in an object with a single Menu
 * property. GetMenu loads the admin user by login name. For a super admin it builds the menu from
 * a fixed sum of roles. For anyone else it uses the roles stored on the user's link to the
 * customer held in session. With no customer in session the menu is null, and unauthenticated
 * requests get an empty body.
 */
using System;
using System.Linq;
using System.Web.UI;
using eDocument.Model;
using Newtonsoft.Json;
using eDocument.Server.Administrator.eDocumentMenu.edocmenu;

namespace eDocument.Server.Administrator.eDocumentMenu
{
    public class Menu : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Returning here writes nothing, so the caller gets an empty response rather than
            // JSON.
            if (!Request.IsAuthenticated)
                return;

            // Caching is turned off so every request is rebuilt from the current session customer
            // and roles.
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            Response.Cache.SetNoStore();

            // The anonymous wrapper serializes as {"Menu": ...}, and a null menu comes out as
            // "Menu": null.
            var kendoSiblings = new { Menu = GetMenu() };
            var serialized = JsonConvert.SerializeObject(kendoSiblings, Formatting.Indented);
            Response.Write(serialized);
        }

        /// <summary>
        /// The admin-user lookup uses Single, so it throws when no user, or more than one, has the
        /// login name. It runs before the customer check, even when the menu will be null. The
        /// later join also throws when the user has no link row for the session customer.
        /// </summary>
        private edocmenu.Menu GetMenu()
        {
            using (var context = new PriroroContext())
            {
                // A missing session entry, or one that is not a Guid, gives null through the as
                // cast.
                var customerId = Session["customerId"] as Guid?;

                // Load the admin user.
                var adminUser = context.AdminUsers.Single(u => u.Username == User.Identity.Name);

                // Create the menu from the user's roles.
                var menuCreator = new MenuCreator(adminUser);

                // If we don't have a customer we just return a null menu.
                if (!customerId.HasValue)
                    return null;

                // Super admins may get all roles for given organisasjon.
                if (adminUser.IsSuperAdmin)
                    return menuCreator.Create(Core.Web.UserRoles.Case
                                              + Core.Web.UserRoles.Designer
                                              + Core.Web.UserRoles.Super
                                              + Core.Web.UserRoles.Integration
                                              + Core.Web.UserRoles.Values
                                              + Core.Web.UserRoles.Vault);

                // Otherwise we load the user's roles in the organizasjon.
                var adminUserOnCustomer = context.AdminUserOnCustomer.Join(
                    context.AdminUsers,
                    userOnCustomer => userOnCustomer.AdminUserId,
                    user => user.Id,
                    (userOnCustomer, user) => new { userOnCustomer, user })
                    .Single(h => h.userOnCustomer.CustomerId == customerId && h.user.Username == User.Identity.Name)
                    .userOnCustomer;

                // Create the menu based on the roles.
                return menuCreator.Create(adminUserOnCustomer.Roles);
            }
        }
    }
}
