/*
 * Lets a logged-in consumer run the Mimelio data import on the administrator service, either
 * waiting for it or only starting it, and reports the outcome in one of two labels. Page_Load
 * blanks both labels on every request and turns away anyone without a consumer session. The button
 * handler checks the session again before it calls the service.
 */
using eDocument.Server.Administrator;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace eDocument.Server.Administrator.Mimelio
{
	using Services = global::eDocument.Server.Administrator.eDocument.Server.Services;
	public class Tasks : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Button btnImport;
		protected System.Web.UI.HtmlControls.HtmlInputCheckBox cbAsync;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblOKMessage;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Labels keep their text in view state, so both are cleared here and each postback
			// shows only the message of its own click.
			lblOKMessage.Text = "";
			lblMessage.Text = "";
			if(!SessionData.IsConsumerLoggedIn ) 
			{
				Response.Redirect("~/Forbidden.aspx");
			}
		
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

		protected void btnImport_Click(object sender, System.EventArgs e)
		{
			if(!SessionData.IsConsumerLoggedIn ) 
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			try
			{
				Services.AdministratorService service = ServiceLocator.GetService();
				// When the box is checked, the Begin form is called with no callback and no state,
				// so the page returns without waiting for the import. Only errors raised while
				// starting it reach the catch below, and the same success text is shown in both
				// cases.
				if(cbAsync.Checked)
				{
					service.BeginImportDataFromMimelio(null, null);
				}
				else
				{
					service.ImportDataFromMimelio();
				}
				lblOKMessage.Text = "Import command sent to eDocument Server. The EventViewer contains more information about the execution.";
			}
			catch(Exception ex)
			{
				lblMessage.Text = "An error occured: " + ex.Message + " The EventViewer contains more information.";
			}

		}
	}
}
