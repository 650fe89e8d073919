/*
 * Shows the signed-in customer's finished (non-pending) aborted processes as one grid row per
 * process, with the process name and how many aborted runs it has. Page_Load authorizes the
 * request and then binds the grid on every request, postbacks included. BindGridAborted builds the
 * grouped query and switches between the grid and the "none" label. As each data row is bound, its
 * link is disabled when the process belongs to another customer, so only the owner's rows stay
 * clickable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.AbortedProcess
{
    /// <summary>
    ///     Lists all the aborted processes.
    /// </summary>
    public class List : Page
    {
        /// <summary>
        /// Shown only when the grouped query returns at least one row; lblNoAbortedProcessMessage
        /// is always given the opposite visibility.
        /// </summary>
        protected GridView dgAbortedProcess;
        protected Label lblNoAbortedProcessMessage;
        protected Label lblMessage;
        protected Button btnRefresh;

        /// <summary>
        /// The Page_Load event handler. The method does the following:
        /// * Authorizes the requesting user.
        /// * Binds the Aborted Process grid..
        /// </summary>
        /// <param name="sender">The object that triggered the Load event.</param>
        /// <param name="e">The EventArgs object that contains the event information.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            // An unauthorized request returns here, so the grid is never bound for it; the message
            // label has already been cleared.
            if (!Authorizor.IsAuthorized(false, false)) return;

            BindGridAborted();
        }

        /// <summary>
        /// Uses the 'dgAbortedProcess' datagrid to display the aborted processes.
        /// </summary>
        private void BindGridAborted()
        {
            using (var db = new PriroroContext())
            {
                // The session customer is copied into a local before the query, so every group is
                // filtered against that one customer.
                var customerId = SessionData.ConsumerID;
                // Get all the aborted process that belong to this organization
                var abortedProcessesGroup = (from aborted in db.AbortedProcesses.AsNoTracking()
                    where aborted.InvokerCustomerId == customerId && aborted.IsPending == false
                    group aborted by aborted.ProcessId
                    into group1
                    select
                        new AbortedProcessGroup
                        {
                            // Example: two non-pending aborts of process A and one of process B
                            // give two rows, A with Count 2 and B with Count 1; ProcessName comes
                            // from a per-group subquery on Processes.
                            ProcessId = group1.Key,
                            ProcessName = (from p in db.Processes where p.Id == group1.Key select p).FirstOrDefault().Name,
                            Count = group1.Count()
                        });
                
                // The query is deferred, so Any() sends one database query here and ToArray below
                // sends it again.
                if (!abortedProcessesGroup.Any())
                {
                    // Hide the datagrid if there are no items to display.
                    dgAbortedProcess.Visible = false;
                    lblNoAbortedProcessMessage.Visible = true;
                }
                else
                {
                    dgAbortedProcess.Visible = true;
                    lblNoAbortedProcessMessage.Visible = false;
                }
                // Set the grid's DataSource property
                dgAbortedProcess.DataSource = abortedProcessesGroup.ToArray();
                // Each bound row raises dgAbortedProcess_OnRowDataBound, which may disable that
                // row's link.
                dgAbortedProcess.DataBind();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // InitializeComponent
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so anything it wires up is in place
            // before the base Init event fires.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// The "Refresh" button click event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reads the grouped counts from the database again, so aborts that were added or
            // removed since the last bind show up.
            BindGridAborted();
        }

        /// <summary>
        /// Click event handler executed for each row when grid is databound.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dgAbortedProcess_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and other non-data rows carry no AbortedProcessGroup, so they are
            // skipped.
            if (e.Row.RowType != DataControlRowType.DataRow) return;
            // The grid is bound to an array of AbortedProcessGroup, so every data row's DataItem
            // is one of them.
            var item = (AbortedProcessGroup) e.Row.DataItem;
            using (var db = new PriroroContext())
            {
                // Each data row makes its own database call; SingleOrDefault throws if more than
                // one process has this ID.
                var process = db.Processes.SingleOrDefault(p => p.Id == item.ProcessId);
                if (process == null) return;
                // The link stays enabled when the process is missing or belongs to the session
                // customer; it is disabled only for processes owned by someone else.
                if (process.CustomerId == SessionData.ConsumerID) return;
                // The cast needs the second column's cell to hold a HyperLink as its first
                // control, so the column order in the markup must match.
                var link = (HyperLink) e.Row.Cells[1].Controls[0];
                link.Enabled = false;
            }
        }
    }
}
