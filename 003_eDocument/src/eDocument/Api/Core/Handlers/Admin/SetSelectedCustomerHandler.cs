/*
 * Records which customer an admin user is working on. The user must exist and either hold a link
 * row to that customer or be a super admin. The choice is then saved as LastSelectedCustomerId,
 * which GetAdminUser reports as the default customer, and the response echoes the customer's
 * username, name and parsed roles.
 */
using eDocument.Api.Common;
using eDocument.Core;
using eDocument.Core.Web;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace eDocument.Api.Core.Handlers.Admin {
    internal class SetSelectedCustomerHandler : IApiService {
        private readonly IDbFactory _dbFactory;

        public SetSelectedCustomerHandler(IDbFactory dbFactory) {
            _dbFactory = dbFactory;
        }

        public Task<Result<JObject>> SetSelectedCustomer(global::eDocument.Model.Customer customer, ApiUser apiUser) {
            using (var conn = _dbFactory.CreateDbContext()) {

                if (!Guid.TryParse(apiUser.AdminUserId, out var apiUserGuid)) {
                    return Task.FromResult(new Result<JObject>(HttpStatusCode.Forbidden, $"Not a user: {apiUser.DisplayName}"));
                }

                // Loaded with tracking, unlike the reads in GetAdminUser, so the change below is
                // written by SaveChanges.
                var currentAdminUser = conn.AdminUsers.FirstOrDefault(au => au.Id == apiUserGuid);

                if (currentAdminUser == null) return Task.FromResult(new Result<JObject>(HttpStatusCode.Forbidden, $"Not a user: {apiUser.DisplayName}"));

                var role = conn.AdminUserOnCustomer.FirstOrDefault(u => u.AdminUserId == apiUserGuid && u.CustomerId == customer.Id);
                if (role == null && !currentAdminUser.IsSuperAdmin) {
                    return Task.FromResult(new Result<JObject>(HttpStatusCode.Forbidden, $"No access to customer: {customer.Username}"));
                }

                // The selection is persisted before the response is built, so a later GetAdminUser
                // call already sees it.
                currentAdminUser.LastSelectedCustomerId = customer.Id;
                conn.SaveChanges();

                // A super admin without a link row has no roles, so "roles" is sent as null;
                // otherwise the bracketed role string is parsed the same way as in GetAdminUser.
                JArray roles = null;
                if (role != null) {
                    string roleString = role.Roles.Replace("[", "").Replace(']', ',').TrimEnd(',');
                    string[] rolesString = roleString.Split(',');
                    roles = JArray.FromObject(rolesString);
                }

                return Task.FromResult(new Result<JObject>(new JObject(
                    new JProperty("username", customer.Username),
                    new JProperty("name", customer.Name),
                    new JProperty("roles", roles))));
            }
        }
        public class Result : Result<JObject> {
            public Result(JObject json) : base(json) {
            }
        }
    }
}
