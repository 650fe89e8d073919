/*
 * Lists the executed processes of one document instance, named by the query string, for a
 * logged-in administrator. Page_Load sets the service field before binding, and the row handler
 * reuses that field to look up each row's process name, so binding must come after the assignment.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.eDocumentInstance
{
	using Services = global::eDocument.Server.Administrator.eDocument.Server.Services;
	public class ExecutedProcess : System.Web.UI.Page
	{
		private Guid eDocumentInstanceID;
		private Services.AdministratorService service;


		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid dgExecutedProcess;
		protected System.Web.UI.WebControls.Label lblMessage;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn)
			{
				// Redirect ends the request here, so a user who is not logged in never reaches the
				// service calls.
				Response.Redirect("~/Forbidden.aspx");
			}
			try
			{
				service = ServiceLocator.GetService();
				eDocumentInstanceID = new Guid( Request.QueryString["eDocumentInstanceID"]) ;
				BindGrid();			
			}
			catch(Exception ex)
			{
				// Catches a missing or malformed query-string ID and any failure during binding,
				// including errors from the row handler, and shows the message instead.
				lblMessage.Text = "An error occured: " + ex.Message;
			}
		}

		private Guid GetProcessID(DataGridItem item)
		{
			// Expects the second cell to hold the process ID as GUID text; any other text throws.
			return new Guid(item.Cells[1].Text);
		}


		private void BindGrid()
		{
			Services.eDocumentDataSet ds = service.GetExecutedProcessByEDocumentInstanceID(eDocumentInstanceID);
			dgExecutedProcess.DataSource = ds.ExecutedProcess;
			dgExecutedProcess.DataBind();
		}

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
			this.dgExecutedProcess.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgExecutedProcess_ItemDataBound);
		}
		#endregion

		private void dgExecutedProcess_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.AlternatingItem ||	e.Item.ItemType == ListItemType.Item)
			{
				Guid processID = GetProcessID(e.Item);
				Services.eDocumentDataSet ds = service.GetProcessByProcessID(processID);
				// With no matching process, the third cell keeps its bound text.
				if(ds.Process.Count != 0)
				{
					e.Item.Cells[2].Text = ds.Process[0].Name;
				}
			}
		}
	}
}
