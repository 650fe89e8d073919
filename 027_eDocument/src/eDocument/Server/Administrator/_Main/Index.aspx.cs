/*
 * Gates the admin start page by redirecting. Anonymous requests go to the login page, and an
 * invite flag in the query string is kept. Signed-in users who are linked to no customer go to the
 * organization connect page.
 */
using eDocument.Core;
using eDocument.Model;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator._Main
{
    public partial class Index3 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (false == Request.IsAuthenticated)
            {
                var goToUrl = new StringBuilder();
                goToUrl.Append("~/User/LogIn.aspx");

                var isInviteAccepted = Request.QueryString["isInviteAccepted"];

                // Any non-empty value, such as "1", becomes isInviteAccepted=true on the login
                // URL.
                if (false == String.IsNullOrEmpty(isInviteAccepted))
                    goToUrl.Append("?isInviteAccepted=true");

                Response.Redirect(goToUrl.ToString());

                return;
            }

            // Check if the user is located on a customer
            // else redirect to the ConnectOrganization page
            var adminUserIsCustomer = false;
            using (var context = new PriroroContext())
            {
                {
                    // Single throws if the signed-in name matches no admin user or several.
                    var adminUser = context.AdminUsers.Single(u => u.Username == this.User.Identity.Name);
                    // Any link to any customer counts; which customer it is doesn't matter here.
                    adminUserIsCustomer = context.AdminUserOnCustomer.Any(userOnCustomer => userOnCustomer.AdminUserId == adminUser.Id);
                }
            }

            if (false == adminUserIsCustomer)
            {
                Response.Redirect("~/User/ConnectOrganization.aspx");
                return;
            }
        }
    }
}
