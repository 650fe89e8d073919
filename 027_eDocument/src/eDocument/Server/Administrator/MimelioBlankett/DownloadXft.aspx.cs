/*
 * Streams the stored binary of one PDF template to the browser as a file download. The template id
 * comes from the query string. The database is asked only whether that id belongs to the session's
 * consumer, and only then is the binary fetched from the AdministratorService.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.priroro_sak;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.MimelioBlankett
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public partial class DownloadXft : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }
            AdministratorService administratorService = ServiceLocator.GetService();
            // Throws if the id is missing or not a Guid.
            Guid pdfTemplateId = new Guid(Request.QueryString["MimelioBlankettID"]);
            bool isOwnTemplate;
            using (var db = new PriroroContext())
            {
                isOwnTemplate = db.PdfTemplates.Any(x => x.Id == pdfTemplateId && x.CustomerId == SessionData.ConsumerID);
            }
            // For a template of another consumer the service is never called, so the request falls
            // into the same message branch as a missing binary.
            byte[] bd = isOwnTemplate ? administratorService.GetPdfTemplateBinary(pdfTemplateId) : null;
            if (bd != null)
            {
                Response.ContentType = "application/octet-stream";
                // The file is always named after the Guid with an .xft extension, whatever type
                // was uploaded.
                Response.AddHeader("Content-Disposition","attachment; filename=\"" + pdfTemplateId.ToString() + ".xft\"");
                Response.OutputStream.Write(bd, 0, bd.Length);
                Response.Flush();
                // Flushing and closing ends the response here, so no page markup is appended after
                // the bytes.
                Response.Close();
            }
            else
                Response.Write("No XFT for the given id: " + Request.QueryString["MimelioBlankettID"]);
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
