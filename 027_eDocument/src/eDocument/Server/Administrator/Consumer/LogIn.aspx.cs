/*
 * Logs a consumer in by username and password. On success it loads the matching customer entity
 * into the session and marks the session as both consumer and administrator. A new installation
 * with no consumer sends the visitor to the create page instead.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator.eDocument.Server.Services;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.Consumer {
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for LogIn.
	/// </summary>
	public class LogIn : System.Web.UI.Page {
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtUsername;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Button btnLogin;
		protected System.Web.UI.WebControls.Label lblMessage;

		#region Web Form Designer generated code


		protected void Page_Load(object sender, System.EventArgs e) {
			// Redirect with false does not end the request, so the rest of Page_Load still runs.
			if (ServiceLocator.GetService().IsNewInstallation())
				Response.Redirect("~/Consumer/Create.aspx", false);
			txtUsername.Focus();
		}


		protected override void OnInit(EventArgs e) {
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
		private void InitializeComponent() {
		}
		#endregion



		protected void btnLogin_Click(object sender, System.EventArgs e) {
			// The session is cleared first, so a failed attempt also ends any earlier login.
			SessionData.Reset();

			AdministratorService Service = ServiceLocator.GetService();

			eDocumentDataSet ds = Service.GetConsumer(txtUsername.Text, txtPassword.Text);

			// A null data set means that no consumer matched the username and password.
			if(ds != null) {
				// The first consumer row supplies the ID for loading the customer entity. Single
				// throws if no customer, or more than one, has that Id.
				Guid consumerID = ds.Consumer[0].ConsumerID;
				using (var db = new global::eDocument.Model.PriroroContext())
					SessionData.CurrentConsumer = db.Customers.Single(c => c.Id == consumerID);
				SessionData.IsConsumerLoggedIn = true;
				SessionData.IsAdministratorLoggedIn = true;
			}
            
			// IsConsumerLoggedIn is false here only when no consumer matched, because Reset ran
			// first.
			if(!SessionData.IsConsumerLoggedIn)
				lblMessage.Text = "Not authenticated.";
			else
				Response.Redirect("~/ConsumerIndex.aspx", false);
		}
	}
}
