/*
 * Shows the session customer's flow processes in a grid sorted by name, after redirecting
 * unauthorized users to Forbidden.aspx; the create button goes to the create page.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.WorkFlow
{
    /// <summary>The customer's work flows (flow processes), each leading to its details.</summary>
    public class List : Page
    {
        protected GridView gridFlowProcesses;
        protected Button btnCreate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var db = new PriroroContext())
            {
                // ToList runs the query inside the using block because the context is disposed
                // before the grid renders; rows are loaded without change tracking.
                gridFlowProcesses.DataSource = db.FlowProcesses.AsNoTracking().Where(p => p.CustomerId == SessionData.ConsumerID).OrderBy(p => p.Name).ToList();
                gridFlowProcesses.DataBind();
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/WorkFlow/Create.aspx");
        }
    }
}
