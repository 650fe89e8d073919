/*
 * Lists the viewers a customer may use, along with that customer's additional modules. If an admin
 * User is set, the customer is found by matching the request's CustomerId against usernames;
 * otherwise the authenticated Consumer is used. The result holds viewers owned by that customer or
 * by the system consumer, sorted by name.
 */
using System;
using System.Linq;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    class GetViewersHandler : Handler<GetViewersRequest, GetViewersResponse>
    {
        public override GetViewersResponse Process(GetViewersRequest request)
        {
            var consumerID = Guid.Empty;
            using (var db = _dbFactory.CreateDbContext())
            {
                if (User != null)
                {
                    if (string.IsNullOrWhiteSpace(request.CustomerId))
                        return Fail("customer_must_be_specified");
                    // Single throws when no customer, or more than one, has this username.
                    var customer = db.Customers.AsNoTracking().Single(c => c.Username == request.CustomerId);
                    consumerID = customer.Id;
                }
                else
                    consumerID = Consumer.Id;

                // The rows are projected to the response's Viewer type and turned into an array
                // while the context is still open.
                Response.Viewers = db.Viewers
                    .Where(view => view.CustomerId == consumerID || view.CustomerId == DynamicProcessCreator.SystemConsumerId)
                    .OrderBy(view => view.Name)
                    .Select(view => new Viewer { Name = view.Name, Id = view.Id, Url = view.Url })
                    .ToArray();
                // Single throws if the resolved customer id has no row.
                var consumerCustomer = db.Customers.Single(c => c.Id == consumerID);
                Response.AdditionalModules = consumerCustomer.AdditionalModules;
            }

            return Success();
        }
    }
}
