/*
 * Lists customers still awaiting super-admin verification and lets the user verify one. Verifying
 * sets the two flags on that customer, saves, and rebinds the grid so the row drops out of the
 * filtered list.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.SuperUser
{
    public partial class NewCustomers : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized()) return;
            // The grid is bound only on the first request, so postbacks keep the rows from view
            // state and the verify command can still be raised from its row.
            if (Page.IsPostBack) return;
            BindGrid();
        }

        private void BindGrid()
        {
            using (var db = new PriroroContext())
            {
                var list = from customer in db.Customers
                    where customer.NeedsSuperAdminVerification && !customer.IsVerifiedBySuperAdmin
                    select new
                    {
                        CustomerName = customer.Name,
                        CustomerId = customer.Id,
                        CreatedOn = customer.CreatedOn,
                        CreatedByUserMail = customer.CreatedByAdminUserId != null
                            ? db.AdminUsers.FirstOrDefault(u => u.Id == customer.CreatedByAdminUserId).Email
                            : string.Empty
                    };

                // ToArray runs the query while the context is still open, because binding the lazy
                // query after the context is disposed would fail.
                grid.DataSource = list.ToArray();
                grid.DataBind();
            }
        }

        protected void btnVerify_OnCommand(object sender, CommandEventArgs e)
        {
            // CommandArgument carries the customer Id as Guid text, and new Guid throws if that
            // text is malformed.
            var customerId = new Guid(e.CommandArgument.ToString());

            using (var db = new PriroroContext())
            {
                var customer = db.Customers.Single(c => c.Id == customerId);
                customer.IsVerifiedBySuperAdmin = true;
                customer.NeedsSuperAdminVerification = false;
                db.SaveChanges();

                BindGrid();
            }
        }
    }
}
