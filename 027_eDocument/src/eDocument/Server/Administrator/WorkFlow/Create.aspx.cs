/*
 * Creates a new flow process for the session's customer from the form fields and opens its details
 * page. Page_Load clears the message and redirects unauthorized users to Forbidden.aspx before the
 * click handler can run. The click saves the FlowProcess under a fresh Guid and redirects with
 * that id.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.WorkFlow
{
    /// <summary>A new work flow (flow process) of the customer.</summary>
    public class Create : Page
    {
        protected TextBox txtName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtCaption;
        protected TextBox txtDescription;
        protected Button btnCreate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            // Name and caption are trimmed, while the description is kept as typed.
            var flowProcess = new FlowProcess
            {
                Id = Guid.NewGuid(),
                Name = txtName.Text.Trim(),
                Caption = txtCaption.Text.Trim(),
                Description = txtDescription.Text,
                CustomerId = SessionData.ConsumerID
            };
            using (var db = new PriroroContext())
            {
                db.FlowProcesses.Add(flowProcess);
                db.SaveChanges();
            }
            Response.Redirect("~/WorkFlow/Details.aspx?FlowProcessID=" + flowProcess.Id);
        }
    }
}
