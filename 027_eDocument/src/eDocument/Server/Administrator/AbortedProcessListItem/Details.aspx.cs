using System;
using System.Data.Entity;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.AbortedProcessListItem
{
    /// <summary>
    /// Lists all the Aborted Processes of a sepcified Process.
    /// </summary>
    public partial class Details : Page
    {
        public class AbortedProcessInfo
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
            public bool IsTemplateOwner { get; set; }
        }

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
        /// <param name="e">The EventArgs object that contains the event information.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            service = ServiceLocator.GetService();
            lblMessage.Text = string.Empty;
            BindGrid();
        }

        /// <summary>
        /// Gets the reference ID from the query string
        /// </summary>
        /// <returns>The reference ID</returns>
        private string GetRefId() {
            var refId = Request.QueryString["refId"];
            return refId;
        }

        /// <summary>
        /// Gets the ID of the invoker consumer from query string
        /// </summary>
        /// <returns>The ID of the invoker consumer</returns>
        private Guid GetInvokerConsumerID() {
            var processID = new Guid(Request.QueryString["InvokerConsumerID"]);
            return processID;
        }

        /// <summary>
        /// Uses the 'dgAbortedProcess' datagrid to display the aborted processes
        /// </summary>
        private void BindGrid()
        {
            List<AbortedProcessInfo> items = GetAbortedProcessInfos();
            dgAbortedProcess.DataSource = items;
            dgAbortedProcess.DataBind();
        }

        /// <summary>
        /// Gets the Aborted Process ID shown in grid cell at "ProcessID" (#1) for specifed item.
        /// </summary>
        /// <param name="item">The specidied item. Either a regualr row or an alternate row.</param>
        /// <returns>Returns the Aborted Process ID.</returns>
        /// <summary>
        /// The aborted runs of the instance with the reference number that the invoking customer
        /// started, newest first; IsTemplateOwner tells whether the customer owns the template.
        /// </summary>
        private List<AbortedProcessInfo> GetAbortedProcessInfos()
        {
            var refId = GetRefId();
            var invokerId = GetInvokerConsumerID();
            var customerId = SessionData.ConsumerID;
            using (var db = new PriroroContext())
            {
                return (from abort in db.AbortedProcesses.AsNoTracking()
                        join instance in db.Instances.AsNoTracking() on abort.InstanceId equals instance.Id
                        join version in db.TemplateVersions.AsNoTracking() on instance.TemplateVersionId equals version.Id
                        join template in db.Templates.AsNoTracking() on version.TemplateId equals template.Id
                        join invoker in db.Customers.AsNoTracking() on abort.InvokerCustomerId equals invoker.Id
                        join subscription in db.Subscriptions.AsNoTracking()
                            on new { TemplateId = template.Id, CustomerId = abort.InvokerCustomerId } equals new { subscription.TemplateId, CustomerId = subscription.SubscribedByCustomerId } into subscriptions
                        from subscription in subscriptions.DefaultIfEmpty()
                        where instance.RefId == refId && abort.InvokerCustomerId == invokerId
                        orderby abort.AbortedOn descending
                        select new AbortedProcessInfo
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
                            SubscriptionID = subscription == null ? Guid.Empty : subscription.Id,
                            IsTemplateOwner = template.CustomerId == customerId
                        }).ToList();
            }
        }

        private Guid GetAbortedProcessID(DataGridItem item)
        {
            var abortedProcessID = new Guid(item.Cells[0].Text);
            return abortedProcessID;
        }

        /// <summary>
        /// Gets the Process ID shown in the second grid cell for specifed item.
        /// </summary>
        /// <param name="item">The specidied item. Either a regualr row or an alternate row.</param>
        /// <returns>Returns the Process ID.</returns>
        private Guid GetProcessID(DataGridItem item) {
            var Id = new Guid(item.Cells[1].Text);
            return Id;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // InitializeComponent
            InitializeComponent();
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
        /// ItemCommand event handler of DataGrid.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgAbortedProcess_ItemCommand(object source, DataGridCommandEventArgs e)
        {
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
                    var abortedProcessItem = db.AbortedProcesses.Single(x => x.Id == abortedProcessID);
                    db.AbortedProcesses.Remove(abortedProcessItem);
                    db.SaveChanges();
                }
                BindGrid();

            } else if (e.CommandName == "CancelAndExecuteOther") {
                var backUrl = string.Format("~/AbortedProcessListItem/List.aspx?ProcessID={0}&InvokerConsumerID={1}", GetProcessID(e.Item), GetInvokerConsumerID());
                var url = String.Format("~/Process/Execute.aspx?AbortedProcessID={0}&BackUrl={1}", abortedProcessID, Server.UrlEncode(backUrl));
                Response.Redirect(url, false);
                
            }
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
                var abortedInstancesId = new StringBuilder();
                foreach (var abortedInstanceID in GetAbortedProcessInfos()) {
                    abortedInstancesId.Append(abortedInstanceID.AbortedProcessID);
                    abortedInstancesId.Append(";");
                }
                var backUrl = string.Format("~/AbortedProcessListItem/Details.aspx?refId={0}&InvokerConsumerID={1}", GetRefId(), GetInvokerConsumerID());
                var url = String.Format("~/Process/Execute.aspx?AbortedProcessID={0}&BackUrl={1}", abortedInstancesId, Server.UrlEncode(backUrl));
                Response.Redirect(url, false);
                
            }
            catch (Exception ex)
            {
                lblMessage.Text = "An error occured while attempting to cancel all aborted processes: " + ex.Message;
            }
            BindGrid();
        }

        /// <summary>
        /// The 'Resume All' button click event handler.
        /// Attempts to resume all the aborted processes in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnResumeAll_Click(object sender, EventArgs e)
        {
            try
            {
                var items = GetAbortedProcessInfos();
                foreach (var item in items)
                {
                    service.ResumeAbortedProcess(item.AbortedProcessID);
                }
            }
            catch (Exception ex) {
                lblMessage.Text = "An error occured while attempting to resume all aborted processes: " + ex.Message;
            }
            BindGrid();
        }

        /// <summary>
        /// The 'Restart All' button click event handler.
        /// Attempts to restart all the aborted processes in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnRestartAll_Click(object sender, EventArgs e)
        {
            try
            {
                var items = GetAbortedProcessInfos();
                foreach (var item in items)
                {
                    service.RestartAbortedProcess(item.AbortedProcessID);
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "An error occured while attempting to restart all aborted processes: " + ex.Message;
            }
            BindGrid();
        }

        /// <summary>
        /// The 'Cancel All' button click event handler.
        /// Attempts to cancel all the aborted processes in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancelAll_Click(object sender, EventArgs e)
        {
            try
            {
                using (var db = new PriroroContext())
                {
                    var items = GetAbortedProcessInfos();
                    foreach (var abortedProcess in items)
                    {
                        var abortedProcessItem = db.AbortedProcesses.Single(x => x.Id == abortedProcess.AbortedProcessID);
                        db.AbortedProcesses.Remove(abortedProcessItem);
                    }
                    db.SaveChanges();
                }
            }
            catch (Exception ex) {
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
            BindGrid();
        }

        /// <summary>
        /// ItemDataBound event handler of the grid.
        /// Sets the 'IsTemplateOwner' info field that describes if the current consumer owns the template used by the aborted process.
        /// </summary>
        protected void dgAbortedProcess_OnItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem) return;
            var isTemplateOwner = Convert.ToBoolean(e.Item.Cells[2].Text);
            var subscriptionID = e.Item.Cells[3].Text;
            var priroRoTemplateID = e.Item.Cells[4].Text;
            var link = (HyperLink)e.Item.Cells[5].Controls[0];
            if (isTemplateOwner)
                link.NavigateUrl = string.Format("../eDocumentTemplate/Details.aspx?eDocumentTemplateID={0}", priroRoTemplateID);
            else
                link.NavigateUrl = string.Format("../Subscription/SubscriberDetails.aspx?SubscriptionID={0}", subscriptionID);
        }
    }
}
