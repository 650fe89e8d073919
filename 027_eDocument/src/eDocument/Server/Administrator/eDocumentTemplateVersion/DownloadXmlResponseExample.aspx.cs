/*
 * Streams the sample XML response of one template version, chosen by the
 * eDocumentTemplateVersionID query value, to the browser as text/xml. When the service returns
 * null, it writes a plain message instead.
 */
using System;
using eDocument.Server.Administrator.eDocument.Server.Services;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.eDocumentTemplateVersion
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	public class DownloadXmlResponseExample : System.Web.UI.Page
	{
		protected HtmlForm Form1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!Authorizor.IsAuthorized(false, false))
			{
				// Redirect ends the request by default, so the lookup below runs only for
				// authorized users.
				Response.Redirect("~/Forbidden.aspx");
			}
			AdministratorService service = ServiceLocator.GetService();
			// new Guid throws on a missing or malformed id.
			string xmlResponseExample = service.GetEDocumentTemplateVersionXmlResponseExample(new Guid(Request.QueryString["eDocumentTemplateVersionID"]));
		    if (xmlResponseExample != null)
			{
				Response.ContentType = "text/xml";
                Response.Write(xmlResponseExample);
                Response.Flush();
				// Close ends the connection after the flush, so nothing the page renders later
				// reaches the client.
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
