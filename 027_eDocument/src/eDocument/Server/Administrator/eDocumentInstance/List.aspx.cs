/*
 * Shows, per eDocument template, how many instances the session's consumer has submitted, and
 * sends the administrator to a details page for a chosen template. The grid is rebound from the
 * service on every request. That rebinding also fills the ds field, which the sort and command
 * handlers read later in the same request.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace eDocument.Server.Administrator.eDocumentInstance
{
	using Services = global::eDocument.Server.Administrator.eDocument.Server.Services;
	public class List : System.Web.UI.Page
	{
		private Services.eDocumentDataSet ds;
		private Services.AdministratorService service;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid dgInstances;
		protected System.Web.UI.WebControls.Label lblMessage;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");
			}
			// The grid is rebound on postbacks too because grid events fire after Page_Load, and
			// the sort handler uses ds, which is only set here.
			BindGrid();
		}

		private void BindGrid()
		{
			service = ServiceLocator.GetService();
			ds = service.GetEDocumentTemplateSubmittedInstanceCountListItem(SessionData.ConsumerID);
			dgInstances.DataSource = ds.eDocumentTemplateSubmittedInstanceCountListItem;
			dgInstances.DataBind();
		}

		private Guid GetEDocumentTemplateID(DataGridItem item)
		{
			Guid id = new Guid(item.Cells[0].Text);
			return id;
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
			this.dgInstances.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgInstances_ItemCommand);
			this.dgInstances.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.dgInstances_SortCommand);

		}
		#endregion

		private void dgInstances_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{

			// Select with a null filter returns every row, ordered by the clicked column's sort
			// expression. The order is not kept, so the next request binds the service's order
			// again.
			dgInstances.DataSource = ds.eDocumentTemplateSubmittedInstanceCountListItem.Select(null,e.SortExpression);
			dgInstances.DataBind();

		}
		
		private void dgInstances_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Other commands, including the grid's own sort command, fall through untouched.
			if(e.CommandName == "Details")
			{
				// The template ID is read from the first cell's text, so that column must render
				// the GUID.
				Response.Redirect("~/eDocumentInstance/Details.aspx?eDocumentTemplateID=" + GetEDocumentTemplateID(e.Item).ToString());
			}
		}

	}
}
