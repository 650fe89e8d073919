/*
 * Returns the XSD stored for a template version as text/xml. The version is chosen by the
 * eDocumentTemplateVersionID query string, and a plain message is written when the service has no
 * XSD for it.
 */
#region Using
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
#endregion

namespace eDocument.Server.Administrator.eDocumentTemplateVersion
{
    public class DownloadXsd : System.Web.UI.Page
    {
		protected HtmlForm Form1;

        protected void Page_Load(object sender, EventArgs e)
        {
			#region Auth
			if(!Authorizor.IsAuthorized())
			{
				Response.Redirect("~/Forbidden.aspx");
			}
			#endregion

			var service = ServiceLocator.GetService();
			var xsd = service.GetEDocumentTemplateVersionXsd(new Guid(Request.QueryString["eDocumentTemplateVersionID"]));

			if(xsd != null)
			{
				XmlDocument xml = new XmlDocument();
				// The schema is parsed only as a check: text that is not well-formed XML throws
				// here before anything is written.
				xml.LoadXml(xsd);

				Response.ContentType = "text/xml";

				Response.Write(xsd);
				Response.Flush();
				Response.Close();
			}
			else
			{
				Response.Write("No eDocument template version binary for the given eDocument template version id: " + Request.QueryString["eDocumentTemplateVersionID"]);
			}
        }

		
		#region Override methods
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
