/*
 * Lists the aborted runs of the process named by the ProcessID query value, keeping only runs the
 * session customer owns or invoked, newest first. Each row gets a DetailsUrl to Details.aspx,
 * keyed by the instance reference number and the invoking customer, where that instance's runs can
 * be handled. Grid commands and buttons resume, restart, cancel (delete) or hand runs to
 * Process/Execute.aspx, one at a time or all at once, and then rebind. Page_Load sets the service
 * and binds first, so the handlers can rely on both; any exception during load is shown in
 * lblMessage.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.AbortedProcessListItem
{
    /// <summary>
    /// Lists all the Aborted Processes of a specified Process.
    /// </summary>
    public partial class List : Page
    {
        /// <summary>
        /// The shape of one grid row; every field except DetailsUrl is filled in by the query.
        /// </summary>
        public class AbortedProcessListItem
        {
            public Guid AbortedProcessID { get; set; }
            public Guid eDocumentInstanceID { get; set; }
            public string eDocumentTemplateName { get; set; }
            public Guid eDocumentTemplateID { get; set; }
            public double eDocumentTemplateVersionVersion { get; set; }
            public string EventLogItemDescription { get; set; }
            public DateTime AbortedProcessAbortedOn { get; set; }
            public string eDocumentInstanceReferenceNumber { get; set; }
            public string ConsumerName { get; set; }
            public Guid AbortedProcessInvokerConsumerID { get; set; }
            public DateTime eDocumentInstanceCreatedOn { get; set; }
            public DateTime? eDocumentInstanceSubmittedOn { get; set; }
            public string EventLogItemStackTrace { get; set; }
            public Guid ProcessID { get; set; }
            public Guid SubscriptionID { get; set; }
            /// <summary>
            /// Filled in memory after the query has run, because it is built with string.Format and
            /// HttpUtility.UrlEncode.
            /// </summary>
            public string DetailsUrl { get; set; }
        }

        /// <summary>
        /// Assigned in Page_Load on each request and used by the handlers later in the same
        /// request.
        /// </summary>
        private eDocument.Server.Services.AdministratorService service;

        protected DataGrid dgAbortedProcess;
        protected Button btnRefresh;
        protected Button btnResumeAll;
        protected Button btnRestartAll;
        protected Button btnCancelAll;
        protected Button btnCancelAndExecuteOtherForAll;
        protected Label lblMessage;

        /// <summary>
        /// The Page_Load event handler. The method does the following:
        /// * Authorizes the requesting user.
        /// * Binds the Aborted Process grid.
        /// </summary>
        /// <param name="sender">The object that triggered the Load event.</param>
        /// <param name="e">The EventArgs object that contains the event information.</param>.
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or malformed ProcessID, or a database error while binding, shows its
            // message in lblMessage instead of throwing out of the page.
            try {
               if (!Authorizor.IsAuthorized(false, false)) {
                    // Response.Redirect with one argument ends the response, so the lines below do
                    // not run for unauthorized users.
                    Response.Redirect("~/Forbidden.aspx");
                }

                service = ServiceLocator.GetService();
                lblMessage.Text = string.Empty;
                BindGrid();
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Gets the ID of the selected Process from query string
        /// </summary>
        /// <returns>The ID of the selected Process</returns>
        private Guid GetProcessID() {
            // Throws ArgumentNullException when ProcessID is missing and FormatException when it
            // is not a GUID.
            var processID = new Guid(Request.QueryString["ProcessID"]);
            return processID;
        }

        /// <summary>
        /// Uses the 'dgAbortedProcess' datagrid to display the aborted processes
        /// </summary>
        private void BindGrid()
        {
            // Reads the process ID from the query string again on every bind, so each postback
            // stays on the same process.
            var processId = GetProcessID();
            var abortedProcessesList = GetAbortedProcessListItems(processId);
            dgAbortedProcess.DataSource = abortedProcessesList;
            dgAbortedProcess.DataBind();
        }

        /// <summary>
        /// The process's aborted runs that the customer owns or invoked, newest first, with their
        /// instance, template version, invoking customer and that customer's subscription.
        /// </summary>
        private List<AbortedProcessListItem> GetAbortedProcessListItems(Guid processId)
        {
            // The session customer decides which runs are visible through the filter in the where
            // clause.
            var customerId = SessionData.ConsumerID;
            using (var db = new PriroroContext())
            {
                // Example for customer C: a run with CustomerId C invoked by D is listed, a run
                // with CustomerId D invoked by C is listed, and a run with CustomerId D invoked by
                // E is not. The subscription left join keeps runs with no subscription and lists a
                // run twice when the invoker has two subscriptions to the template.
                var items = (from abort in db.AbortedProcesses.AsNoTracking()
                             join instance in db.Instances.AsNoTracking() on abort.InstanceId equals instance.Id
                             join version in db.TemplateVersions.AsNoTracking() on instance.TemplateVersionId equals version.Id
                             join template in db.Templates.AsNoTracking() on version.TemplateId equals template.Id
                             join invoker in db.Customers.AsNoTracking() on abort.InvokerCustomerId equals invoker.Id
                             join subscription in db.Subscriptions.AsNoTracking()
                                 on new { TemplateId = template.Id, CustomerId = abort.InvokerCustomerId } equals new { subscription.TemplateId, CustomerId = subscription.SubscribedByCustomerId } into subscriptions
                             from subscription in subscriptions.DefaultIfEmpty()
                             where abort.ProcessId == processId && (abort.CustomerId == customerId || abort.InvokerCustomerId == customerId)
                             orderby abort.AbortedOn descending
                             select new AbortedProcessListItem
                             {
                                 AbortedProcessID = abort.Id,
                                 eDocumentInstanceID = instance.Id,
                                 eDocumentTemplateName = template.Name,
                                 eDocumentTemplateID = template.Id,
                                 eDocumentTemplateVersionVersion = version.Version,
                                 EventLogItemDescription = abort.Description,
                                 AbortedProcessAbortedOn = abort.AbortedOn,
                                 eDocumentInstanceReferenceNumber = instance.RefId,
                                 ConsumerName = invoker.Name,
                                 AbortedProcessInvokerConsumerID = abort.InvokerCustomerId,
                                 eDocumentInstanceCreatedOn = instance.CreatedOn,
                                 eDocumentInstanceSubmittedOn = instance.SubmittedOn,
                                 EventLogItemStackTrace = abort.StackTrace,
                                 ProcessID = abort.ProcessId,
                                 SubscriptionID = subscription == null ? Guid.Empty : subscription.Id
                             }).ToList();
                // The reference number is URL-encoded so special characters cannot break the query
                // string; for example "A&B 1" becomes "A%26B+1".
                foreach (var item in items)
                    item.DetailsUrl = string.Format("~/AbortedProcessListItem/Details.aspx?refId={0}&InvokerConsumerID={1}",
                        HttpUtility.UrlEncode(item.eDocumentInstanceReferenceNumber), item.AbortedProcessInvokerConsumerID);
                // The list is fully read before the context is disposed, so the grid binds without
                // a live connection.
                return items;
            }
        }

        /// <summary>
        /// Gets the Aborted Process ID shown in grid cell at "ProcessID" (#1) for specifed item.
        /// </summary>
        /// <param name="item">The specidied item. Either a regualr row or an alternate row.</param>
        /// <returns>Returns the Aborted Process ID.</returns>
        private Guid GetAbortedProcessID(DataGridItem item)
        {
            // Cell 0 must hold the aborted process ID as GUID text, or new Guid throws
            // FormatException.
            var abortedProcessID = new Guid(item.Cells[0].Text);
            return abortedProcessID;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // InitializeComponent
            InitializeComponent();
            // InitializeComponent wires ItemCommand before base.OnInit, so posted-back grid
            // commands reach the handler.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgAbortedProcess.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAbortedProcess_ItemCommand);
        }

        /// <summary>
        /// Event handler of the grid.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgAbortedProcess_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Parsed before the command name is checked, so every command needs a valid ID in cell
            // 0.
            var abortedProcessID = GetAbortedProcessID(e.Item);

            if (e.CommandName == "Restart") {
                service.RestartAbortedProcess(abortedProcessID);
                BindGrid();

            } else if (e.CommandName == "Resume") {
                service.ResumeAbortedProcess(abortedProcessID);
                BindGrid();

            } else if (e.CommandName == "Cancel") {
                using (var db = new PriroroContext())
                {
                    // Deleted directly through the context; Single throws when the record no
                    // longer exists.
                    var abortedProcessItem = db.AbortedProcesses.Single(x => x.Id == abortedProcessID);
                    db.AbortedProcesses.Remove(abortedProcessItem);
                    db.SaveChanges();
                }
                BindGrid();

            } else if (e.CommandName == "CancelAndExecuteOther") {
                // The back URL returns to this same process list; it is URL-encoded because it
                // travels as a single query value.
                var backUrl = string.Format("~/AbortedProcessListItem/List.aspx?ProcessID={0}", GetProcessID());
                var url = String.Format("~/Process/Execute.aspx?AbortedProcessID={0}&BackUrl={1}", abortedProcessID, Server.UrlEncode(backUrl));
                // With endResponse false, the handler finishes normally and the redirect is sent
                // afterwards.
                Response.Redirect(url, false);
            }
        }

        /// <summary>
        /// The 'Resume All' button click event handler.
        /// Attempts to resume all the aborted processes in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnResumeAll_Click(object sender, EventArgs e) {
            // No try block here: a failing service call propagates out of the handler, and the
            // runs resumed before it stay resumed.
            var items = GetAbortedProcessListItems(GetProcessID());
            foreach (var item in items)
            {
                service.ResumeAbortedProcess(item.AbortedProcessID);
            }
            BindGrid();
        }

        /// <summary>
        /// The 'Restart All' button click event handler.
        /// Attempts to restart al the aborted processes in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnRestartAll_Click(object sender, EventArgs e)
        {
            // Restarts the runs one at a time in query order, newest first; a failure stops the
            // loop and propagates out.
            var items = GetAbortedProcessListItems(GetProcessID());
            foreach (var item in items)
            {
                service.RestartAbortedProcess(item.AbortedProcessID);
            }
            BindGrid();
        }

        /// <summary>
        /// The 'Cancel All' button click event handler.
        /// Attempts to cancel all the aborted processes in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancelAll_Click(object sender, EventArgs e) {
            // The list is read in its own context; the deletions then go into a second context and
            // are saved together by one SaveChanges, so if any Single throws, none are deleted.
            var items = GetAbortedProcessListItems(GetProcessID());
            using (var db = new PriroroContext())
            {
                foreach (var abortedProcess in items)
                {
                    var abortedProcessItem = db.AbortedProcesses.Single(x => x.Id == abortedProcess.AbortedProcessID);
                    db.AbortedProcesses.Remove(abortedProcessItem);
                }
                db.SaveChanges();
            }
            BindGrid();
        }

        /// <summary>
        /// The "Cancel and Execute Other" button click event handler.
        /// If there is no process to invoke, a message shows up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancelAndExecuteOtherForAll_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder abortedInstancesId = new StringBuilder();
                // The same filtered list as the grid. Example: runs g1 and g2 become "g1;g2;";
                // with no runs the AbortedProcessID value is empty.
                List<AbortedProcessListItem> items = GetAbortedProcessListItems(GetProcessID());
                foreach (AbortedProcessListItem item in items)
                {
                    abortedInstancesId.Append(item.AbortedProcessID);
                    abortedInstancesId.Append(";");
                }
                var backUrl = string.Format("~/AbortedProcessListItem/List.aspx?ProcessID={0}", GetProcessID());
                var url = String.Format("~/Process/Execute.aspx?AbortedProcessID={0}&BackUrl={1}", abortedInstancesId, Server.UrlEncode(backUrl));
                // The response is not ended here, so BindGrid below still runs before the redirect
                // is sent.
                Response.Redirect(url, false);
                
            }
            catch (Exception ex)
            {
                // The label shows this error, and the grid is rebound anyway.
                lblMessage.Text = "An error occured while attempting to cancel all aborted processes: " + ex.Message;
            }
            BindGrid();
        }

        /// <summary>
        /// The 'Refresh' button click event handler.
        /// Refreshes the datagrid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnRefresh_Click(object sender, EventArgs e) {
            // Page_Load has already bound the grid on this postback; this binds it once more.
            BindGrid();
        }

        /// <summary>
        /// ItemDataBound event handler of the grid.
        /// </summary>
        protected void dgAbortedProcess_OnItemDataBound(object sender, DataGridItemEventArgs e)
        {
        }
    }
}
