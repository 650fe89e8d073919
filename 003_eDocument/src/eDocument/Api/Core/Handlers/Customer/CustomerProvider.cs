using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;

namespace eDocument.Api.Core.Handlers.Customer
{
    /// <summary>
    /// Turns the customer reference a client sends (the customer's id or its username) into the
    /// form the handlers need. A reference that matches no customer is handed back unchanged.
    /// </summary>
    public class CustomerProvider : IApiService
    {
        private readonly IDbFactory _dbFactory;

        public CustomerProvider(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public string GetUsernameFromId(string customerUsername)
        {
            Guid customerId;
            if (Guid.TryParse(customerUsername, out customerId))
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    var customer = db.Customers.SingleOrDefault(c => c.Id == customerId);
                    if (customer != null) return customer.Username;
                }
            }
            return customerUsername;
        }

        public string GetIdFromUsername(string customerUsername)
        {
            if (!string.IsNullOrEmpty(customerUsername))
            {
                using (var db = _dbFactory.CreateDbContext())
                {
                    var customer = db.Customers.SingleOrDefault(c => c.Username == customerUsername);
                    if (customer != null) return customer.Id.ToString();
                }
            }
            return customerUsername;
        }
    }
}
