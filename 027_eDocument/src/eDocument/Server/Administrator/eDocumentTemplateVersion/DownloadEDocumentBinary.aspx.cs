/*
 * Streams a template version's stored source to the browser, chosen by the
 * eDocumentTemplateVersionID query string. The service response may carry either a binary or JSON.
 * A binary takes precedence and is sent as an attachment named after the version id with a
 * .priroro extension, while JSON is written inline.
 */
#region Using
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eDocument.Model;

using eDocument.Server.Administrator.eDocument.Server.Services;
#endregion

namespace eDocument.Server.Administrator.eDocumentTemplateVersion
{
    public class DownloadEDocumentBinary : System.Web.UI.Page
	{
		protected HtmlForm Form1;

		#region Override methods

		protected void Page_Load(object sender, System.EventArgs e)
		{
			#region Auth

			if(!Authorizor.IsAuthorized())
			{
				Response.Redirect("~/Forbidden.aspx");
			}

			#endregion

			var adminService = ServiceLocator.GetService();
			var eDocumentTemplateVersionID = new Guid(Request.QueryString["eDocumentTemplateVersionID"]);
			// A query string value that is missing or is not a GUID throws before the service is
			// called.
			var response = adminService.GetTemplateVersionSourceFile(eDocumentTemplateVersionID);

			if(response.Binary != null)
			{
				Response.ContentType = "application/octet-stream";
				Response.AddHeader("Content-Disposition", "attachment; filename=\"" + eDocumentTemplateVersionID + ".priroro" + "\"");
				
				Response.OutputStream.Write(response.Binary, 0, response.Binary.Length);
				
				// Flushing and closing sends the bytes and ends the connection, so no page markup
				// is added after the file.
				Response.Flush();
				Response.Close();
			}
			else if(response.Json != null)
			{
				Response.ContentType = "application/json";
				Response.Write(response.Json);
				Response.Flush();
				Response.Close();
			}
			else
			{
				// This plain-text message is the only output when the response has neither a
				// binary nor JSON.
				Response.Write("No eDocument template version binary/JSON for the given template version id: " + Request.QueryString["eDocumentTemplateVersionID"]);
			}
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{

		}

		#endregion
	}
}
