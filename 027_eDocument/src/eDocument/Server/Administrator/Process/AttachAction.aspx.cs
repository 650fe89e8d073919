/*
 * Offers the customer's actions that are not yet on one process, and appends the ticked ones after
 * the process's current last step. Page_Load binds the candidates once. btnAttach_Click then reads
 * the restored grid rows, checks the process and each action against the session's customer, and
 * numbers the new links in grid order. Success and cancel both lead back to the process's details
 * page.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.Process
{
    /// <summary>
    /// Attaches the customer's actions that are not yet on the process to it, after its last action.
    /// </summary>
    public class AttachAction : Page
    {
        protected DataGrid dgActions;
        protected Label lblNoActionsMessage;
        protected Button btnCancel;
        protected Button btnAttach;
        protected Label lblMessage;

        private Guid ProcessID => new Guid(Request.QueryString["ProcessID"]);

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                using (var context = new PriroroContext())
                {
                    var processId = ProcessID;
                    // The value is not used; Single throws when the process is missing or belongs
                    // to another customer.
                    context.Processes.AsNoTracking().Single(p => p.Id == processId && p.CustomerId == SessionData.ConsumerID);
                    // Only the customer's actions that have no link to this process are offered,
                    // ordered by name.
                    var actions = context.Actions.AsNoTracking()
                        .Where(a => a.CustomerId == SessionData.ConsumerID
                                    && !context.ActionOnProcesses.Any(aop => aop.ProcessId == processId && aop.ActionId == a.Id))
                        .OrderBy(a => a.Name).ToList();
                    dgActions.DataSource = actions;
                    dgActions.DataBind();

                    // With no candidate the grid is hidden, the empty message is shown and attach
                    // is disabled.
                    dgActions.Visible = actions.Count != 0;
                    lblNoActionsMessage.Visible = actions.Count == 0;
                    btnAttach.Enabled = actions.Count != 0;
                }
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Process/Details.aspx?ProcessID=" + ProcessID);
        }

        protected void btnAttach_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                var processId = ProcessID;
                context.Processes.Single(p => p.Id == processId && p.CustomerId == SessionData.ConsumerID);
                // This is the highest existing Sequence, or -1 when the process has no actions
                // yet. The cast to int? makes Max return null on no rows instead of throwing. For
                // example, steps 0, 1 and 2 give 2, so the first ticked action gets 3 and the next
                // gets 4; with no steps the first gets 0.
                var sequence = context.ActionOnProcesses.Where(aop => aop.ProcessId == processId).Select(aop => (int?)aop.Sequence).Max() ?? -1;
                foreach (DataGridItem item in dgActions.Items)
                {
                    // Header and footer rows are skipped. The cast expects the checkbox as the
                    // second control of the second cell.
                    if ((item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem) && ((CheckBox)item.Cells[1].Controls[1]).Checked)
                    {
                        var actionId = new Guid(item.Cells[0].Text);
                        // Throws for an action id from the posted grid that is not the customer's,
                        // so it is never linked.
                        context.Actions.Single(a => a.Id == actionId && a.CustomerId == SessionData.ConsumerID);
                        context.ActionOnProcesses.Add(new ActionOnProcess(actionId, processId, ++sequence));
                    }
                }
                // All new links are saved together; on failure the message is shown and no
                // redirect follows.
                try
                {
                    context.SaveChanges();
                }
                catch (Exception exception)
                {
                    lblMessage.Text = "Failed to attach the selected actions. An error occured: " + exception.Message;
                    return;
                }
            }
            Response.Redirect("~/Process/Details.aspx?ProcessID=" + ProcessID);
        }
    }
}
