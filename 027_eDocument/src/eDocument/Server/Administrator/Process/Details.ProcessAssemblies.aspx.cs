/*
 * Shows the name of one process and its assemblies, loaded through the administrator web service
 * rather than the database context. Page_Load checks the administrator session, parses ProcessID
 * from the query string and gets a service proxy from ServiceLocator. On the first request only,
 * BindAll then fills the label and the grid from the returned data set.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace eDocument.Server.Administrator.Process
{
	public class Details : System.Web.UI.Page
	{

		private Guid processID;
		private Services.AdministratorService serviceAdmin;
		private Services.eDocumentDataSet ds;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid dgAssemblies;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblProcessName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Anyone without an administrator session is sent to the forbidden page.
			if(!SessionData.IsAdministratorLoggedIn ) Response.Redirect("~/Forbidden.aspx");
			processID = new Guid(Request.QueryString["ProcessID"] );
			serviceAdmin = ServiceLocator.GetService();

			if(!Page.IsPostBack)
			{
				BindAll();				
			}
		}

		private void BindAll()
		{
			lblMessage.Text = "";

			ds = serviceAdmin.GetProcessAssemblies(processID);
			// An empty Process table means the id is unknown; the message is shown and the grid
			// stays unbound.
			if(ds.Process.Count == 0)
			{
				lblMessage.Text = "Fant ingen prosess med denne id'en";
				return;
			}
			// The name is HTML-encoded because a Label writes its text into the page as markup.
			lblProcessName.Text = HttpUtility.HtmlEncode(ds.Process[0].Name);
			dgAssemblies.DataSource = ds.ProcessAssembly;
			dgAssemblies.DataBind();
	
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
