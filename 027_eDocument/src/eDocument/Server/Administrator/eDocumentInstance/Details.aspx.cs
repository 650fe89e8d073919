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
	/// Summary description for Details.
	/// </summary>
	public class Details : System.Web.UI.Page
	{
		private System.Guid eDocumentTemplateID;
		private AdministratorService service;

		#region Web Form Controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblEDocumentTemplateName;
		protected System.Web.UI.WebControls.DataGrid dgInstances;
		protected System.Web.UI.WebControls.Label lblMessage;
		#endregion
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");
			}
			try
			{
				service = ServiceLocator.GetService();
				eDocumentTemplateID = new Guid(Request.QueryString["eDocumentTemplateID"]);
				eDocumentDataSet templateDataSet = service.GetEDocumentTemplateByEDocumentTemplateID(eDocumentTemplateID);

				if (templateDataSet.eDocumentTemplate.Count != 0)
				{
					lblEDocumentTemplateName.Text = templateDataSet.eDocumentTemplate[0].Name;
				}
				BindGrid();
			}
			catch(Exception ex)
			{
				lblMessage.Text = "An error occured: " + ex.Message;
			}
		}


		private System.Guid getEDocumentInstanceID(DataGridItem item)
		{
			return new Guid(item.Cells[0].Text);
		}

		private void BindGrid()
		{
			eDocumentDataSet ds = service.GetSubmittedEDocumentInstanceListItemByEDocumentTemplateID(eDocumentTemplateID);
			// The table's view, as data binding takes a table; Mono's grid would bind the typed rows, whose
			// accessors throw on a null column (an instance sent without a user).
			dgInstances.DataSource = ds.SubmittedEDocumentInstanceListItem.DefaultView;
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
			this.dgInstances.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgInstances_ItemCommand);

		}
		#endregion

		private void dgInstances_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			if(e.CommandName == "ProcessDetails")
			{
				Response.Redirect("ExecutedProcess.aspx?eDocumentInstanceID=" + getEDocumentInstanceID(e.Item).ToString());
			}
		}
	}
}
