/*
 * Returns the aggregated XSD of one template version as text/xml to a logged-in administrator.
 * Page_Load redirects other callers and asks the service for the schema string by the
 * eDocumentTemplateVersionID query value. It writes the schema, or a message with the requested ID
 * when the result is null.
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

namespace eDocument.Server.Administrator.eDocumentInstance
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for DoDownloadAggregatedXsd.
	/// </summary>
	public class DoDownloadAggregatedXsd : System.Web.UI.Page
	{
		#region Web Form Controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{

			// The redirect ends the request, so the service is never called without an
			// administrator session.
			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");
			}
			AdministratorService service = ServiceLocator.GetService();
			// The query value must be a valid GUID, or the constructor throws before the service
			// is called.
			string xsd = service.GetAggregatedXSDAsString(new Guid(Request.QueryString["eDocumentTemplateVersionID"]));

			if (xsd != null)
			{
				Response.ContentType = "text/xml";
				Response.Write(xsd);
				// Write the file to the Response
				Response.Flush();
				// Closing after the flush keeps page markup from being appended to the schema
				// text.
				Response.Close();
			}
			else
			{
				Response.Write("No eDocument template version binary for the given eDocument template version id: " + Request.QueryString["eDocumentTemplateVersionID"]);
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
