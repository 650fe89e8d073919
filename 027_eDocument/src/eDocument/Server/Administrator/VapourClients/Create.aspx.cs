using System;
using System.Linq;
using eDocument.Model;

namespace eDocument.Server.Administrator.VapourClients
{
    /// <summary>
    /// Creating a receiving client (mottak) of a customer: the client in the vault, and the
    /// customer's client that points at it, with the administrator as creator of both (as the
    /// API's vapour/client/create does for the second).
    /// </summary>
    public partial class Create : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Button btnCreate;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false)) return;
        }

        /// <summary>The client and its form box (with its key in the vault), as a new customer's first client is made.</summary>
        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);
                var name = txtName.Text.Trim();
                var client = CreateClient(db, customer, name, User.Identity.Name);
                FormBox.FormBoxUtil.CreateBox(db, name, client, customer, User.Identity.Name);
                db.SaveChanges();
            }
            Response.Redirect("~/VapourClients/List.aspx");
        }

        internal static VapourClient CreateClient(PriroroContext db, Customer customer, string name, string adminUsername)
        {
            var vaultClient = VaultAdmin.Util.CreateVapourClient(name, customer.Username, adminUsername);
            var client = new VapourClient
            {
                Id = Guid.NewGuid(),
                Name = name,
                CustomerId = customer.Id,
                Token = Guid.NewGuid().ToString(),
                VaultVapourClientId = vaultClient.Id
            };
            db.VapourClients.Add(client);
            var adminUser = db.AdminUsers.Single(u => u.Username == adminUsername);
            db.AdminUserOnVapourClients.Add(new AdminUserOnVapourClient { AdminUserId = adminUser.Id, VapourClientId = client.Id, Roles = "[creator]" });
            return client;
        }
    }
}
