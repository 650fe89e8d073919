/*
 * Shows the aborted runs of one process, named by the ProcessID query value, and lets an
 * administrator resume, restart or cancel (delete) one run or all of them. The process must belong
 * to the session's consumer. Every request calls BindGrid from Page_Load, which fills the process
 * list, the aborted-run list and the service field. The row-bound handler reads those fields to
 * fill display cells, and the command and button handlers act on them and then bind again. Row
 * values are read from fixed cell positions, so the grid's column order must match the getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Process = eDocument.Model.Process;

namespace eDocument.Server.Administrator.AbortedProcess
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    using Process = global::eDocument.Model.Process;
    public partial class Details : System.Web.UI.Page
    {
        /// <summary>
        /// Filled only by BindGrid and read later in the same request by the row-bound handler and
        /// the bulk buttons, so they rely on Page_Load having bound the grid first.
        /// </summary>
        private List<global::eDocument.Model.AbortedProcess> _abortedProcesses;
        private AdministratorService service;
        private List<Process> _processes;

        /// <summary>
        /// Binds on postbacks too, so the click and command handlers that run after it find the
        /// fields loaded.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            // When authorization fails, the fields stay unset and nothing is bound.
            if (!Authorizor.IsAuthorized(false, false))
                return;

            try
            {
                // A missing or malformed ProcessID makes new Guid throw, and the error text lands
                // in lblMessage here.
                this.BindGrid();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = "Failed to get AbortedProcesses from eDocument.Server. An error occured: " + ex.Message;
            }
        }

        private void BindGrid()
        {
            using (PriroroContext context = new PriroroContext())
            {
                var processID = new Guid(Request.QueryString["ProcessID"]);

                service = ServiceLocator.GetService();

                // Only the consumer's own processes are loaded, and they double as the name lookup
                // for rows.
                _processes = context.Processes.Where(p => p.CustomerId == SessionData.ConsumerID).ToList();
                // Aborted runs are fetched only when the requested id is among those processes;
                // for any other id the list is empty, and the page shows the no-rows message.
                _abortedProcesses = _processes.Any(p => p.Id == processID)
                    ? context.AbortedProcesses.Where(x => x.ProcessId == processID).ToList()
                    : new List<global::eDocument.Model.AbortedProcess>();


                dgAbortedProcess.DataSource = _abortedProcesses;
                dgAbortedProcess.DataBind();

                // With no rows the three bulk buttons are disabled, so the bulk handlers are not
                // offered an empty list.
                if (_abortedProcesses.Count == 0)
                {
                    dgAbortedProcess.Visible = false;
                    lblNoAbortedProcessMessage.Visible = true;
                    lblAbortedProcessCount.Visible = false;

                    this.btnResumeAll.Enabled = this.btnRestartAll.Enabled = this.btnCancelAll.Enabled = false;
                }
                else
                {
                    dgAbortedProcess.Visible = true;
                    lblNoAbortedProcessMessage.Visible = false;
                    lblAbortedProcessCount.Visible = true;

                    this.btnResumeAll.Enabled = this.btnRestartAll.Enabled = this.btnCancelAll.Enabled = true;
                }
            }
        }

        private Guid GetAbortedProcessID(DataGridItem item)
        {
            // Cells 0 to 5 hold id values that must parse, or the Guid and Int32 conversions
            // throw.
            var abortedProcessId = new Guid(item.Cells[0].Text);
            return abortedProcessId;
        }

        private Guid GetProcessID(DataGridItem item)
        {
            var processId = new Guid(item.Cells[1].Text);
            return processId;
        }

        private Guid GetEDocumentInstanceID(DataGridItem item)
        {
            var priroRoInstanceId = new Guid(item.Cells[2].Text);
            return priroRoInstanceId;
        }

        private Guid GetEventLogItemID(DataGridItem item)
        {
            var eventLogItemId = new Guid(item.Cells[3].Text);
            return eventLogItemId;
        }

        private Guid GetLastSuccessfulActionID(DataGridItem item)
        {
            var actionId = new Guid(item.Cells[4].Text);
            return actionId;
        }
        private int GetLastSuccessfulActionIndexID(DataGridItem item)
        {
            var actionId = Convert.ToInt32(item.Cells[5].Text);
            return actionId;
        }

        /// <summary>
        /// Also writes the page header label, so after binding it shows the last row's process
        /// name.
        /// </summary>
        private void SetProcessName(DataGridItem item, string text)
        {
            item.Cells[6].Text = text;
            lblProcessName.Text = text;
        }

        private void SetEDocumentTemplateName(DataGridItem item, string text)
        {
            item.Cells[7].Text = text;
        }

        private void SetMessage(DataGridItem item, string text)
        {
            item.Cells[8].Text = text;
        }

        private void SetLastSuccessfullAction(DataGridItem item, string text)
        {
            item.Cells[9].Text = text;
        }

        private void SetReferenceNumber(DataGridItem item, string text)
        {
            item.Cells[17].Text = text;
        }

        private ImageButton GetResumeButton(DataGridItem item)
        {
            // Index 1 is taken as the button inside the template column.
            return (ImageButton)item.Cells[12].Controls[1];
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Wires the grid's command and row-bound events before base.OnInit, so they are hooked up
        /// before any of them can fire.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgAbortedProcess.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAbortedProcess_ItemCommand);
            this.dgAbortedProcess.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgAbortedProcess_ItemDataBound);
        }

        #endregion

        private void dgAbortedProcess_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Header, footer and separator rows have no id cells, so only data rows are filled.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                var abortedProcessID = GetAbortedProcessID(e.Item);
                var abortedProcess = _abortedProcesses.SingleOrDefault(x => x.Id == abortedProcessID);
                var processID = GetProcessID(e.Item);
                var process = _processes.SingleOrDefault(p => p.Id == processID);

                // A run whose process is not in the consumer's list is shown as unknown and still
                // listed.
                if (process != null)
                    SetProcessName(e.Item, process.Name);
                else
                    SetProcessName(e.Item, "[Unkown]");

                // Template name, message and last action are fixed placeholder texts.
                SetEDocumentTemplateName(e.Item, "[Unkown]");

                SetMessage(e.Item, "[No message]");

                SetLastSuccessfullAction(e.Item, "[Ukjent]");
            }
        }

        /// <summary>
        /// The row's id is read from cell 0 before the command is chosen, so every command needs a
        /// valid id there.
        /// </summary>
        private void dgAbortedProcess_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            var abortedProcessId = this.GetAbortedProcessID(e.Item);

            if (e.CommandName == "Restart")
            {
                service.RestartAbortedProcess(abortedProcessId);
                // Binds again so the grid shows the state after the service call.
                this.BindGrid();
            }
            else if (e.CommandName == "Resume")
            {
                service.ResumeAbortedProcess(abortedProcessId);
                this.BindGrid();
            }
            else if (e.CommandName == "Cancel")
            {
                using (PriroroContext context = new PriroroContext())
                {
                    // Single throws if the run was already removed, for example by a second click,
                    // and the delete is then not saved.
                    var abouted = context.AbortedProcesses.Single(x => x.Id == abortedProcessId);
                    context.AbortedProcesses.Remove(abouted);
                    context.SaveChanges();
                }
                this.BindGrid();
            }
            else if (e.CommandName == "Details")
            {
                Response.Redirect("");
            }
        }

        protected void btnResumeAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs one at a time over the list loaded in this request, and the first failure
                // stops the loop. Runs resumed before it stay resumed.
                foreach (var abortedProcess in _abortedProcesses)
                {
                    service.ResumeAbortedProcess(abortedProcess.Id);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = "An error occured while attempting to resume all aborted processes: " + ex.Message;
            }
            // Sits outside the try, so the grid is bound again whether the loop failed or not.
            this.BindGrid();
        }

        protected void btnRestartAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var abortedProcess in _abortedProcesses)
                {
                    // Same pattern as resume: a failure part way leaves earlier restarts in place.
                    service.RestartAbortedProcess(abortedProcess.Id);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = "An error occured while attempting to restart all aborted processes: " + ex.Message;
            }
            this.BindGrid();
        }

        protected void btnCancelAll_Click(object sender, EventArgs e)
        {
            try
            {
                using (PriroroContext context = new PriroroContext())
                {
                    // Removals are only staged in the context, so nothing is deleted until
                    // SaveChanges.
                    foreach (var abortedProcess in _abortedProcesses)
                    {
                        // If any run is already gone, Single throws before SaveChanges, and no run
                        // is deleted.
                        var abortedProcess1 = context.AbortedProcesses.Single(x => x.Id == abortedProcess.Id);
                        context.AbortedProcesses.Remove(abortedProcess1);
                    }
                    // One SaveChanges commits all staged removals together in one Entity Framework
                    // call.
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = "An error occured while attempting to cancel all aborted processes: " + ex.Message;
            }
            this.BindGrid();
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Page_Load has already bound once in this request; this call loads the data
                // again.
                this.BindGrid();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = "An error occured: " + ex.Message;
            }
        }


    }

    /// <summary>
    /// Plain data holder that pairs a process id and name with a count; it has no behaviour of its
    /// own.
    /// </summary>
    public class AbortedProcessGroup
    {
        public Guid ProcessId { get; set; }

        public string ProcessName { get; set; }

        public int Count { get; set; }
    }
}
