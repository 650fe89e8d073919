/*
 * Shows an administrator the aborted instances for one template and invoking consumer, and lets
 * each row be run again from the grid. The grid is reloaded after every run.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.AbortedInstance
{
    public partial class List : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!SessionData.IsAdministratorLoggedIn)
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            // Rebinds on every request, postbacks included, so the grid reflects the service's
            // current list.
            BindGrid();
        }

        private void BindGrid()
        {
            var service = ServiceLocator.GetService();
            // Both TemplateID and InvokerConsumerID must be in the query string as GUIDs; a
            // missing or malformed value throws here.
            var ds = service.GetAbortedInstanceListItem(new Guid(Request.QueryString["TemplateID"]),
                SessionData.ConsumerID, new Guid(Request.QueryString["InvokerConsumerID"]));

            gridAbortedInstance.DataSource = ds.AbortedInstanceListItem;
            gridAbortedInstance.DataBind();
        }

        protected void gridAbortedInstance_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Run")
            {
                var service = ServiceLocator.GetService();
                // The row's CommandArgument must be GUID text; it is passed as the ID of the
                // instance to execute.
                service.ExecuteAbortedInstance(new Guid(e.CommandArgument.ToString()));

                BindGrid();
            }
        }
    }
}
