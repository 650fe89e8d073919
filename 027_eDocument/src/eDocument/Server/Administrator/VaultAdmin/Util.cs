using System;
using System.Configuration;
using System.Linq;
using System.Web;
using eDocument.Vault;
using eDocument.Vault.Common;
using eDocument.Vault.Models;

namespace eDocument.Server.Administrator.VaultAdmin
{
    /// <summary>
    /// The administrator's side of the key vault: customers, administrators, invitations, keys and
    /// receiving clients in the vault's own database (eDocument.Vault.Models.Db), kept in step with
    /// the administrator's database the way the vault's controllers keep them.
    /// </summary>
    public static class Util
    {
        private const string ConnectionStringName = "priroro-vault-ConnectionString";

        /// <summary>True when the vault's database is configured for this site (read once: the site's
        /// connection strings change only with a restart).</summary>
        public static bool IsVaultConfigured => VaultConfigured.Value;

        private static readonly Lazy<bool> VaultConfigured = new Lazy<bool>(() => ConfigurationManager.ConnectionStrings[ConnectionStringName] != null);

        /// <summary>
        /// Creates the customer in the vault with its save/resume key, and makes the administrator
        /// its super administrator, with the given password. A customer that exists already keeps
        /// its keys.
        /// </summary>
        public static void CreateInitialCustomerAndUser(string customerUsername, string customerName, string email, string adminUsername, string password)
        {
            using (var db = new Db())
            {
                var user = db.AdminUsers.SingleOrDefault(u => u.Username == adminUsername);
                if (user == null)
                {
                    user = db.AdminUsers.Add(new AdminUser { Id = Guid.NewGuid(), Username = adminUsername, Email = email });
                }
                if (!string.IsNullOrWhiteSpace(password))
                    AdminUserFunctions.SetUserPassword(user, password);

                Key key = null;
                KeyInstance keyInstance = null;
                var customer = db.Customers.SingleOrDefault(c => c.Username == customerUsername);
                if (customer == null)
                {
                    var now = DateTime.Now;
                    var keyId = Guid.NewGuid();
                    customer = db.Customers.Add(new Vault.Models.Customer { Id = Guid.NewGuid(), CreatedOn = now, Username = customerUsername, Name = customerName, SaveResumeKeyId = keyId });
                    key = db.Keys.Add(new Key { Id = keyId, CustomerId = customer.Id, CreatedOn = now, Status = KeyStatus.Active, ActiveKeyInstanceId = Guid.NewGuid() });
                    keyInstance = db.KeyInstances.Add(new KeyInstance { Id = key.ActiveKeyInstanceId, KeyId = key.Id, CreatedOn = now, Size = 3072, Status = KeyStatus.Active });
                }

                var userOnCustomer = db.AdminUsersOnCustomers.SingleOrDefault(uc => uc.CustomerId == customer.Id && uc.AdminUserId == user.Id);
                if (userOnCustomer == null)
                    db.AdminUsersOnCustomers.Add(new AdminUserOnCustomer { CustomerId = customer.Id, AdminUserId = user.Id, Roles = Roles.SuperUser });
                else
                    userOnCustomer.Roles = Roles.SuperUser;

                db.SaveChanges();
                if (key != null)
                    Crypto.CreateKey(key, keyInstance);
            }
        }

