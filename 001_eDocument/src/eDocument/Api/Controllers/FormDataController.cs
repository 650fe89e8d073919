/*
 * Exposes a POST endpoint that returns CSV form-data instances for one customer to an
 * authenticated admin user. The caller's identity name is read as the admin user's id. The
 * database then confirms that this user exists, is linked to the customer with the given username,
 * and holds the vault role on that customer. The body's vault token, template id and date range go
 * to a GetCsvInstancesHandler from the service locator, and the instances it returns are wrapped
 * in a JSON object.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Controllers
{
    public class FormDataController : BaseController
    {
        [AcceptVerbs("POST")]
        [Route("{customerUsername}/downloadFormData")]
        [TokenAuthenticationFilter(true, true)]
        public async Task<HttpResponseMessage> DownloadFormData(string customerUsername, [FromBody]JObject request)
        {
            using (var db = new PriroroContext())
            {
                // The principal name must be a GUID string, or the Guid constructor throws.
                var adminUserId = new Guid(RequestContext.Principal.Identity.Name);
                var adminUser = db.AdminUsers.SingleOrDefault(user => user.Id == adminUserId);
                if (adminUser == null)
                {
                    return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "No user with that id");
                }
            
                // Joins the user-customer links to customers so the link can be matched by
                // customer username; SingleOrDefault throws if more than one link matches.
                var adminUserOnCustomer = db.AdminUserOnCustomer.Join(db.Customers, userOnCust => userOnCust.CustomerId, customer => customer.Id, (userOnCust, customer) => new {userOnCust, customer}).Where
                    (x => x.userOnCust.AdminUserId == adminUser.Id && x.customer.Username == customerUsername)
                    .Select(x => x.userOnCust)
                    .SingleOrDefault();
                if (adminUserOnCustomer == null)
                {
                    return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Given user not on customer.");
                }
                
                if (!adminUserOnCustomer.Roles.Contains(UserRoles.Vault))
                {
                    return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Given user does not have vault access on given customer.");
                }

                var vaultToken = request["vaultToken"].ToString();
                var templateId = new Guid(request["templateId"].Value<string>());
                // Convert.ToDateTime parses these strings with the server's current culture.
                var startDate = Convert.ToDateTime(request["startDate"].Value<string>());
                var endDate = Convert.ToDateTime(request["endDate"].Value<string>());
                
                var getCsvInstances = Global.State.ServiceLocator.Resolve<GetCsvInstancesHandler>();

                // The customer id is passed twice, once as a string and once as its typed value.
                var csvInstanceResponse = getCsvInstances.Process(new GetCsvInstancesRequest
                {
                    CustomerId = adminUserOnCustomer.CustomerId.ToString(),
                    SubscriberConsumerID = adminUserOnCustomer.CustomerId,
                    TemplateID = templateId,
                    FromDate = startDate,
                    ToDate = endDate,
                    VaultToken = vaultToken
                });

                if (!csvInstanceResponse.IsSuccess)
                {
                    return Request.CreateErrorResponse(HttpStatusCode.InternalServerError, csvInstanceResponse.Message);
                }

                // With three instances the body is {"csv":[a,b,c]}; a null or empty result falls
                // through to an empty object.
                if (csvInstanceResponse.CsvInstances != null && csvInstanceResponse.CsvInstances.Any())
                {
                    var json = new JObject();
                    var csvArray = new JArray();
                    json["csv"] = csvArray;
                    foreach (var csvInstance in csvInstanceResponse.CsvInstances)
                    {
                        csvArray.Add(csvInstance);
                    }
                
                    return Request.CreateResponse(HttpStatusCode.OK, json);
                }
                
                // CreateResponse without a status code yields 200 OK, so having no data still
                // counts as success.
                return Request.CreateResponse(new JObject());
            }
        }
    }
}
