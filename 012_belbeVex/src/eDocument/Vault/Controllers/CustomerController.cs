/*
 * Admin endpoints for customer records. CreateCustomer registers a customer together with its own
 * encryption key: it adds a customer row, links the calling admin to it with the "[sa]" role, and
 * adds an active key and key instance, then has Crypto generate the key material. UpdateProfile
 * renames the customer named in the route and is open only to admins holding "[sa]" on it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Data.Entity;
using eDocument.Vault.Models;
using Newtonsoft.Json;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using System.Data;
using System.Data.Entity.Core.Objects;
using Microsoft.AspNetCore.Cryptography.KeyDerivation;

namespace eDocument.Vault.Controllers
{
    public class CustomerController : BaseController
    {
        [HttpPost]
        [Route("{customerUsername}/customers/create")]
        [TokenAuthenticationFilter]
        public HttpResponseMessage CreateCustomer(string customerUsername, [FromBody] JObject request)
        {
            // Unlike UpdateProfile, no role is passed to the admin check here.
            AuthenticateAdminUser(customerUsername, null);
            using (var db = new Db())
            {
                // The request's "customer.id" becomes the new customer's Username, and
                // "customer.name" its display name.
                var newCustomerUsername = request["customer"].Value<string>("id");
                var newCustomerName = request["customer"].Value<string>("name");
                var existingCustomer = db.Customers.SingleOrDefault(c => c.Username == newCustomerUsername);
                if (existingCustomer != null)
                {
                    // An existing username gives 400 and nothing is added.
                    return Request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.Error($"Customer with given identifier already exists: {newCustomerUsername}"));
                }
                var now = DateTime.Now;
                // The ids are made up front so the customer, key and key instance rows can point
                // at each other before any of them is saved.
                var keyId = Guid.NewGuid();
                var keyInstanceId = Guid.NewGuid();
                var customer = db.Customers.Add(new Customer()
                {
                    Id = Guid.NewGuid(), CreatedOn = now, Username = newCustomerUsername, Name = newCustomerName, SaveResumeKeyId = keyId
                });
                // The creating admin gets "[sa]" on the new customer, which UpdateProfile needs
                // later.
                db.AdminUsersOnCustomers.Add(new AdminUserOnCustomer() { CustomerId = customer.Id, AdminUserId = AdminUser.Id, Roles="[sa]" });
                var key = db.Keys.Add(new Key() { Id = keyId, CustomerId = customer.Id, CreatedOn = now, Status = "active", ActiveKeyInstanceId = keyInstanceId });
                var keyInstance = db.KeyInstances.Add(new KeyInstance() { Id = keyInstanceId, KeyId = key.Id, CreatedOn = now, Size = 3072, Status = "active" });
                // The rows are saved before the key material is created, inside a transaction that
                // is committed only after CreateKey succeeds.
                using (var tx = db.Database.BeginTransaction())
                {
                    db.SaveChanges();
                    Crypto.CreateKey(key, keyInstance);
                    tx.Commit();
                }
                // The response body is the generated customer Id, not the username.
                return Request.CreateResponse(HttpStatusCode.OK, customer.Id);
            }
        }
        [HttpPost]
        [Route("{customerUsername}/customers/updateProfile")]
        [TokenAuthenticationFilter]
        public HttpResponseMessage UpdateProfile(string customerUsername, [FromBody] JObject request)
        {
            // Only admins holding "[sa]" on the route customer may change its profile.
            AuthenticateAdminUser(customerUsername, "[sa]");
            using (var db = new Db())
            {
                var currentUsername = request.Value<string>("currentUsername");
                var newUsername = request.Value<string>("newUsername");
                var name = request.Value<string>("name");
                // The body's currentUsername must match the route username, ignoring case, so one
                // customer cannot be renamed through another's route.
                if (!String.Equals(currentUsername, customerUsername, StringComparison.OrdinalIgnoreCase))
                    throw new Exception("No customer with give username.");
                var existingCustomer = db.Customers.Where(cust => cust.Username == currentUsername).SingleOrDefault();   
                if (existingCustomer == null)
                    throw new Exception("No customer with give username.");
                existingCustomer.Name = name;
                // Username and name are both overwritten, and exceptions here are not caught by
                // this action.
                existingCustomer.Username = newUsername;
                db.SaveChanges();
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }
    }
}
