/*
 * Looks up a submitted form instance by the reference number in the request and shows its
 * customer, template and timestamps. It also lists the processes that ran for the instance and
 * those that were aborted. Page_Load reads the ReferenceNumber value and loads the instance. If
 * the current admin user is a super admin or the instance belongs to the session's customer, it
 * calls BindLabels and BindGrid. Search, restart confirmations and delete all end by redirecting
 * back here with the reference number in the query string, so the first-request branch of
 * Page_Load rebuilds the view. BindGrid keeps the instance id in view state for the
 * execute-process button.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.ApiAdmin;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Administrator.Util;

namespace eDocument.Server.Administrator.ExecutedProcess
{
    public partial class Search : System.Web.UI.Page
    {
        protected Label Label1;
        protected TextBox txtReferenceNumber;
        protected Button btnSearch;
        protected RequiredFieldValidator RequiredFieldValidator1;
        /// <summary>
        /// Container for the instance labels and grids, shown only when the instance is found and
        /// the user may see it.
        /// </summary>
        protected HtmlGenericControl details;
        protected Label Label11;
        protected Label lblConsumer;
        protected Label Label2;
        protected Label lblTemplate;
        protected Label Label3;
        protected Label lblCreated;
        protected Label Label4;
        protected Label lblSubmitted;
        protected HtmlGenericControl divExecuted;
        protected DataGrid dgExecutedProcess;
        protected HtmlGenericControl divAborted;
        protected DataGrid dgAborted;
        protected Button btnExecuteProcess;
        protected Button btnDelete;
        protected Label lblMessage;
        /// <summary>
        /// Confirmation panels, each made visible after an action succeeds; the confirm handlers
        /// below rerun the search.
        /// </summary>
        protected Panel pnlAbortedRestarted;
        protected Button btnConfirmAbortedRestarted;
        protected Panel pnlExecutedRestarted;
        protected Button btnConfirmExecutedRestarted;
        protected Panel pnlConfirmDelete;
        protected Label lblDeleteInstanceErrorMessage;
        protected Button btnConfirmDelete;
        protected Button btnCancelDelete;
        protected Panel pnlDeleted;
        protected Button btnDeletedStatusOk;
        protected Panel pnlAbortedCanceled;
        protected Button btnConfirmAborteCanceled;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, postbacks included, before any data is read;
            // Response.Redirect(string) ends the response, so nothing below runs for an
            // unauthorized user.
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }
            
            string refNum = GetReferenceNumber();
            // Cleared on every request so a message from an earlier action does not carry over;
            // event handlers run after Page_Load and may set it again.
            lblMessage.Text = string.Empty;

            // Data is loaded only on the first request; on postbacks the labels and grids come
            // back from view state and the event handlers act on them.
            if (!IsPostBack)
            {
                txtReferenceNumber.Focus();

                if (!String.IsNullOrEmpty(refNum))
                {
                    details.Visible = true;
                    txtReferenceNumber.Text = refNum;

                    using ( var db = new PriroroContext() )
                    {
                        // Trimmed only for the lookup; the textbox already holds the untrimmed
                        // value.
                        refNum = refNum.Trim();
                        // SingleOrDefault returns null when no instance has this RefId and throws
                        // if more than one does.
                        var instance = db.Instances.AsNoTracking().SingleOrDefault(i => i.RefId == refNum);

                        if (instance == null)
                        {
                            lblMessage.Text = "Fant ikke skjema med refId " + refNum;
                            btnDelete.Visible = btnExecuteProcess.Visible = false;
                            details.Visible = false;
                        }
                        else
                        {
                            // Single throws if the logged-in name has no admin user row.
                            var currentUser = db.AdminUsers.AsNoTracking().Single(u=>u.Username == User.Identity.Name);
                            // Super admins may see any instance; other admins only instances of
                            // the customer selected in the session.
                            if (currentUser.IsSuperAdmin || instance.CustomerId == SessionData.ConsumerID)
                            {
                                BindLabels(instance.Id);
                                BindGrid(instance.Id);
                            }
                            else
                            {
                                lblMessage.Text = "Skjemaet er sendt inn til en annen organisasjon.";
                                btnDelete.Visible = btnExecuteProcess.Visible = false;
                                details.Visible = false;
                            }    
                        }
                    }
                }
                else
                {
                    details.Visible = false;
                    btnDelete.Visible = btnExecuteProcess.Visible = false;
                }

            }

        }

        /// <summary>
        /// The HttpRequest indexer searches the query string, form, cookies and server variables in
        /// turn and returns null when the key is absent.
        /// </summary>
        private string GetReferenceNumber()
        {
            string refID = Request["ReferenceNumber"];

            return refID;
        }

        /// <summary>
        /// Instance id as a string, kept in view state so it survives the postback from
        /// btnExecuteProcess; BindGrid sets it to empty when no instance is found.
        /// </summary>
        private string eDocumentInstanceID
        {
            get { return (string)ViewState["instanceid"]; }
            set { ViewState["instanceid"] = value; }
        }

        /// <summary>
        /// Event subscriptions are not kept between requests, so InitializeComponent attaches the
        /// executed-process grid's command handler on every request.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            dgExecutedProcess.ItemCommand += new DataGridCommandEventHandler(dgExecutedProcess_ItemCommand);
        }

        /// <summary>
        /// Shows who submitted the instance, its template and when it was created and submitted.
        /// </summary>
        private void BindLabels(Guid instanceId)
        {
            using (var db = new PriroroContext())
            {
                // All joins are inner joins, so a missing template version, template or customer
                // yields no row and Single throws.
                var row = (from instance in db.Instances.AsNoTracking()
                           join version in db.TemplateVersions.AsNoTracking() on instance.TemplateVersionId equals version.Id
                           join template in db.Templates.AsNoTracking() on version.TemplateId equals template.Id
                           join customer in db.Customers.AsNoTracking() on instance.CustomerId equals customer.Id
                           where instance.Id == instanceId
                           select new { instance.CreatedOn, instance.SubmittedOn, TemplateName = template.Name, CustomerName = customer.Name }).Single();
                lblConsumer.Text = Server.HtmlEncode(row.CustomerName);
                lblTemplate.Text = Server.HtmlEncode(row.TemplateName);
                // Formatted with the server's current culture.
                lblCreated.Text = row.CreatedOn.ToString();
                // SubmittedOn is nullable; an instance that was never submitted shows an empty
                // label.
                lblSubmitted.Text = row.SubmittedOn.HasValue ? row.SubmittedOn.Value.ToString() : string.Empty;
            }
        }

        private void BindGrid(Guid instanceId)
        {
            using (var db = new PriroroContext())
            {
                // Includes processes run on the instance itself and any process whose AncestorIds
                // contains this id's string form, ordered by ProcessEndedOn.
                var results = db.ExecutedProcessListItems.AsNoTracking().Where(exe => exe.eDocumentInstanceID == instanceId || exe.ExecutedProcess.AncestorIds.Contains(instanceId.ToString())).OrderBy(exe => exe.ProcessEndedOn);
                var executedProcesses = results.ToList();

                bool hasExecutedProcesses = false;
                bool hasAborted = false;
                if (executedProcesses.Count != 0)
                {
                    divExecuted.Visible = true;
                    dgExecutedProcess.DataSource = executedProcesses;
                    dgExecutedProcess.DataBind();
                    hasExecutedProcesses = true;
                }
                else
                {
                    divExecuted.Visible = false;
                }

                // The query is deferred: Any runs it once to test for rows and ToArray runs it
                // again to fetch them.
                var aborteds =
                    from abort in db.AbortedProcesses.AsNoTracking()
                    join process in db.Processes.AsNoTracking() on abort.ProcessId equals process.Id
                    where abort.InstanceId == instanceId
                    select new
                    {
                        abort.Id,
                        abort.InstanceId,
                        ProcessName = process.Name,
                        abort.Description,
                        abort.StackTrace,
                        abort.AbortedOn
                    };


                if (aborteds.Any())
                {
                    hasAborted = true;
                    divAborted.Visible = true;
                    dgAborted.DataSource = aborteds.ToArray();
                    dgAborted.DataBind();
                }
                else
                {
                    divAborted.Visible = false;
                }

                // Only when both grids are hidden does the page say no processes were run or
                // aborted.
                if (!hasExecutedProcesses && !hasAborted)
                {
                    lblMessage.Visible = true;
                    lblMessage.Text = "Ingen prosesser kjørt eller avbrutt for angitt referansenummer.";
                }

                // The stored id comes from a second lookup by the textbox text, which Page_Load
                // set to the same reference number.
                var refId = txtReferenceNumber.Text.Trim();
                var instance = db.Instances.AsNoTracking().SingleOrDefault(x => x.RefId == refId);

                if (instance != null)
                {
                    eDocumentInstanceID = instance.Id.ToString();
                    btnExecuteProcess.Enabled = true;
                }
                else
                {
                    eDocumentInstanceID = string.Empty;
                    btnExecuteProcess.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Cell 0 must hold the executed-process id; new Guid throws FormatException on any other
        /// text.
        /// </summary>
        private Guid GetExecutedProcessID(DataGridItem item)
        {
            return new Guid(item.Cells[0].Text);
        }

        /// <summary>
        /// Reads the aborted-process id from the first cell, so the aborted grid's first column
        /// must show it.
        /// </summary>
        private Guid GetAbortedProcessID(DataGridItem item)
        {
            return new Guid(item.Cells[0].Text);
        }

        private Guid GetEDocumentInstanceID(DataGridItem item)
        {
            return new Guid(item.Cells[1].Text);
        }

        /// <summary>
        /// Redirects instead of rebinding, so the search arrives as a fresh request with the
        /// reference number in the URL and Page_Load's first-request branch does the loading.
        /// </summary>
        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/ExecutedProcess/Search.aspx?ReferenceNumber=" + txtReferenceNumber.Text.Trim());
        }

        /// <summary>
        /// Only the Restart command acts and other commands are ignored. A failure in parsing the
        /// id or in the service call shows its message in lblMessage, and the panel stays hidden.
        /// </summary>
        private void dgExecutedProcess_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "Restart")
                {
                    var adminService = ServiceLocator.GetService();
                    var executedProcessId = GetExecutedProcessID(e.Item);
                    adminService.ResendExecutedProcess(executedProcessId);
                    pnlExecutedRestarted.Visible = true;
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Passes the stored instance id, a BackUrl pointing at this page and the reference number
        /// as its own query value; endResponse false lets the page finish instead of aborting the
        /// request.
        /// </summary>
        protected void btnExecuteProcess_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Process/Execute.aspx?eDocumentInstanceID=" + this.eDocumentInstanceID + "&BackUrl=~/ExecutedProcess/Search.aspx&ReferenceNumber=" + txtReferenceNumber.Text, false);
        }

        /// <summary>
        /// Restart asks the admin service to rerun the aborted process, while Remove deletes the
        /// aborted-process row directly through the context. Each shows its own confirmation panel;
        /// any exception's message goes to lblMessage.
        /// </summary>
        protected void dgAborted_OnItemCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "Restart")
                {
                    var adminService = ServiceLocator.GetService();
                    var abortedProcessId = GetAbortedProcessID(e.Item);
                    adminService.RestartAbortedProcess(abortedProcessId);
                    pnlAbortedRestarted.Visible = true;
                }
                else if (e.CommandName == "Remove")
                {
                    using (var db = new PriroroContext())
                    {
                        var abortedProcessId = GetAbortedProcessID(e.Item);
                        // Loaded with tracking because Remove needs an attached entity; Single
                        // throws if the row is already gone, which lands in the catch.
                        var abortedProcess = db.AbortedProcesses.Single(x => x.Id == abortedProcessId);

                        db.AbortedProcesses.Remove(abortedProcess);
                        db.SaveChanges();
                    }
                    pnlAbortedCanceled.Visible = true;
                }
            }
            catch (Exception ex)
            {
                lblMessage.Visible = true;
                lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// btnSearch_Click ignores its arguments, so nulls are passed; its redirect reloads the
        /// page with the same reference number.
        /// </summary>
        protected void btnConfirmAbortedRestarted_OnClick(object sender, EventArgs e)
        {
            pnlAbortedRestarted.Visible = false;
            btnSearch_Click(null, null);
        }

        protected void btnConfirmExecutedRestarted_OnClick(object sender, EventArgs e)
        {
            pnlExecutedRestarted.Visible = false;
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Reruns the search without first hiding its panel.
        /// </summary>
        protected void btnConfirmAborteCanceled_OnClick(object sender, EventArgs e)
        {
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Only shows the confirmation panel; the deletion happens in btnConfirmDelete_OnClick.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            pnlConfirmDelete.Visible = true;
        }

        protected void btnCancelDelete_OnClick(object sender, EventArgs e)
        {
            pnlConfirmDelete.Visible = false;
        }

        /// <summary>
        /// Looks the instance up again by the textbox reference number and deletes it through
        /// ApiAdmin.Util.DeleteInstance under the session customer's username. It then redirects to
        /// the search for the same number; exceptions show in lblDeleteInstanceErrorMessage.
        /// </summary>
        protected void btnConfirmDelete_OnClick(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                try
                {
                    var refId = txtReferenceNumber.Text.Trim();
                    var instance = db.Instances.AsNoTracking().SingleOrDefault(i => i.RefId == refId);

                    if (instance == null)
                    {
                        lblMessage.Text = "Fant ikke skjema med refId " + refId;
                        btnDelete.Visible = btnExecuteProcess.Visible = false;
                        details.Visible = false;
                    }
                    else
                    {
                        ApiAdmin.Util.DeleteInstance(SessionData.CurrentConsumer.Username, instance.Id);
                    }

                    Response.Redirect("~/ExecutedProcess/Search.aspx?ReferenceNumber=" + txtReferenceNumber.Text.Trim());
                }
                catch (Exception ex)
                {
                    lblDeleteInstanceErrorMessage.Text = ex.Message;
                    pnlDeleted.Visible = false;
                }
            }
        }

        protected void btnDeletedStatusOk_OnClick(object sender, EventArgs e)
        {
            pnlDeleted.Visible = false;
        }
    }
}
