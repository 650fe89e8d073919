/*
 * Lists the submitted versions of one eDocument template in a grid, for administrators only.
 * Page_Load clears the message and redirects non-administrators. It then reads eDocumentTemplateID
 * from the query string and calls BindGrid, which fetches the version list items from the service
 * and binds them. A bad GUID or a service failure is caught and shown in lblMessage instead of the
 * grid.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.eDocumentInstance
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for DownloadAggregatedXmlResponse.
	/// </summary>
	public class DownloadAggregatedXmlResponse : System.Web.UI.Page
	{
		private eDocumentDataSet ds;
		private AdministratorService service;
		private Guid eDocumentTemplateID;

		#region Web Form Controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid dgInstances;
		protected System.Web.UI.WebControls.Label lblMessage;
		#endregion
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Cleared first because a label's text persists in view state, so an error from an
			// earlier request would otherwise stay on screen.
			lblMessage.Text = "";

			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			try
			{
				eDocumentTemplateID = new Guid(Request.QueryString["eDocumentTemplateID"]);
				BindGrid();
			}
			catch (Exception ex)
			{
				lblMessage.Text = "An error occured: " + ex.Message;
			}
		}


		/// <summary>
		/// Also fills the service and ds fields, and it runs on every load, postbacks included, so
		/// the grid is always rebuilt from fresh data.
		/// </summary>
		private void BindGrid()
		{
			service = ServiceLocator.GetService();
			ds = service.GetSubmittedEDocumentTemplateVersionListItemByEDocumentTemplateID(eDocumentTemplateID);
			dgInstances.DataSource = ds.SubmittedEDocumentTemplateVersionListItem;
			dgInstances.DataBind();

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

		}
		#endregion
	}
}
