/*
 * Web API endpoints that manage which admin users may administer which customers, all behind a
 * token filter requiring admin rights. Admin users are identified by the authenticated principal's
 * name, and AdminUserOnCustomer link rows, each with a Roles string, join users to customers. The
 * endpoints list a customer's admin users, list the customers linked to the calling user, redeem
 * an invitation token into such a link, and create a new customer together with its first linked
 * admin user. Each endpoint opens its own database context, and the writing endpoints call
 * SaveChanges once, so the rows one call adds and removes are saved together.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using eDocument.Api.Filters;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Controllers
{
    [CacheControl(false)]
    public class AdminUserController : BaseController
    {
        /// <summary>
        /// Created per controller instance; used only to fetch the consumer context when a customer
        /// is created.
        /// </summary>
        private readonly Server.CoreService _service;

        public AdminUserController()
        {
            _service = new Server.CoreService();
        }

        [AcceptVerbs("GET"), Route("{customerUsername}/adminUsers")]
        [TokenAuthenticationFilter(priroroAdmin: true)]
        public HttpResponseMessage GetAdminUsersForCustomer(string customerUsername)
        {
            using (var ctx = new PriroroContext())
            {
                // Authorization runs before any query and a failure returns 400 with the base
                // controller's Error; the query below filters on the base controller's Customer,
                // not directly on the route value.
                if (!Authorize(customerUsername, "adminUser-invite"))
                    return Request.CreateResponse(HttpStatusCode.BadRequest, Error);

                // Inner join, so only link rows whose user exists are returned, sorted by email
                // and carrying each link's Roles string.
                var adminUserList = ctx.AdminUserOnCustomer.Join(ctx.AdminUsers, userOnCustomer => userOnCustomer.AdminUserId, user => user.Id,
                    (userOnCustomer, user) => new {userOnCustomer, user})
                    .Where(x => x.userOnCustomer.CustomerId == Customer.Id)
                    .OrderBy(x => x.user.Email)
                    .Select(x => new
                    {
                        x.user.Email,
                        x.userOnCustomer.Roles,
                        x.user.Id,
                        x.user.Username,
                        x.user.DisplayName
                    })
                    .ToArray();
                return Request.CreateResponse(HttpStatusCode.OK, adminUserList);

            }
            
        }
        [AcceptVerbs("GET"), Route("adminUsers/customers")]
        [TokenAuthenticationFilter(priroroAdmin: true)]
        public HttpResponseMessage GetCustomersForAdminUser()
        {
            using (var ctx = new PriroroContext())
            {
                // The principal name is the lookup key; a caller without an AdminUser row gets 400
                // rather than an empty list.
                var username = RequestContext.Principal.Identity.Name;

                var adminUser = ctx.AdminUsers.Where(user => user.Username == username).SingleOrDefault();
                if(adminUser == null)
                    return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "No user with that id");

                // Returns Id, Name and Username of every customer linked to the caller, or an
                // empty array when there are none.
                var adminUserOnCustomers = ctx.AdminUserOnCustomer.Join(ctx.Customers, userOnCust => userOnCust.CustomerId, customer => customer.Id,
                        (userOnCust, customer) => new { userOnCust, customer})
                        .Where(x => x.userOnCust.AdminUserId == adminUser.Id)
                        .Select(x => new { Id = x.customer.Id, Name = x.customer.Name, Username = x.customer.Username})
                        .ToArray();

                return Request.CreateResponse(HttpStatusCode.OK, adminUserOnCustomers);
            }
        }

        [AcceptVerbs("POST"), Route("adminUsers/accept")]
        [TokenAuthenticationFilter(priroroAdmin: true)]
        public HttpResponseMessage AcceptInvitation([FromBody] JObject request)
        {
            using (var ctx = new PriroroContext())
            {
                var token = request.Value<string>("token");
                var invitation = ctx.AdminUserInvitations.Where(invite => invite.Token == token).SingleOrDefault();
                // A token that matches no invitation, including one already redeemed, yields 400.
                if(invitation == null)
                    return Request.CreateErrorResponse(HttpStatusCode.BadRequest, "No invitation with that token.");

                var adminUser = ctx.AdminUsers.Where(user => user.Username == RequestContext.Principal.Identity.Name).SingleOrDefault();
                if (adminUser == null)
                {
                    // A first-time user gets the invitation email as both Email and DisplayName.
                    adminUser = new AdminUser
                    {
                        Id = Guid.NewGuid(),
                        Username = RequestContext.Principal.Identity.Name,
                        Email = invitation.Email,
                        DisplayName = invitation.Email
                    };
                    ctx.AdminUsers.Add(adminUser);
                }

                // The link is added only if absent, so redeeming an invitation for an already
                // linked customer adds no duplicate; new links get empty Roles.
                var userOnCustomer = ctx.AdminUserOnCustomer.Where(userOnCust => userOnCust.AdminUserId == adminUser.Id && userOnCust.CustomerId == invitation.CustomerId).SingleOrDefault();
                if (userOnCustomer == null)
                {
                    userOnCustomer = new AdminUserOnCustomer
                    {
                        CustomerId = invitation.CustomerId,
                        AdminUserId = adminUser.Id,
                        Roles = String.Empty
                    };
                    ctx.AdminUserOnCustomer.Add(userOnCustomer);
                }
                // Deleting the invitation in the same SaveChanges as the new user and link makes
                // the token single-use: a second accept finds nothing and returns 400.
                ctx.AdminUserInvitations.Remove(invitation);
                ctx.SaveChanges();

                // Single requires the invitation's customer to exist; otherwise it throws after
                // the changes are already saved.
                var customer = ctx.Customers.Where(c => c.Id == invitation.CustomerId).Single();

                var response = new JObject(
                    new JProperty("customerUsername", customer.Username),
                    new JProperty("adminUserId", adminUser.Id)
                    );
                return Request.CreateResponse(HttpStatusCode.OK, response);
            }
        }

        [AcceptVerbs("POST"), Route("adminUsers")]
        [TokenAuthenticationFilter(priroroAdmin: true)]
        public HttpResponseMessage CreateInitialUserAndCustomer([FromBody] JObject json)
        {
            using (var ctx = new PriroroContext())
            { 
                // The body must hold a "customer" object whose "id" becomes the new customer's
                // Username and whose "name" becomes its Name.
                var customerId = json["customer"].Value<string>("id");
                var customerName = json["customer"].Value<string>("name");

                // Usernames must be unique; an existing one returns 400 before the external
                // service is called.
                var customerExists = ctx.Customers.FirstOrDefault(c => c.Username == customerId);
                if (customerExists != null)
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, JsonStatusResponse.Error("Customer with given identifier already exists: " + customerId));
                }

                var consumerContextRequest = CreateRequest<GetConsumerContextRequest>(customerId);
                // The service must accept the customer id; failure returns 403 with the service
                // status, and success supplies the ConsumerID recorded as CreatedByCustomerId.
                var consumerContextResponse = _service.GetConsumerContext(consumerContextRequest);
                if(!consumerContextResponse.IsSuccess)
                    return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.FromResponse(consumerContextResponse));

                // Unused text columns are set to empty strings and numeric codes to 0; the
                // password is a fresh random GUID string, and one additional module is enabled
                // from the start.
                var newCustomer = ctx.Customers.Add(new Customer
                {
                    Name = customerName,
                    Username = customerId,
                    Id = Guid.NewGuid(),
                    CreatedByCustomerId = consumerContextResponse.ConsumerContext.Consumer.ConsumerID,
                    Url = String.Empty,
                    Password = Guid.NewGuid().ToString(),
                    CreatedOn = DateTime.Now,
                    PropertyBag = string.Empty,
                    ImageUrl = string.Empty,
                    Zip =  String.Empty,
                    Address1 = String.Empty,
                    Address2 = String.Empty,
                    EmailAddress = String.Empty,
                    Telephone = String.Empty,
                    HttpPostUrl = String.Empty,
                    City = String.Empty,
                    AvailableCultures = String.Empty,
                    Comment = String.Empty,
                    Frontpage = String.Empty,
                    InstallationTypeCode = 0,
                    IsTest = false,
                    OperationModel = 0,
                    Telefax = String.Empty,
                    AdditionalModules = "priroro-vault"
                });

                // An existing admin user is reused; only a new one reads displayName and email
                // from the body's "user" object.
                var adminUser = ctx.AdminUsers.SingleOrDefault(a => a.Username == (RequestContext.Principal.Identity.Name));
                if(adminUser == null)
                {
                    adminUser = ctx.AdminUsers.Add(new AdminUser
                    {
                        Id = Guid.NewGuid(),
                        Username = RequestContext.Principal.Identity.Name,
                        DisplayName = json["user"].Value<string>("displayName"),
                        Email = json["user"].Value<string>("email"),
                    });
                }

                // This link gets the role "[customer-creator]", unlike the empty Roles of
                // invitation links; SaveChanges then writes customer, user and link together.
                ctx.AdminUserOnCustomer.Add(new AdminUserOnCustomer {CustomerId = newCustomer.Id, AdminUserId = adminUser.Id, Roles = "[customer-creator]"});
                ctx.SaveChanges();

                // The response carries the admin user's id, not the id of the newly created
                // customer.
                var response = new JObject(new JProperty("id", adminUser.Id));

                return Request.CreateResponse(HttpStatusCode.OK, response);
            }
        }
    }
}
