/*
 * Lists the session customer's destination systems and lets the user create or delete them.
 * Page_Load admits only authorized users whose customer is flagged IsSystemSourceCustomer, then
 * binds the grid on every request, postbacks included, before the button and row events run.
 * Creating a system saves it and then either follows the Return query value or rebinds. Deleting
 * removes the row found by the grid's data key and rebinds.
 */
using eDocument.Model;
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.DestinationSystem
{
    /// <summary>
    /// Code behind for Manage.aspx page
    /// </summary>
    public partial class Manage : Page
    {
        // Main page load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
                Response.Redirect("~/Forbidden.aspx");

            using (var db = new PriroroContext())
            {
                var customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);

                // Customers without the flag are redirected with a reason. The return keeps
                // UpdateGrid from running for them.
                if (customer.IsSystemSourceCustomer == false)
                {
                    Response.Redirect("~/Forbidden.aspx?reason=mustBeIsSystemSourceCustomer");
                    return;
                }
            }

            UpdateGrid();
        }

        #region Grids
        public void UpdateGrid()
        {
            using (var context = new PriroroContext())
            {
                // The rows are only bound for display, so they are read without change tracking.
                var destinationSystems = context.DestinationSystems
                    .AsNoTracking()
                    .Where(x => x.CustomerId == SessionData.ConsumerID)
                    .OrderBy(x => x.Name)
                    .ToList();

                gridDestionationSystems.DataSource = destinationSystems;
                gridDestionationSystems.DataBind();
            }
        }
        #endregion

        #region ButtonEvents
        protected void btnCreateDestinationSystem_Click(object sender, EventArgs e)
        {
            using (var c = new PriroroContext())
            {
                var ds = new global::eDocument.Model.DestinationSystem
                {
                    CustomerId = SessionData.ConsumerID,
                    Description = txtDestionationSystemDescription.Text,
                    Id = Guid.NewGuid(),
                    Name = txtDestinationSystemName.Text
                };


                c.DestinationSystems.Add(ds);
                c.SaveChanges();

                // Passing false leaves the response open, so the page lifecycle continues after
                // the redirect is set. Without a Return value the grid is rebound to show the new
                // entry.
                if (!string.IsNullOrEmpty(Request.QueryString["Return"]))
                    Response.Redirect(Request.QueryString["Return"], false);
                else
                    UpdateGrid();
            }
        }
        #endregion

        protected void gridDestionationSystems_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            using (var db = new PriroroContext())
            {
                // The row's data key is the system's Guid, and the system is looked up by that id
                // alone.
                var destinationSystemId = (Guid)gridDestionationSystems.DataKeys[e.RowIndex].Value;
                var destinationSytem = db.DestinationSystems.Single(x => x.Id == destinationSystemId);

                db.DestinationSystems.Remove(destinationSytem);
                db.SaveChanges();
            }

            UpdateGrid();
        }
    }
}
