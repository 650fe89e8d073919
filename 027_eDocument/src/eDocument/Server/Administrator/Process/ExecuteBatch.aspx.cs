/*
 * Runs one chosen process over a batch of instances whose ids are held in session under
 * eDocumentInstanceIDs as a semicolon-separated string. Page_Load checks authorization and fills
 * the grid of the consumer's processes only on the first load. The grid's Execute command calls
 * the administrator service once per instance id and then redirects to the instance search page.
 * The session list is cleared after every command, whether it succeeded or failed, so a later
 * command finds no list.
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

	/// <summary>
	/// This excutes multile instances in the same process execute.
	/// Normaly multiple intances will cascade the process steps due to the wait for service interval
	/// </summary>
	public class ExecuteBatch : System.Web.UI.Page
	{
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
                // Cleared on each request so that a batch error from an earlier postback does not
                // stay visible.
                lblMessage.Text = string.Empty;
                // Binding only on the first load leaves the grid rows to view state, which keeps
                // them available for the Execute command on postback.
                if (!IsPostBack)
                {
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
                var consumerID = SessionData.ConsumerID;
                List<Process> processes = c.Processes.Where(p => p.CustomerId == consumerID).OrderBy(p => p.Name).ToList();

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

		#region GetInstanceIDs
		private string GetInstanceIDs()
		{
			// Returns null when nothing is stored under the key, and the cast throws if the stored
			// value is not a string.
			return (string)Session["eDocumentInstanceIDs"];
		}
		#endregion

		#region GetProcessID
		private Guid GetProcessID(DataGridItem item)
		{
			return new Guid(item.Cells[0].Text);
		}
		#endregion


		#region GetBackUrl
		private string GetBackUrl()
		{
			return "~/eDocumentInstance/Search.aspx";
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

		#region dgProcess_ItemCommand
		private void dgProcess_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
            // Declared outside the try so that the catch can report which instance was being
            // processed when the failure happened.
            string id = string.Empty;
            try
            {
                if (e.CommandName == "Execute")
                {
                    Guid processID = GetProcessID(e.Item);
                    string ids = GetInstanceIDs();
                    // Split keeps empty entries; for example, "a;;b;" gives four items, two of
                    // them empty, and the length check below skips those.
                    string[] instanceIDs = ids.Split(';');

                    if (instanceIDs != null && instanceIDs.Length > 0)
                    {
                        AdministratorService service = ServiceLocator.GetService();
                        foreach (string sid in instanceIDs)
                        {
                            if (sid != null && sid.Length > 0)
                            {
                                id = sid;
                                // Instances run one at a time. If one throws, those before it have
                                // already run and the rest are skipped.
                                service.ExecuteProcessOnInstanceByInstanceIDAndProcessID(new Guid(sid), processID);
                            }
                        }
                    }

                    // endResponse false means no abort exception is raised inside the try, so the
                    // catch is not reached.
                    Response.Redirect(GetBackUrl(), false);
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message + " currentID = " + id;
            }
            finally
            {
                // Runs after success and failure alike, so the stored id list serves one Execute
                // command at most.
                Session["eDocumentInstanceIDs"] = null;
            }
		    }
		#endregion
	}
}
