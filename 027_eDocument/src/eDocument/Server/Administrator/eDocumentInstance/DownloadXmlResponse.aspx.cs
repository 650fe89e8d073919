/*
 * Returns the stored XML of one eDocument instance as the whole HTTP response, for an
 * administrator. Page_Load builds a GetInstanceXmlRequest from the session consumer's credentials
 * and the query string, then asks the administrator service for the XML. On success it writes the
 * XML as text/xml and closes the response; on failure it writes a one-line message instead.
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
	public class DownloadXmlResponse : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			string requestId = Guid.NewGuid().ToString();
			Services.AdministratorService serviceAdmin = ServiceLocator.GetService();
			Services.GetInstanceXmlRequest request =
				new Services.GetInstanceXmlRequest();
			request.Credentials = new Services.Credentials();
			request.Credentials.Username = SessionData.CurrentConsumer.Username; 
			request.Credentials.Password = SessionData.CurrentConsumer.Password;
			// The Guid constructor throws when eDocumentInstanceID is missing or malformed, and
			// nothing in this method catches it.
			request.eDocumentInstanceID = new Guid(Request.QueryString["eDocumentInstanceID"]);
			request.RequestID = Guid.NewGuid().ToString();
			// Authorization is skipped in the request, and SubmitUser is left null.
			request.SkipAuthorization = true;
			request.SubmitUser = null;

			// A subscriber is passed only when the query names one other than the logged-in
			// consumer; naming the session's own consumer leaves SubscriberConsumerID unset.
			if(!string.IsNullOrEmpty(Request.QueryString["SubscriberConsumerID"]) )
			{
				Guid subscriberConsumerID = new Guid(Request.QueryString["SubscriberConsumerID"]);
				if (subscriberConsumerID != SessionData.ConsumerID)
				{
					request.SubscriberConsumerID = subscriberConsumerID;
				}
			}
			

			Services.GetInstanceXmlResponse response = serviceAdmin.GetInstanceXml(request);
			if(response.IsSuccess)
			{
				// Encoding, content type and identity transfer encoding are set before anything is
				// written. Flush then Close send the XML and end the connection, so no page markup
				// follows it.
				this.ResponseEncoding = "UTF-8";
				this.Response.ContentType = "text/xml";
				this.Response.AddHeader("Transfer-Encoding", "identity");
				this.Response.Write(response.Xml);
				this.Response.Flush();
				this.Response.Close();
			}
			else
			{
				this.Response.Write(
					string.Format("Failed to get instance xml for instance: {0} - {1}", request.eDocumentInstanceID, response.Message)
					);
				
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
	}
}
