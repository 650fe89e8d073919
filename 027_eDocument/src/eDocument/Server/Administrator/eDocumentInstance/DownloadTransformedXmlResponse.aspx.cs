/*
 * Returns an eDocument instance's XML, with the XSL transform applied, as text/xml to an
 * administrator. Page_Load builds a GetInstanceXmlRequest from the session consumer's credentials
 * and from the eDocumentInstanceID, ProcessID and SubscriberConsumerID query values. It sends the
 * request through the service and writes either the XML or the failure message with the instance
 * ID.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;


    namespace eDocument.Server.Administrator.eDocumentInstance
{
	/// <summary>
	/// Summary description for DownloadTransformedXmlResponse.
	/// </summary>
	public class DownloadTransformedXmlResponse : System.Web.UI.Page
	{
		#region Web Form Controls
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");	
			}

			var service = ServiceLocator.GetService();
			GetInstanceXmlRequest request = new GetInstanceXmlRequest();
			request.Credentials = new Credentials();
			request.Credentials.Username = SessionData.CurrentConsumer.Username;
			request.Credentials.Password = SessionData.CurrentConsumer.Password;
			request.eDocumentInstanceID = new Guid(Request.QueryString["eDocumentInstanceID"]);
			// Each call gets a fresh request ID string.
			request.RequestID = Guid.NewGuid().ToString();
			request.SkipAuthorization = true;
			request.SubmitUser = null;
			request.PerformXslTransform = true;
			// ProcessID and SubscriberConsumerID are both required; a missing or malformed value
			// throws before the service is called.
			request.ProcessID = new Guid( Request.QueryString["ProcessID"]);
			
			
			
			Guid subscriberID = new Guid(Request.QueryString["SubscriberConsumerID"]);

			// SubscriberConsumerID is set only when it differs from the logged-in consumer, so a
			// request for one's own consumer leaves the property at its default.
			if(subscriberID != SessionData.ConsumerID)
			{
				request.SubscriberConsumerID = subscriberID;
			}
						
			GetInstanceXmlResponse response = service.GetInstanceXml(request);
			
			if(response.IsSuccess)
			{
				Response.ContentType = "text/xml";

				Response.Write(response.Xml);

				// Write the file to the Response
				Response.Flush();
				Response.Close();
			}
			else
			{
				Response.Write(String.Format("Failed to get instance xml for instance: {0} - {1}",request.eDocumentInstanceID,response.Message));
			}
		}
	}
}
