/*
 * Checks whether the caller of a Web API request may act on a customer account. Authorize first
 * loads the Customer by username through AuthorizeCustomer. It then treats the principal's
 * identity name as an admin user Guid and loads AdminUser. Super admins pass at that point; other
 * users need an AdminUserOnCustomer row linking them to the customer. Each failed check stores a
 * JSON error in Error and returns false, and callers read Customer, AdminUser and Error
 * afterwards.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Controllers;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace eDocument.Api.Controllers
{
    public class BaseController : ApiController
    {
        protected Customer Customer { get; set; }
        protected AdminUser AdminUser { get; set; }
        /// <summary>
        /// Holds the error from the most recent failed check and is never cleared when a later
        /// check succeeds.
        /// </summary>
        protected JObject Error { get; set; }

        protected ApiUser GetApiUserFromRequestContextPrincipal()
        {
            return GetApiUserFromRequestContextPrincipal(RequestContext);
        }

        public static ApiUser GetApiUserFromRequestContextPrincipal(HttpRequestContext requestContext)
        {
            // Returns null both when there is no principal and when the principal is not an
            // ApiUserPrincipal.
            if (requestContext.Principal == null) return null;

            // Find Principal
            var principal = (requestContext.Principal as ApiUser.ApiUserPrincipal);
            if (principal == null) return null;

            return principal.ApiUser;
        }

        public static T CreateRequest<T>(string customerUsername) where T : Request, new()
        {
            var request = new T();
            
            // Credentials always starts empty, so Username is filled only when the given name is
            // not blank.
            request.Credentials = new Credentials
            {
                
            };

            if (!string.IsNullOrWhiteSpace(customerUsername))
            {
                request.Credentials.Username = customerUsername;
            }

            request.RequestID = Guid.NewGuid().ToString();

            request.UiCultureString = CultureInfo.CurrentUICulture.ToString();

            return request;
        }

        protected bool Authorize(string customerUsername, string requiredRole = null)
        {
            using (var model = new PriroroContext())
            {

                // This must run first because the access-link query below reads Customer.Id.
                if (!AuthorizeCustomer(customerUsername)) return false;

                if (string.IsNullOrWhiteSpace(RequestContext.Principal.Identity.Name))
                {
                    Error = JsonStatusResponse.Error("User not authenticated.");
                    return false;
                }

                // The identity name must be Guid text, otherwise the Guid constructor throws a
                // FormatException.
                var userId = new Guid(RequestContext.Principal.Identity.Name);

                AdminUser = model.AdminUsers.Where(a => a.Id == userId).Select(a => a).FirstOrDefault();

                if (AdminUser == null)
                {
                    Error = JsonStatusResponse.Error("Not a user: " + userId);
                    return false;
                }

                if (AdminUser.IsSuperAdmin) return true;

                // SuperUsers are allowed on every customer

                var customerGuid = Customer.Id;
                var adminUserGuid = AdminUser.Id;
                // SingleOrDefault throws if more than one link row exists for the same user and
                // customer pair.
                var adminUserOnCustomer = model.AdminUserOnCustomer.SingleOrDefault(a => a.AdminUserId == adminUserGuid && a.CustomerId == customerGuid);
                if (adminUserOnCustomer == null)
                {
                    Error = JsonStatusResponse.Error($"User {userId} no access on customer {customerUsername}.");
                    return false;
                }
            }

            return true;
        }

        protected bool AuthorizeCustomer(string customerUsername)
        {
            using (var model = new PriroroContext())
            {
                // Customer is set to null when no username matches, and SingleOrDefault throws if
                // two customers share the username.
                Customer = model.Customers.Where(c => c.Username == customerUsername).Select(c => c).SingleOrDefault();
                if (Customer == null)
                {
                    Error = JsonStatusResponse.Error("No customer with id " + customerUsername);
                    return false;
                }
            }

            return true;
        }
    }
}