        /// <summary>Renames the vault's customer and gives it a new name, after the same change in the administrator.</summary>
        public static void UpdateCustomerProfile(string currentUsername, string newUsername, string name)
        {
            using (var db = new Db())
            {
                var customer = db.Customers.SingleOrDefault(c => c.Username == currentUsername);
                if (customer == null)
                    throw new Exception("No customer in the vault with username " + currentUsername);
                customer.Name = name;
                customer.Username = newUsername;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Takes a deleted customer out of use in the vault: no administrator has access any more, and
        /// its username is freed the way the administrator frees it. Its keys stay.
        /// </summary>
        public static void RemoveCustomer(string customerUsername)
        {
            using (var db = new Db())
            {
                var customer = db.Customers.SingleOrDefault(c => c.Username == customerUsername);
                if (customer == null)
                    return;
                db.AdminUsersOnCustomers.RemoveRange(db.AdminUsersOnCustomers.Where(uc => uc.CustomerId == customer.Id));
                db.AdminUserInvitations.RemoveRange(db.AdminUserInvitations.Where(i => i.CustomerId == customer.Id));
                customer.Username = string.Format("{0}_{1}_deleted", customer.Username, Guid.NewGuid());
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Invites an e-mail address to the customer in the vault, as super administrator or with
        /// vault access; the token returned goes into the invitation link and is accepted by
        /// AcceptVaultInvite. A newer invitation replaces an older one to the same address.
        /// </summary>
        public static string CreateVaultInvite(string email, bool isSuperAdmin, string customerUsername)
        {
            using (var db = new Db())
            {
                var customer = db.Customers.Single(c => c.Username == customerUsername);
                var existing = db.AdminUserInvitations.Where(i => i.Email == email && i.CustomerId == customer.Id).ToList();
                db.AdminUserInvitations.RemoveRange(existing);

                var invitedBy = CurrentAdminUser(db);
                var invitation = db.AdminUserInvitations.Add(new AdminUserInvitation
                {
                    Id = Guid.NewGuid(),
                    Token = Guid.NewGuid().ToString(),
                    CustomerId = customer.Id,
                    CreatedOn = DateTime.Now,
                    Email = email,
                    InvitedByAdminUserId = invitedBy != null ? invitedBy.Id : Guid.Empty,
                    Roles = isSuperAdmin ? Roles.SuperUser : Roles.VaultAccess
                });
                db.SaveChanges();
                return invitation.Token;
            }
        }

        /// <summary>
        /// Accepts a vault invitation: the administrator (created when new, under the invited
        /// address) gets the invitation's role on its customer and the given password.
        /// </summary>
        public static void AcceptVaultInvite(string token, string password, string adminUsername)
        {
            using (var db = new Db())
            {
                var invitation = db.AdminUserInvitations.SingleOrDefault(i => i.Token == token);
                if (invitation == null)
                    throw new Exception("Unknown vault invitation.");

                var user = db.AdminUsers.SingleOrDefault(u => u.Username == adminUsername);
                if (user == null)
                    user = db.AdminUsers.Add(new AdminUser { Id = Guid.NewGuid(), Username = adminUsername, Email = invitation.Email });
                AdminUserFunctions.SetUserPassword(user, password);

                var userOnCustomer = db.AdminUsersOnCustomers.SingleOrDefault(uc => uc.CustomerId == invitation.CustomerId && uc.AdminUserId == user.Id);
                if (userOnCustomer == null)
                    db.AdminUsersOnCustomers.Add(new AdminUserOnCustomer { CustomerId = invitation.CustomerId, AdminUserId = user.Id, Roles = invitation.Roles });
                else
                    userOnCustomer.Roles = invitation.Roles;

                db.AdminUserInvitations.Remove(invitation);
                db.SaveChanges();
            }
        }

        /// <summary>Takes the administrator's access to the customer away in the vault.</summary>
        public static void RemoveUserOnCustomer(string adminUsername, string customerUsername)
        {
            using (var db = new Db())
            {
                var userOnCustomer = db.AdminUsersOnCustomers
                    .Join(db.AdminUsers, uc => uc.AdminUserId, u => u.Id, (uc, u) => new { uc, u })
                    .Join(db.Customers, x => x.uc.CustomerId, c => c.Id, (x, c) => new { x.uc, x.u, c })
                    .Where(x => x.u.Username == adminUsername && x.c.Username == customerUsername)
                    .Select(x => x.uc)
                    .SingleOrDefault();
                if (userOnCustomer == null)
                    return;
                db.AdminUsersOnCustomers.Remove(userOnCustomer);
                db.SaveChanges();
            }
        }

        /// <summary>Gives the vault's administrator a new e-mail address and, when one is given, a new password.</summary>
        public static void UpdateAdminProfile(string adminUsername, string email, string password)
        {
            using (var db = new Db())
            {
                var user = db.AdminUsers.SingleOrDefault(u => u.Username == adminUsername);
                if (user == null)
                    return;
                user.Email = email;
                if (!string.IsNullOrWhiteSpace(password))
                    AdminUserFunctions.SetUserPassword(user, password);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Creates the vault's receiving client of a customer, with the administrator as its creator,
        /// and returns its id and token.
        /// </summary>
        internal static Vault.Models.VapourClient CreateVapourClient(string name, string customerUsername, string adminUsername)
        {
            using (var db = new Db())
            {
                var customer = db.Customers.Single(c => c.Username == customerUsername);
                var user = db.AdminUsers.Single(u => u.Username == adminUsername);
                var client = db.VapourClients.Add(new Vault.Models.VapourClient { Id = Guid.NewGuid(), Name = name, CustomerId = customer.Id, Token = Guid.NewGuid().ToString() });
                db.AdminUserOnVapourClients.Add(new AdminUserOnVapourClient { AdminUserId = user.Id, VapourClientId = client.Id, Roles = "[creator]" });
                db.SaveChanges();
                return client;
            }
        }

        /// <summary>
        /// Creates a key of the customer in the vault for the receiving client, with the
        /// administrator as its creator, and returns its instance with the public key.
        /// </summary>
        public static VaultKeyInstance CreateVaultKey(global::eDocument.Model.VapourClient vapourClient, string customerUsername, string adminUsername)
        {
            using (var db = new Db())
            {
                var customer = db.Customers.Single(c => c.Username == customerUsername);
                var user = db.AdminUsers.Single(u => u.Username == adminUsername);
                var now = DateTime.Now;
                var key = db.Keys.Add(new Key
                {
                    Id = Guid.NewGuid(),
                    CustomerId = customer.Id,
                    CreatedOn = now,
                    Status = KeyStatus.Active,
                    ActiveKeyInstanceId = Guid.NewGuid(),
                    VapourClientId = vapourClient.VaultVapourClientId
                });
                var instance = db.KeyInstances.Add(new KeyInstance { Id = key.ActiveKeyInstanceId, KeyId = key.Id, CreatedOn = now, Size = 3072, Status = KeyStatus.Active });
                db.AdminUsersOnKeys.Add(new AdminUserOnKey { KeyId = key.Id, AdminUserId = user.Id, Roles = Roles.KeyCreator });
                var publicKey = Crypto.CreateKey(key, instance);
                db.SaveChanges();
                return new VaultKeyInstance { Id = instance.Id, KeyId = key.Id, KeyBinary = Convert.ToBase64String(publicKey) };
            }
        }

        /// <summary>The token of the vault's receiving client, with which the API reads what the client's box holds.</summary>
        public static string GetVaultToken(Guid vaultVapourClientId)
        {
            using (var db = new Db())
            {
                return db.VapourClients.Single(c => c.Id == vaultVapourClientId).Token;
            }
        }

        private static AdminUser CurrentAdminUser(Db db)
        {
            var username = HttpContext.Current?.User?.Identity?.Name;
            return username == null ? null : db.AdminUsers.SingleOrDefault(u => u.Username == username);
        }
    }

    /// <summary>A vault key instance as a form box stores it: ids and the public key in base 64.</summary>
    public sealed class VaultKeyInstance
    {
        public Guid Id { get; set; }
        public Guid KeyId { get; set; }
        public string KeyBinary { get; set; }
    }
}
