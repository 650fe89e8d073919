/*
 * Streams one eDocument instance's PDF as a download, for administrators only. Page_Load looks up
 * the instance's template, and its FriendlyPDFResponse flag chooses between the friendly and the
 * standard PDF call. The bytes are written with an attachment header named after the instance
 * GUID. When the service returns null, a text message naming the instance is written instead.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.eDocumentInstance
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for DownloadPdfResponse.
	/// </summary>
	public class DownloadPdfResponse : System.Web.UI.Page
	{

		#region Web Form Controls
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");	
			}

			AdministratorService service = ServiceLocator.GetService();
			Guid eDocumentInstanceID = new Guid(Request.QueryString["eDocumentInstanceID"]);

			eDocumentDataSet dataSet = service.GetEDocumentTemplateByEDocumentInstanceID(eDocumentInstanceID);
            byte[] pdf;

			// The first template row is read by index, so the dataset must hold at least one row.
			// A set flag selects the friendly rendering; otherwise the standard PDF is fetched.
			if(dataSet.eDocumentTemplate[0] != null && dataSet.eDocumentTemplate[0].FriendlyPDFResponse)
			{
				pdf = service.GetEDocumentInstanceFriendlyPdfResponseAsBinary(eDocumentInstanceID);
			}
			else
			{
				pdf = service.GetEDocumentInstancePdfResponseAsBinary(eDocumentInstanceID);
			}

            if (pdf != null)
			{
				Response.ContentType = "application/pdf";
				// Headers are added before any bytes are written, because they can't change once
				// the first flush has sent them.
				Response.AddHeader("Transfer-Encoding", "identity");
				// The file name is the instance GUID in its default hyphenated form followed by
				// .pdf.
				Response.AddHeader("Content-Disposition", "attachment; filename=\"" + eDocumentInstanceID + ".pdf\"");

				// Write the file to the Response
				Response.OutputStream.Write(pdf, 0, pdf.Length);
				Response.Flush();
				// Flush then Close sends the bytes and ends the connection, so the page's HTML
				// never reaches the PDF stream.
				Response.Close();
			}
			else
			{
				Response.Write("No eDocument instance for the given eDocument instance id: " + Request.QueryString["eDocumentInstanceID"]);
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
