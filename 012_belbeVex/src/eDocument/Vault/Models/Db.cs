/*
 * Entity Framework context with a table set for each model: customers, admin users and
 * invitations, keys and key instances, VapourClients, and the link tables joining admins to them.
 */
using System.Data.Entity;

namespace eDocument.Vault.Models
{
    /// <summary>
    /// Reads the connection string named priroro-vault-ConnectionString from configuration.
    /// </summary>
    public class Db : DbContext
    {
        public Db()
            : base("name=priroro-vault-ConnectionString")
        {
        }

        public DbSet<Customer> Customers { get; set; }
        public DbSet<AdminUser> AdminUsers { get; set; }
        public DbSet<AdminUserInvitation> AdminUserInvitations { get; set; }

        public DbSet<AdminUserOnKey> AdminUsersOnKeys { get; set; }

        public DbSet<AdminUserOnCustomer> AdminUsersOnCustomers { get; set; }

        public DbSet<Key> Keys { get; set; }

        /// <summary>
        /// Key.ActiveKeyInstanceId names the current row here, and Crypto builds its container name
        /// from a Key's CustomerId and an instance's KeyId.
        /// </summary>
        public DbSet<KeyInstance> KeyInstances { get; set; }

        public DbSet<VapourClient> VapourClients { get; set; }

        public DbSet<AdminUserOnVapourClient> AdminUserOnVapourClients { get; set; }
    }
}
