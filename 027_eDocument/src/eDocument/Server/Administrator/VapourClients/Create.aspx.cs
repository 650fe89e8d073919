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
