/*
 * Lists the customers a request acts for and returns them as an array of plain records. When User
 * is set, the handler joins the admin-user link table to the customers linked to that user; when
 * it is not, it falls back to Consumer. Each result is then mapped into the nested response
 * Customer type.
 */
using System.Linq;
using eDocument.Server.Model.Responses;
using eDocument.Model;
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// The customers the signed-in user works for: an admin user's customers, or the authenticated
    /// customer itself.
    /// </summary>
    internal class GetCustomersForUserHandler : Handler<GetCustomersForUserRequest, GetCustomersForUserResponse> {
        public override GetCustomersForUserResponse Process(GetCustomersForUserRequest request) {
            Response.IsUser = User != null;
            using (var db = DbFactory.CreateDbContext()) {
                // With no user, the list holds just Consumer, so Customers has exactly one entry.
                // A user linked to no customer gets an empty array, and IsUser is still true.
                var customers = User != null
                    ? (from link in db.AdminUserOnCustomer
                       join c in db.Customers on link.CustomerId equals c.Id
                       where link.AdminUserId == User.Id
                       select c).ToList()
                    : new System.Collections.Generic.List<Customer> { Consumer };
                Response.Customers = customers.Select(c => new GetCustomersForUserResponse.Customer {
                    Username = c.Username, DisplayName = c.Name, Id = c.Id, AdditionalModules = c.AdditionalModules
                }).ToArray();
            }
            return Success();
        }
    }

    public class GetCustomersForUserResponse : Model.Responses.Response {
        public class Customer {
            public string Username { get; set; }
            public string DisplayName { get; set; }
            public System.Guid Id { get; set; }
            public string AdditionalModules { get; set; }
        }
        public bool IsUser { get; set; }
        public Customer[] Customers { get; set; }
    }
}
