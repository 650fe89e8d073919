/*
 * Web API base controller that loads the calling customer and admin user from the database and
 * keeps them in public properties for derived controllers. The customer lookups by id or by
 * username throw when no row matches. AuthenticateAdminUser loads the customer for the route
 * username unless it is already cached. It then reads the request principal's name as a GUID admin
 * user id and checks that user's link to the customer and its roles. GetKeyAndInstance is static
 * and reports failures through an out error string rather than by throwing.
 */
using eDocument.Vault.Models;
using System;
using System.Linq;
using System.Web.Http;

namespace eDocument.Vault.Controllers
{
    public class BaseController : ApiController
    {
        /// <summary>
        /// Set by AuthenticateCustomer; AuthenticateAdminUser reuses it and skips a second lookup
        /// when the username already matches.
        /// </summary>
        public Customer Customer { get; set; }
        /// <summary>
        /// Only assigned for admins who are not super admins, so it stays unset when the super
        /// admin path returns early.
        /// </summary>
        public AdminUserOnCustomer AdminUserOnCustomer { get; set; }
        public AdminUser AdminUser { get; set; }

        public string Error { get; set; } 

        /// <summary>
        /// Replaces Customer with the match for customerId and returns it; GetCustomer throws on no
        /// match, so Customer is never set to null here.
        /// </summary>
        protected Customer AuthenticateCustomer(Guid customerId)
        {
            Customer = GetCustomer(customerId);
            return Customer;
        }

        protected Customer AuthenticateCustomer(string customerUsername)
        {
            Customer = GetCustomer(customerUsername);
            return Customer;
        }

        /// <summary>
        /// Each lookup opens and disposes its own Db context; SingleOrDefault also throws if more
        /// than one row matches.
        /// </summary>
        private static Customer GetCustomer(Guid customerId)
        {
            using (var db = new Db())
            {
                var customer = db.Customers.SingleOrDefault(c => c.Id == customerId);
                if (customer == null) throw new Exception("Customer not found: " + customerId);
                return customer;
            }
        }

        private static Customer GetCustomer(string customerUsername)
        {
            using (var db = new Db())
            {
                var customer = db.Customers.SingleOrDefault(c => c.Username == customerUsername);
                if (customer == null) throw new Exception("Customer not found: " + customerUsername);
                return customer;
            }
        }

        /// <summary>
        /// Returns the admin user or throws; customerRole is only checked for admins who are
        /// neither super admins nor hold "[sa]" on this customer.
        /// </summary>
        protected AdminUser AuthenticateAdminUser(string customerUsername, string customerRole = null)
        {
            // Reloads Customer when none is cached or the cached one has another username; a
            // failed lookup throws before the login check.
            if (Customer == null || (Customer != null && Customer.Username != customerUsername)) AuthenticateCustomer(customerUsername);

            if (string.IsNullOrWhiteSpace(RequestContext.Principal.Identity.Name)) throw new Exception("User not logged in");

            using (var db = new Db())
            {
                // The Guid constructor throws FormatException when the principal's name is not a
                // GUID.
                var userId = new Guid(RequestContext.Principal.Identity.Name);
                AdminUser = db.AdminUsers.SingleOrDefault(a => a.Id == userId);
                if (AdminUser == null)
                {
                    throw new Exception("Admin user not found");
                }
                // Super admins skip the per-customer link and role checks entirely.
                if (AdminUser.IsSuperAdmin)
                {
                    return AdminUser;
                }

                if (Customer != null)
                {
                    AdminUserOnCustomer = db.AdminUsersOnCustomers.SingleOrDefault(a => a.AdminUserId == AdminUser.Id && a.CustomerId == Customer.Id);
                    if (AdminUserOnCustomer == null)
                    {
                        throw new Exception("AdminUserOnCustomer not found");
                    }
                
                    // "[sa]" in the link's roles satisfies any requested customerRole.
                    if (AdminUserOnCustomer.Roles.Contains("[sa]"))
                    {
                        return AdminUser;
                    }

                    // A null or blank customerRole lets any linked admin pass.
                    if (!string.IsNullOrWhiteSpace(customerRole))
                    {
                        if (!AdminUserOnCustomer.Roles.Contains(customerRole))
                        {
                            throw new Exception("AdminUserOnCustomer does not have role " + customerRole);
                        }
                    }
                }
            }

            return AdminUser;
        }

        /// <summary>
        /// On success both outs are set and error stays null; otherwise error holds the first
        /// failed check and both outs stay null. An unknown customerId still throws from
        /// GetCustomer.
        /// </summary>
        public static void GetKeyAndInstance(Guid customerId, out Key key, out KeyInstance keyInstance, out string error)
        {
            key = null;
            keyInstance = null;
            error = null;

            using (var db = new Db())
            {
                var customer = GetCustomer(customerId);

                // Inner join keeps only instances whose KeyId matches a key; SingleOrDefault
                // throws if the key has several instances.
                var instanceWithkey = db.KeyInstances
                    .Join(db.Keys, instance => instance.KeyId, _key => _key.Id, (instance, _key) => new { instance, _key })
                    .Where(_ => _._key.Id == customer.SaveResumeKeyId)
                    .Select(_ => new { _.instance, key = _._key })
                    .SingleOrDefault();

                if (instanceWithkey == null)
                {
                    error = "No keyInstance with given id for given customer.";
                    return;
                }
                // Status must equal exactly "active"; the instance is checked first, then the key,
                // then ownership.
                if (instanceWithkey.instance.Status != "active")
                {
                    error = "Key-instance used to lock model is not active: " + instanceWithkey.instance.Status;
                    return;
                }
                if (instanceWithkey.key.Status != "active")
                {
                    error = "Key used to lock model is not active: " + instanceWithkey.key.Status;
                    return;
                }
                if (instanceWithkey.key.CustomerId != customer.Id)
                {
                    error = "Key is not owned by given customer.";
                    return;
                }

                key = instanceWithkey.key;
                keyInstance = instanceWithkey.instance;
            }
        }
    }
}
