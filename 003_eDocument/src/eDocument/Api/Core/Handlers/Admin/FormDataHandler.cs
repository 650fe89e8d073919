/*
 * Exports a template's submitted form data as CSV strings for one customer and date range. The
 * caller's hashed id locates the admin user. A join of admin-customer links with customers then
 * finds the link for the given username. The Vault role is required before the request is handed
 * to GetCsvInstancesHandler, and the CSV rows come back in a JSON object under "csv".
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Admin
{
    public class FormDataHandler : IApiService
    {
        private readonly GetCsvInstancesHandler _getCsvInstancesHandler;
        private readonly IDbFactory _dbFactory;

        public FormDataHandler(
            GetCsvInstancesHandler getCsvInstancesHandler,
            IDbFactory dbFactory)
        {
            _getCsvInstancesHandler = getCsvInstancesHandler;
            _dbFactory = dbFactory;
        }

        public Task<JsonResult> DownloadFormData(string customerUsername, JObject request, ApiUser apiUser)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // The hashed id is always used here and must parse as a GUID.
                Guid adminUserId = new Guid(apiUser.IdHashed);

                var adminUser = db.AdminUsers.Where(user => user.Id == adminUserId).SingleOrDefault();

                if (adminUser == null)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, "No user with that id"));
                }

                // Joins links to customers so the customer can be matched by username in one
                // query; more than one matching link makes SingleOrDefault throw.
                var userOnCust = db.AdminUserOnCustomer.Join(
                    db.Customers,
                    userOnCust => userOnCust.CustomerId,
                    customer => customer.Id,
                    (userOnCust, customer) => new
                    {
                        userOnCust, customer
                    }
                ).Where(h => h.userOnCust.AdminUserId == adminUser.Id && h.customer.Username == customerUsername)
                .Select(h => h.userOnCust).SingleOrDefault();


                if (userOnCust == null)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, "Given user not on customer."));
                }

                // Only Vault is accepted here; ALL or Super on their own are refused.
                if (userOnCust.Roles == null || !userOnCust.Roles.Contains(UserRoles.Vault))
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, "Given user does not have vault access on given customer."));
                }

                // A missing vaultToken key yields null, and ToString then throws.
                var vaultToken = request["vaultToken"].ToString();

                var templateId = new Guid(request["templateId"].Value<string>());
                // Dates are parsed with Convert.ToDateTime, so the current culture decides how day
                // and month are read.
                var startDate = Convert.ToDateTime(request["startDate"].Value<string>());
                var endDate = Convert.ToDateTime(request["endDate"].Value<string>());

                // The customer id is sent twice, as a string and as SubscriberConsumerID.
                var response = _getCsvInstancesHandler.Process(new GetCsvInstancesRequest
                {
                    CustomerId = userOnCust.CustomerId.ToString(),
                    SubscriberConsumerID = userOnCust.CustomerId,
                    TemplateID = templateId,
                    FromDate = startDate,
                    ToDate = endDate,
                    VaultToken = vaultToken
                });

                if (!response.IsSuccess)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.InternalServerError, response.Message));
                }

                // With no rows, the response is an empty object rather than an empty csv array.
                if(response.CsvInstances != null && response.CsvInstances.Any()) 
                {
                    var root = new JObject();

                    var array = new JArray();
                    root["csv"] = array;

                    foreach(var csv in response.CsvInstances)
                        array.Add(csv);

                    return Task.FromResult(new JsonResult(root));
                }

                return Task.FromResult(new JsonResult(new JObject()));
            }
        }
    }
}
