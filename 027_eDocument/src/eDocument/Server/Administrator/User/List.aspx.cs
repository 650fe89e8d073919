/*
 * Lists the admin users linked to the session's customer and lets an authorized user revoke one
 * user's access to that customer. GetData joins the user-to-customer links with the users to build
 * the grid rows. A revoke button stores the chosen user id in ViewState and shows a warning panel,
 * and the confirm button then calls RevokeAccess, which refuses to remove the customer's last
 * Super user. ConvertToDisplayFriendlyRoles turns a stored role string into a sorted,
 * comma-separated list of display names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Core.Web;
using eDocument.Model;
using System.Text.RegularExpressions;

namespace eDocument.Server.Administrator.User
{
    public class AdminUserWithCustomerRoles
    {
        public string Username { get; set; }

        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string Roles { get; set; }

        public Guid Id { get; set; }

        public Guid CustomerId { get; set; }

        public string AzureAdUserId { get; set; }
    }

    public partial class List : System.Web.UI.Page
    {
        /// <summary>
        /// Set on every request in Page_Load, which runs before the postback event handlers, so
        /// each handler sees the current user's right.
        /// </summary>
        private bool authorized;

        protected void Page_Load(object sender, EventArgs e)
        {
            authorized = Authorizor.IsAuthorized(false, false);
        }

        /// <summary>
        /// Returns an unexecuted query, so the database is read only when the caller enumerates it;
        /// users with no link to the session's customer are never included.
        /// </summary>
        public IEnumerable<AdminUserWithCustomerRoles> GetData()
        {
            // Unboxing throws if the session holds no customer id.
            Guid customerId = (Guid)Session["customerId"];

            PriroroContext ctx = new PriroroContext();

            IQueryable<AdminUserWithCustomerRoles> result =
                from userOnCustomer in ctx.AdminUserOnCustomer
                join user in ctx.AdminUsers
                    on userOnCustomer.AdminUserId equals user.Id
                where userOnCustomer.CustomerId == customerId
                orderby user.Username
                select new AdminUserWithCustomerRoles()
                {
                    Id = user.Id,
                    DisplayName = user.DisplayName,
                    Username = user.Username,
                    Email = user.Email,
                    Roles = userOnCustomer.Roles,
                    CustomerId = userOnCustomer.CustomerId,
                    AzureAdUserId = user.AzureAdUserId
                }; 

            return result;
        }

        protected void btnRevokeAccess_OnClick(object sender, CommandEventArgs e)
        {
            if (!authorized) return;

            pnlWarn.Visible = true;
            // CommandArgument must be a GUID string, or the Guid constructor throws; ViewState
            // carries the id to the later confirm postback.
            ViewState["userId"] = new Guid((string)e.CommandArgument); 
        }

        private void RevokeAccess()
        {
            if (!authorized) return;

            lblMessage.Text = string.Empty;

            using (PriroroContext ctx = new PriroroContext())
            {
                Guid? customerId = Session["customerId"] as Guid?;
                Guid userId = (Guid)ViewState["userId"];

                // Single throws if there is no link for this customer and user, and .Value throws
                // if the session holds no customer id.
                AdminUserOnCustomer userOnCustomer = ctx.AdminUserOnCustomer
                    .Single(u => u.CustomerId == customerId.Value && u.AdminUserId == userId); 

                if (userOnCustomer.Roles.Contains(UserRoles.Super))
                {
                    // The count includes the user being removed, so a count of 1 means no other
                    // Super user would remain; the message is shown and nothing is changed.
                    int count = ctx.AdminUserOnCustomer.Count(u => u.CustomerId == customerId && u.Roles.Contains(UserRoles.Super)); 

                    if (count == 1)
                    {
                        lblMessage.Text = "Dette er den eneste brukeren med admin-rettigheter for denne kunden. Minst 1 bruker må ha admin-rettighet. Gi eventuelt en annen bruker admin rettighet før du fjerner brukeren.";
                        return; 
                    }
                }

                // Only marks the link for deletion; the user and customer are still loaded below
                // so their usernames can be passed to VaultAdmin.Util.
                ctx.AdminUserOnCustomer.Remove(userOnCustomer);

                AdminUser user = ctx.AdminUsers.Single(x => x.Id == userOnCustomer.AdminUserId);
                Customer customer = ctx.Customers.Single(x => x.Id == userOnCustomer.CustomerId);

                // Runs before SaveChanges, so if this call throws, the link row stays in the
                // database.
                VaultAdmin.Util.RemoveUserOnCustomer(user.Username, customer.Username);
                ctx.SaveChanges();

                grid.DataBind();
            }
        }


        protected void grid_OnRowCommand(object sender, GridViewCommandEventArgs e)
        {

        }

        public static string ConvertToDisplayFriendlyRoles(object rolesObject)
        {
            // A blank string is returned unchanged, and a non-string value gives null, without any
            // parsing.
            string rolesString = rolesObject as string;
            if (string.IsNullOrWhiteSpace(rolesString))
                return rolesObject as string;

            // Group 1 includes the brackets, so a role matches only a UserRoles constant written
            // with its brackets; tokens not listed below keep their raw text.
            Regex regex = new Regex(@"(\[.*?\])");
            MatchCollection matches = regex.Matches(rolesString);

            List<string> displayFriendlyRoles = new List<string>();
            foreach (Match match in matches)
            {
                string role = match.Groups[1].Value;
                if (role == UserRoles.Super)
                    role = "Administrator";
                else if (role == UserRoles.Vault)
                    role = "Data";
                else if (role == UserRoles.Designer)
                    role = "Redaktør";
                else if (role == UserRoles.Designer2)
                    role = "Designer";
                else if (role == UserRoles.Integration)
                    role = "Sending";
                else if (role == UserRoles.Values)
                    role = null;
                else if (role == UserRoles.Case)
                    role = "Saksbehandler"; 

                // The Values role is left out: a string with the Super, Values and Case tokens
                // gives "Administrator, Saksbehandler".
                if (role == null)
                    continue;

                displayFriendlyRoles.Add(role);
            }

            // Reached when the string has no bracketed token or only the Values token.
            if (displayFriendlyRoles.Count == 0)
                return "[Ingen roller]"; 

            return string.Join(", ", displayFriendlyRoles.OrderBy(x => x));
        }

        protected void btnCancelRmoveUser_OnClick(object sender, EventArgs e)
        {
            pnlWarn.Visible = false; 
        }

        protected void btnConfirmRemoveUser_OnClick(object sender, EventArgs e)
        {
            // The panel is hidden before RevokeAccess so it stays closed even when the revoke is
            // refused.
            pnlWarn.Visible = false; 
            RevokeAccess(); 
        }
    }
}
