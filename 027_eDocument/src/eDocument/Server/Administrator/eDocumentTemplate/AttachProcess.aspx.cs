/*
 * Lets an administrator choose processes to attach to one eDocument template. On the first load it
 * lists the consumer's processes, minus any found in the Session dataset dsExclude, and stores how
 * many were excluded as the next sequence number. btnAttach_Click builds one
 * ProcessOnEDocumentTemplate row for each checked grid row, numbering them from that count. It
 * saves them with Update and returns to the template details page. Cancelling returns to the same
 * page without saving.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for Details.
	/// </summary>
	public class AttachProcess : System.Web.UI.Page
	{
		#region form controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid dgProcesses;
		protected System.Web.UI.WebControls.Label lblNoProcessesMessage;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.Button btnAttach;
		protected System.Web.UI.WebControls.Label lblMessage;
		#endregion

		/// <summary>
		/// Filled only during the first load and not kept across postbacks.
		/// </summary>
		private eDocumentDataSet dsAll;
		/// <summary>
		/// Kept in Session rather than a field, so the count set on the first load is still there
		/// at the attach postback; a missing entry reads as 0.
		/// </summary>
		private int CurrentProcessCount
		{
			get 
			{
				object v = Session["currentProcessCount"];
				if(v == null)
				{
					return 0;
				}
				else
				{
					return (int) v;
				}
			}
			set
			{
				Session["currentProcessCount"] = value;
			}
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");	
			}
				
			if (!IsPostBack)
			{ 			
				AdministratorService s = ServiceLocator.GetService();
				dsAll = s.GetProcesses(SessionData.ConsumerID);
				eDocumentDataSet ds =  (eDocumentDataSet) Session["dsExclude"];
				// A null dsExclude means nothing is excluded, and sequence numbers start at 0.
				CurrentProcessCount = ds != null ? ds.Process.Count : 0;
				
				if(ds != null)
				{
					ArrayList rowsToRemove = new ArrayList();
					// Each excluded process is looked up by ID, so the row removed is the matching
					// row of dsAll, not the row from dsExclude.
					foreach(eDocumentDataSet.ProcessRow pRow in ds.Process)
						rowsToRemove.Add(dsAll.Process.FindByProcessID(pRow.ProcessID));

					foreach(eDocumentDataSet.ProcessRow pRow in rowsToRemove)
						dsAll.Process.RemoveProcessRow(pRow);
				}
				

						
			
				// Select with a null filter returns every remaining row, sorted by Name.
				dgProcesses.DataSource = dsAll.Process.Select(null, "Name ASC");
				dgProcesses.DataBind();

				// With no processes left, the grid is hidden, the empty message is shown and
				// attaching is disabled.
				if(dsAll.Process.Count == 0)
				{
					dgProcesses.Visible = false;
					lblNoProcessesMessage.Visible = true;
					btnAttach.Enabled = false;
				}
				else
				{
					dgProcesses.Visible = true;
					lblNoProcessesMessage.Visible = false;
					btnAttach.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Takes the second control of the second cell as the check box, so the grid template must
		/// keep that layout, or the cast or the index fails.
		/// </summary>
		private bool IsSelected(DataGridItem item)
		{
			CheckBox check = (CheckBox) item.Cells[1].Controls[1];

			return check.Checked;
		}

		/// <summary>
		/// The first cell must show the process GUID as plain text.
		/// </summary>
		private Guid GetProcessID(DataGridItem item)
		{
			return new Guid(item.Cells[0].Text);
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + Request.QueryString["eDocumentTemplateID"]);
		}

		protected void btnAttach_Click(object sender, System.EventArgs e)
		{
			eDocumentDataSet insertSet = new eDocumentDataSet();
			
			insertSet.EnforceConstraints = false;

			
			foreach(DataGridItem item in dgProcesses.Items)
			{
				// Header, footer and separator items are skipped; only data rows carry check
				// boxes.
				if(item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
				{
					if(this.IsSelected(item))
					{
						eDocumentDataSet.ProcessOnEDocumentTemplateRow processOnEDocumentTemplateRow = insertSet.ProcessOnEDocumentTemplate.NewProcessOnEDocumentTemplateRow();
						processOnEDocumentTemplateRow.ProcessOnEDocumentTemplateID = Guid.NewGuid();
						processOnEDocumentTemplateRow.ProcessID = this.GetProcessID(item);
						processOnEDocumentTemplateRow.eDocumentTemplateID = new Guid(Request.QueryString["eDocumentTemplateID"]);
						// Each row takes the current count and then advances the session value.
						// For example, with 2 already attached and two rows checked, the rows get
						// sequences 2 and 3, and the stored count becomes 4.
						processOnEDocumentTemplateRow.Sequence = CurrentProcessCount++;
						processOnEDocumentTemplateRow.IsAsync = true;
						processOnEDocumentTemplateRow.Comment = ""; // må settes til "" istedenfor dbman (null) 
						insertSet.ProcessOnEDocumentTemplate.AddProcessOnEDocumentTemplateRow(processOnEDocumentTemplateRow);
					}
				}
			}


			// When nothing is checked, no service call is made.
			if(insertSet.ProcessOnEDocumentTemplate.Count == 0)
			{
				// Skal ikke gjøre noe ...
				Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + Request.QueryString["eDocumentTemplateID"]);
			}
			else
			{ 
				AdministratorService s = ServiceLocator.GetService();
				try
				{
					
					// Only the new link rows are sent. If Update throws, the error is shown, and
					// the session count has already been advanced by the rows built above.
					s.Update(insertSet);
					Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + Request.QueryString["eDocumentTemplateID"]);
				}
				catch(Exception ex)
				{
					lblMessage.Text = "Failed to attach the selected processes. An error occured: " + ex.Message;
				}
			}

		}
	}
}
