/*
 * Builds the signed-in admin user's profile as JSON. It first checks that the caller is
 * authenticated and maps to a stored admin user. It then gathers every live (non-test,
 * non-deleted) customer the user holds non-blank roles on, each with its parsed roles and licensed
 * modules. Super admins also get every other live customer, with an empty roles value and no
 * modules. The customer last stored by SetSelectedCustomer is returned as the default, and all
 * queries share one context disposed when the method returns.
 */
using eDocument.Api.Common;
using eDocument.Core;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace eDocument.Api.Core.Handlers.Admin {
    using Customer = eDocument.Model.Customer;

    internal class GetAdminUserHandler : IApiService {
        private readonly IDbFactory _dbFactory;
        private readonly LicenseHandler _licenseHandler;

        public GetAdminUserHandler(IDbFactory dbFactory, LicenseHandler licenseHandler) {
            _dbFactory = dbFactory;
            _licenseHandler = licenseHandler;
        }

        /// <summary>
        /// Returns Forbidden when the caller has no hashed id. Returns BadRequest when the admin id
        /// is not a GUID or matches no admin user. Otherwise the result is completed synchronously
        /// with username, email, customer, availableCustomers and isSuperAdmin.
        /// </summary>
        public Task<Result<JObject>> GetAdminUser(ApiUser apiUser) {
            using (var conn = _dbFactory.CreateDbContext()) {
                string userIdCrypted = apiUser?.IdHashed;
                if (string.IsNullOrWhiteSpace(userIdCrypted))
                    return Task.FromResult(new Result<JObject>(HttpStatusCode.Forbidden, "User not authenticated."));

                if (!Guid.TryParse(apiUser.AdminUserId, out var apiUserGuid)) {
                    return Task.FromResult(new Result<JObject>(HttpStatusCode.BadRequest, $"Not a user: {apiUser.DisplayName}"));
                }

                var currentAdminUser = conn.AdminUsers
                    .AsNoTracking()
                    .SingleOrDefault(au => au.Id == apiUserGuid);

                if (currentAdminUser == null)
                    return Task.FromResult(new Result<JObject>(HttpStatusCode.BadRequest, $"Not a user: {apiUser.DisplayName}"));

                // Only link rows whose Roles string is neither null nor whitespace count as
                // access; the query runs when enumerated below.
                var roles = conn.AdminUserOnCustomer
                    .AsNoTracking()
                    .Where(a => a.AdminUserId == apiUserGuid && !(a.Roles == null || a.Roles.Trim() == string.Empty));

                var availableRoles = new List<AdminUserOnCustomer>();
                if (roles.Any()) {
                    availableRoles = roles.ToList();
                }

                var availableCustomerRoles = new List<JObject>();

                var availableCustomerNames = new List<string>();

                foreach (var availableRole in availableRoles) {
                    Customer customer = conn.Customers
                        .AsNoTracking()
                        .FirstOrDefault(c =>
                        c.Id == availableRole.CustomerId &&
                        c.IsTest == false &&
                        c.IsDeleted == false);

                    // A link whose customer is missing, a test customer or deleted gets no entry,
                    // and its username is not recorded.
                    if (customer == null) {
                        //Not there any more
                        continue;
                    }

                    // Recorded usernames keep the super-admin pass below from listing the same
                    // customer twice.
                    availableCustomerNames.Add(customer.Username);

                        // The license lookup is waited on synchronously. When it yields null the
                        // modules stay an empty array; otherwise the pipe-separated module string
                        // becomes one array element per module.
                        var licenseInfo = _licenseHandler.GetLicenseInfo(customer.Username, false).Result;

                        JArray portalModules = new JArray();

                        if (licenseInfo != null) {
                            string[] rolesResult = licenseInfo.Modules.Split('|');
                            portalModules = JArray.FromObject(rolesResult);
                        }

                        // Role strings are stored bracketed, e.g. "[Edit][View]": dropping '['
                        // gives "Edit]View]", turning ']' into ',' gives "Edit,View,", and
                        // trimming the last comma leaves "Edit,View", split into ["Edit","View"].
                        string adminUserOnCustomerRolesString = availableRole.Roles.Replace("[", "").Replace(']', ',').TrimEnd(',');
                        string[] roles2 = adminUserOnCustomerRolesString.Split(',');
                        var roles3 = JArray.FromObject(roles2);

                        var entry = new JObject(
                            new JProperty("username", customer.Username),
                            new JProperty("name", customer.Name),
                            new JProperty("roles", roles3),
                            new JProperty("modules", portalModules));

                        availableCustomerRoles.Add(entry);
                }

                if (currentAdminUser.IsSuperAdmin) {
                    var customers = conn.Customers.Where(c => c.IsTest == false && c.IsDeleted == false).ToList();
                    foreach (Customer customer in customers) {
                        // Customers already added with real roles keep that entry; the rest are
                        // appended with roles as an empty string.
                        if (availableCustomerNames.Contains(customer.Username))
                            continue; // already in list

                        var roles3 = new JObject(
                            new JProperty("username", customer.Username),
                            new JProperty("name", customer.Name),
                            new JProperty("roles", String.Empty));
                        availableCustomerRoles.Add(roles3);
                    }
                }

                //default customer
                var userCustomer = conn.Customers
                        .SingleOrDefault(c => c.Id == currentAdminUser.LastSelectedCustomerId);

                // Stays empty when no last selected customer is stored or that customer row no
                // longer exists.
                string username = "";
                if (userCustomer != null) {
                    username = userCustomer.Username;
                }

                return Task.FromResult(new Result<JObject>(
                    new JObject(
                        new JProperty("username", apiUser.DisplayName),
                        new JProperty("email", apiUser.EMail),
                        new JProperty("customer", username),
                        new JProperty("availableCustomers", JArray.FromObject(availableCustomerRoles)),
                        new JProperty("isSuperAdmin", currentAdminUser.IsSuperAdmin)
                        )));
            }
            
        }

        public class Result : Result<JObject> {
            public Result(JObject json) : base(json) {
            }
        }
    }
}
