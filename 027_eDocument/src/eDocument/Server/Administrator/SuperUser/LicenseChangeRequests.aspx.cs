/*
 * Lists license change requests, newest first, with the customer's name, the requesting admin's
 * email and whether the customer runs in the cloud or on-premise, binding them to the grid on
 * every load once authorization passes.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.SuperUser
{
    public partial class LicenseChangeRequests : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                // When authorization fails, the grid is left unbound and no query runs.
                return;
            }

            BindGrid();
        }

        private void BindGrid()
        {


            using (var db = new PriroroContext())
            {


                // The email comes from the linked admin user when AdminUserId is set, and from the
                // stored on-premise email otherwise; requests whose customer is missing drop out
                // of the inner join.
                var query = from request in db.LicenseChangeRequests.AsNoTracking()
                            join customer in db.Customers.AsNoTracking() on request.CustomerId equals customer.Id
                            orderby request.CreatedOn descending
                            select new { CustomerId = customer.Id, CustomerName = customer.Name, request.CreatedOn, RequestId = request.Id, AdminUserEmail = request.AdminUserId != null ? db.AdminUsers.FirstOrDefault(u => u.Id == request.AdminUserId).Email : request.AdminUserOnPremiseEmail, InstallationType = customer.OperationModel == (int)InstallationOptions.Cloud ? "Cloud" : "On-premise" };

                grid.DataSource = query.ToArray();
                grid.DataBind();
            }
        }

        protected void btnRemove_OnCommand(object sender, CommandEventArgs e)
        {
        }
    }
}
