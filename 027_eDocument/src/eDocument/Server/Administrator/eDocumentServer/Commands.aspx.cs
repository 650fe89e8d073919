/*
 * Offers three maintenance commands to a logged-in consumer: starting a zip code update,
 * synchronizing the template repository and reading resource files. Each button handler repeats
 * the login check and gets a service from ServiceLocator. It calls that service with the session's
 * ConsumerID and reports success in lblOKMessage or the exception text in lblMessage. Both labels
 * are cleared on every load, so only the current action's result shows.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Brevity;

namespace eDocument.Server.Administrator.eDocumentServer
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for Commands.
	/// </summary>
	public class Commands : System.Web.UI.Page
	{
		#region form controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Button btnUpdateZipCodes;
		protected System.Web.UI.WebControls.Button btnSyncTemplateRepository;
		protected System.Web.UI.WebControls.Button btnReadResources;
		protected System.Web.UI.WebControls.Label lblOKMessage;
		protected System.Web.UI.WebControls.Label lblMessage;
		#endregion Form controls
	

		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			lblOKMessage.Text = "";
			// This check admits any logged-in consumer, not only an administrator session.
			if(!SessionData.IsConsumerLoggedIn)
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

		protected void btnUpdateZipCodes_Click(object sender, System.EventArgs e)
		{
			if(!SessionData.IsConsumerLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");	
			}
			try
			{
				AdministratorService s = ServiceLocator.GetService();
				// The Begin call passes no callback or state and returns without waiting, so the
				// message reports only that the update started; its outcome is not observed here.
				s.BeginUpdateZipCodes(SessionData.ConsumerID, null, null);
				lblOKMessage.Text = "eDocument Server har begynt oppdateringen av postadresser. Se hendelsesloggen for mer informasjon.";
			}
			catch(Exception ex)
			{
				lblMessage.Text = "An error occured: " + ex.Message;
			}
		}

		protected void btnSyncTemplateRepository_Click(object sender, System.EventArgs e)
		{
			if(!SessionData.IsConsumerLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");	
			}
			try
			{
				AdministratorService s = ServiceLocator.GetService();
				// The call runs synchronously, so the confirmation is set only after the sync
				// returns without throwing.
				s.SyncTemplateRepository(SessionData.ConsumerID);
				lblMessage.Text = "Synkroniseringen er utført.";
			}
			catch(Exception ex)
			{
				lblMessage.Text = "An error occured: " + ex.Message;
			}
		}

		protected void btnReadResources_Click(object sender, System.EventArgs e)
		{
			if(!SessionData.IsConsumerLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");	
			}
			try
			{
				AdministratorService s = ServiceLocator.GetService();
				string output = s.ReadResources(SessionData.ConsumerID);
				lblOKMessage.Text = "Lesing av ressursfiler utført.";
				// A non-empty result is treated as problems to show: it goes through FormatWith
				// with a table template and is shown in lblMessage alongside the OK text, while an
				// empty or null result shows the OK text alone.
				if(!string.IsNullOrEmpty(output))
				{
					lblMessage.Text = "<table border=1 style='color: red'>{0}</table>".FormatWith(output);
				}
			}
			catch(Exception ex)
			{
				lblMessage.Text = "An error occured: " + ex.Message;
			}
		}
	}
}
