/*
 * Offers the customer's processes that are not yet on one of its subscriptions, and appends the
 * ticked ones after the subscription's current last process. Page_Load binds the candidates once.
 * btnAttach_Click reads the grid rows restored on postback, checks the subscription and each
 * process against the session's customer, and numbers the new links in grid order. Back picks the
 * return page, so cancel and success lead to the same place.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.Subscription
{
    /// <summary>
    /// Attaches the customer's processes that are not yet on the subscription to it, after its last
    /// process; back to the template (TemplateID) or the subscriber's details, as Action/Create2 goes.
    /// </summary>
    public class AttachProcess : Page
    {
        protected DataGrid dgProcesses;
        protected Label lblNoProcessesMessage;
        protected Button btnCancel;
        protected Button btnAttach;
        protected Label lblMessage;

        /// <summary>
        /// Parsed from the query string on every use, so a missing or malformed value throws.
        /// </summary>
        private Guid SubscriptionID => new Guid(Request.QueryString["SubscriptionID"]);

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
                    var subscriptionId = SubscriptionID;
                    // Throws unless the subscription exists and was subscribed by this customer;
                    // the returned row is not used.
                    context.Subscriptions.AsNoTracking().Single(s => s.Id == subscriptionId && s.SubscribedByCustomerId == SessionData.ConsumerID);
                    // The candidates are the customer's processes with no link to this
                    // subscription, ordered by name.
                    var processes = context.Processes.AsNoTracking()
                        .Where(p => p.CustomerId == SessionData.ConsumerID
                                    && !context.ProcessesOnSubscriptions.Any(pos => pos.SubscriptionId == subscriptionId && pos.ProcessId == p.Id))
                        .OrderBy(p => p.Name).ToList();
                    dgProcesses.DataSource = processes;
                    dgProcesses.DataBind();

                    // With no candidates the grid is hidden, the empty message is shown and attach
                    // is disabled.
                    dgProcesses.Visible = processes.Count != 0;
                    lblNoProcessesMessage.Visible = processes.Count == 0;
                    btnAttach.Enabled = processes.Count != 0;
                }
            }
        }

        private void Back()
        {
            // A non-blank TemplateID wins and leads back to that template's details. Otherwise the
            // page returns to this subscription's subscriber details.
            if (!string.IsNullOrWhiteSpace(Request.QueryString["TemplateID"]))
                Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + Request.QueryString["TemplateID"]);
            else
                Response.Redirect("~/Subscription/SubscriberDetails.aspx?SubscriptionID=" + SubscriptionID);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Back();
        }

        protected void btnAttach_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                var subscriptionId = SubscriptionID;
                context.Subscriptions.Single(s => s.Id == subscriptionId && s.SubscribedByCustomerId == SessionData.ConsumerID);
                // This is the highest Sequence on the subscription, or -1 when there is none; the
                // int? cast makes Max yield null on no rows. Existing 0 and 1 give 1, so the
                // ticked processes get 2, 3 and so on.
                var sequence = context.ProcessesOnSubscriptions.Where(pos => pos.SubscriptionId == subscriptionId).Select(pos => (int?)pos.Sequence).Max() ?? -1;
                foreach (DataGridItem item in dgProcesses.Items)
                {
                    // Only item and alternating rows hold data. The checkbox is taken as the
                    // second control of the second cell.
                    if ((item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem) && ((CheckBox)item.Cells[1].Controls[1]).Checked)
                    {
                        var processId = new Guid(item.Cells[0].Text);
                        // Throws for a posted process id that is not the customer's.
                        context.Processes.Single(p => p.Id == processId && p.CustomerId == SessionData.ConsumerID);
                        // The pre-increment gives each ticked process the next free number.
                        context.ProcessesOnSubscriptions.Add(new ProcessOnSubscription(processId, subscriptionId) { Sequence = ++sequence });
                    }
                }
                // One save covers all links; on failure the message is shown and the page stays.
                try
                {
                    context.SaveChanges();
                }
                catch (Exception exception)
                {
                    lblMessage.Text = "Failed to attach the selected processes. An error occured: " + exception.Message;
                    return;
                }
            }
            Back();
        }
    }
}
