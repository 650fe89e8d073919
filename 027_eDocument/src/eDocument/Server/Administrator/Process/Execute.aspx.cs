/*
 * Lets an administrator pick one of the consumer's processes from a grid and run it, either on one
 * submitted instance or in place of one or more aborted processes. The target comes from the
 * request: eDocumentInstanceID names an instance directly, while AbortedProcessID holds one or
 * more semicolon-separated aborted-process ids that map to instances. Page_Load checks
 * authorization and ownership of the target before listing processes. The grid's Execute command
 * repeats the ownership checks, calls the administrator service, and redirects to a checked back
 * URL. Errors are caught and shown in lblMessage rather than thrown.
 */
namespace eDocument.Server.Administrator.Process
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using global::eDocument.Server.Administrator.eDocument.Server.Services;
	using System.Linq;
	using global::eDocument.Model;
    using System.Data.Entity;
	
	public class Execute : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblReferenceNumber;
		protected System.Web.UI.WebControls.DataGrid dgProcess;
		protected System.Web.UI.WebControls.Label lblMessage;

		#region Page_Load
		protected void Page_Load(object sender, System.EventArgs e)
		{
            try
            {
                if (!Authorizor.IsAuthorized(false, false))
                {
                    Response.Redirect("~/Forbidden.aspx");
                }
                using (PriroroContext c = new PriroroContext())
                {
                    // When eDocumentInstanceID is present, its instance must exist and belong to
                    // the consumer, and its reference number is shown above the grid.
                    if (!string.IsNullOrEmpty(Request["eDocumentInstanceID"]))
                    {
                        Guid instanceId = GetInstanceID();
                        if (instanceId == Guid.Empty)
                            throw new Exception("Can not find the requested submitted application.");

                        Instance instance = c.Instances.AsNoTracking().Single(i => i.Id == instanceId);
                        if (instance.CustomerId != SessionData.ConsumerID) throw new Exception($"Instance not submitted by current customer.");

                        lblMessage.Text = string.Empty;
                        lblReferenceNumber.Text = instance.RefId;
                    }
                    else if (!string.IsNullOrEmpty(Request["AbortedProcessID"]))
                    {
                        // For example, "a;b;" with GUIDs a and b yields two ids because empty
                        // entries are dropped. A malformed entry makes new Guid throw, and the
                        // catch below shows that message.
                        var ids = Request["AbortedProcessID"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                                                             .Select(s => new Guid(s))
                                                             .ToArray();

                        if (ids.Length > 0)
                        {
                            // Every aborted process must resolve to an instance owned by the
                            // consumer. The first failure throws and ends the loop.
                            foreach (var id in ids)
                            {
                                Guid instanceId = GetInstanceIdByAbortedProcessId(id);
                                if (instanceId == Guid.Empty)
                                    throw new Exception($"Can not find the requested instance for AbortedProcessID {id}");

                                Instance instance = c.Instances.AsNoTracking().Single(i => i.Id == instanceId);
                                if (instance.CustomerId != SessionData.ConsumerID) throw new Exception($"Instance {instance.RefId} not submitted by current customer.");
                            }
                        }
                    }

                    // Runs on every request, postbacks included, but only if no check above threw,
                    // since an exception jumps straight to the catch.
                    BindGrid();
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
		}
		#endregion

		#region BindGrid
		private void BindGrid()
		{
            using (PriroroContext c = new PriroroContext())
            {
                // Lists only the consumer's own processes, ordered by name. GetProcessID later
                // reads each row's process id back from the first cell.
                List<Process> processes = c.Processes.Where(p => p.CustomerId == SessionData.ConsumerID).OrderBy(p => p.Name).ToList();

                if (processes.Any())
                {
                    dgProcess.Visible = true;
                    dgProcess.DataSource = processes;
                    dgProcess.DataBind();
                }
                else
                {
                    dgProcess.Visible = false;
                    lblMessage.Text = "Ingen prosesser";
                }
            }
		}
		#endregion

		#region GetInstanceID
		/// <summary>
		/// Returns eDocumentInstanceID parsed as a GUID. Otherwise it returns the instance of the
		/// aborted process named by AbortedProcessID, or Guid.Empty when neither key is set or no
		/// aborted process matches.
		/// </summary>
		private Guid GetInstanceID()
		{
			if (!string.IsNullOrEmpty(Request["eDocumentInstanceID"]))
				return new Guid(Request["eDocumentInstanceID"]);
            else if (!string.IsNullOrEmpty(Request["AbortedProcessID"]))
            {
                string abortedProcessID = Request["AbortedProcessID"];
                if (!string.IsNullOrWhiteSpace(abortedProcessID))
                {
                    using (PriroroContext c = new PriroroContext())
                    {
                        AbortedProcess ap = c.AbortedProcesses.AsNoTracking().SingleOrDefault(i => i.Id == new Guid(abortedProcessID));
                        if (ap != null)
                            return ap.InstanceId;
                    }
                }
            }

            return Guid.Empty;
		}
        /// <summary>
        /// Maps one aborted-process id to its instance id and returns Guid.Empty when no aborted
        /// process has that id. Both callers treat Empty as not found and throw.
        /// </summary>
        private Guid GetInstanceIdByAbortedProcessId(Guid abortedProcessId)
        {
            using (PriroroContext c = new PriroroContext())
            {
                AbortedProcess ap = c.AbortedProcesses.AsNoTracking().SingleOrDefault(i => i.Id == abortedProcessId);
                if (ap != null)
                    return ap.InstanceId;
            }

            return Guid.Empty;
        }
		#endregion

		#region GetBackUrl
		private string GetBackUrl()
		{
			// BackUrl comes from the request and is used only if IsLocalUrl accepts it; otherwise
			// the process list is the target.
			string backUrl = Request["BackUrl"];
			if (IsLocalUrl(backUrl))
				return backUrl;

			return "~/Process/List.aspx";
		}

		private static bool IsLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url) || url.Any(ch => char.IsControl(ch) || char.IsWhiteSpace(ch)))
				return false;

			string path = url.Replace('\\', '/');
			if (path.StartsWith("//"))
				return false;

			int end = path.IndexOfAny(new[] { '/', '?', '#' });
			string head = end < 0 ? path : path.Substring(0, end);
			return head.IndexOf(':') < 0;
		}
		#endregion

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
            this.dgProcess.ItemCommand += new DataGridCommandEventHandler(this.dgProcess_ItemCommand);
		}
		#endregion

		#region GetProcessID
		private Guid GetProcessID(DataGridItem item)
		{
			// Requires the grid's first column to render the process id as plain text; new Guid
			// throws on anything else.
			return new Guid(item.Cells[0].Text);
		}
		#endregion

		#region dgProcess_ItemCommand
		private void dgProcess_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
            try
            {
                // Commands with any other name fall through and do nothing.
                if (e.CommandName == "Execute")
                {
                    Guid processID = GetProcessID(e.Item);
                    AdministratorService service = ServiceLocator.GetService();

                    using (PriroroContext c = new PriroroContext())
                    {
                        // The process id comes from the posted grid row, so its ownership is
                        // checked here, apart from the Page_Load checks.
                        Process process = c.Processes.AsNoTracking().Single(p => p.Id == processID);
                        if (process.CustomerId != SessionData.ConsumerID) throw new Exception($"Process {processID} not owned by current customer.");
                    }

                    // This reads AbortedProcessID from the query string only, and checks it before
                    // any instance id, so the aborted-process path wins when both are given.
                    if (!string.IsNullOrEmpty(Request.QueryString["AbortedProcessID"]))
                    {
                        string abortedProcessIds = Request.QueryString["AbortedProcessID"];
                        var ids = abortedProcessIds.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                                                               .Select(s => new Guid(s))
                                                               .ToArray();
                        using (PriroroContext c = new PriroroContext())
                        {
                            foreach (var id in ids)
                            {
                                Guid instanceId = GetInstanceIdByAbortedProcessId(id);
                                if (instanceId == Guid.Empty)
                                    throw new Exception($"Can not find the requested instance for AbortedProcessID {id}");

                                Instance instance = c.Instances.AsNoTracking().Single(i => i.Id == instanceId);
                                if (instance.CustomerId != SessionData.ConsumerID) throw new Exception($"Instance {instance.RefId} not submitted by current customer.");
                            }
                        }
                        // Reached only after every id has passed the loop above, so each aborted
                        // process handed to the service was checked first.
                        service.CancelAbortedProcessAndExecuteOther(ids, processID);
                    }
                    else
                    {
                        // When no instance id resolves, the Guid.Empty value skips the ownership
                        // check below and is passed to the service as it is.
                        Guid instanceID = GetInstanceID();
                        if (instanceID != Guid.Empty)
                        {
                            using (PriroroContext c = new PriroroContext())
                            {
                                Instance instance = c.Instances.AsNoTracking().Single(i => i.Id == instanceID);
                                if (instance.CustomerId != SessionData.ConsumerID) throw new Exception($"Instance not submitted by current customer.");
                            }
                        }
                        service.ExecuteProcessOnInstanceByInstanceIDAndProcessID(instanceID, processID);
                    }

                    // endResponse false lets the request finish normally, so no thread-abort
                    // exception is raised inside this try block.
                    Response.Redirect(GetBackUrl(), false);
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
		    }
		#endregion
	}
}
