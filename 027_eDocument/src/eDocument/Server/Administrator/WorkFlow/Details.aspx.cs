/*
 * Shows one flow process of the session's customer: its name, caption and description as
 * HTML-encoded labels, and its statuses and rules in two grids sorted by name. Each load clears
 * the message, sends unauthorized users away, then reads all data through one no-tracking context.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.WorkFlow
{
    /// <summary>A work flow (flow process) of the customer: its texts, statuses and rules, each rule leading to its edit page.</summary>
    public class Details : Page
    {
        protected Label lblName;
        protected Label lblCaption;
        protected Label lblDescription;
        protected GridView gridStatuses;
        protected GridView gridRules;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                // Response.Redirect with one argument ends the response, so nothing below runs for
                // an unauthorized user.
                Response.Redirect("~/Forbidden.aspx");
            }

            // A missing or malformed FlowProcessID throws here.
            var flowProcessId = new Guid(Request.QueryString["FlowProcessID"]);
            using (var db = new PriroroContext())
            {
                // Single throws when the id belongs to another customer or to no process, so this
                // also stops cross-customer access.
                var flowProcess = db.FlowProcesses.AsNoTracking().Single(p => p.Id == flowProcessId && p.CustomerId == SessionData.ConsumerID);
                lblName.Text = Server.HtmlEncode(flowProcess.Name);
                lblCaption.Text = Server.HtmlEncode(flowProcess.Caption);
                lblDescription.Text = Server.HtmlEncode(flowProcess.Description);

                // ToList runs the query before the context is disposed.
                gridStatuses.DataSource = db.FlowStatuses.AsNoTracking().Where(s => s.FlowProcessId == flowProcessId).OrderBy(s => s.Name).ToList();
                gridStatuses.DataBind();
                gridRules.DataSource = db.FlowRules.AsNoTracking().Where(r => r.FlowProcessId == flowProcessId).OrderBy(r => r.Name).ToList();
                gridRules.DataBind();
            }
        }
    }
}
