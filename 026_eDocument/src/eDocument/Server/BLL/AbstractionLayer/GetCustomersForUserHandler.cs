using eDocument.Server.Model.Responses;
using eDocument.Model;
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// This handler declares no members of its own.
    /// </summary>
    internal class GetCustomersForUserHandler : Handler<GetCustomersForUserRequest, GetCustomersForUserResponse> {
    }

    /// <summary>
    /// This is the response carrying the customers returned for a user.
    /// </summary>
    public class GetCustomersForUserResponse : Model.Responses.Response {
        /// <summary>
        /// Each entry describes one customer in the response.
        /// </summary>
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
