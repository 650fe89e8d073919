/*
 * Creates a PDF template record from an uploaded .xft or .pdf file for the consumer held in the
 * session. Page_Load only checks authorization and shows any error text in lblMessage. On
 * btnCreate_Click the page builds a PdfTemplate with a fresh Guid and reads the whole upload into
 * memory. It then hands the bytes to the AdministratorService under that Guid, commits the row
 * through PriroroContext and returns to the list page. The row and the binary live in separate
 * stores, joined only by the shared Id.
 */
using System;
using System.Web;
using System.Web.UI;
using eDocument.Model;
using eDocument.Server.Administrator.priroro_sak;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.MimelioBlankett
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public partial class Create : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.HyperLink Hyperlink1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.DropDownList ddlEDocumentTemplates;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.HtmlControls.HtmlInputFile flXftBinary;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtComment;
        protected System.Web.UI.WebControls.Button btnCreate;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The one-argument Response.Redirect ends the request, so an unauthorized user
                // never sees the form.
                if (!Authorizor.IsAuthorized())
                {
                    Response.Redirect("~/Forbidden.aspx");
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = "An error occured: " + ex.Message;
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
        { }
        #endregion

        protected void btnCreate_Click(object sender, System.EventArgs e)
        {
            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }
            using (var db = new PriroroContext())
            {
                PdfTemplate MimelioBlankett = new PdfTemplate();

                // This Guid keys both the database row and the stored binary; DownloadXft, Edit
                // and List look the binary up by the same value.
                MimelioBlankett.Id = Guid.NewGuid();
                MimelioBlankett.Name = txtName.Text.Trim();
                MimelioBlankett.CreatedOn = DateTime.Now;
                MimelioBlankett.Comment = txtComment.Text.Trim();
                // Tying the row to the session's consumer is what makes it visible in List,
                // Details and Edit, which all filter on CustomerId.
                MimelioBlankett.CustomerId = SessionData.ConsumerID;

                // The check ignores case because the name is lowered first: "Form.PDF" passes,
                // while "form.doc" throws before anything is stored.
                if (!flXftBinary.PostedFile.FileName.ToLowerInvariant().EndsWith(".xft") && !flXftBinary.PostedFile.FileName.ToLowerInvariant().EndsWith(".pdf"))
                {
                    throw new Exception("The file to upload must have an .xft or .pdf extension.");
                }

                // Get the uploaded XFT/PDF
                HttpPostedFile myFile = flXftBinary.PostedFile;
                System.IO.Stream StreamObject = myFile.InputStream;
                System.IO.BinaryReader BinaryReaderObject = new System.IO.BinaryReader(StreamObject);
                // Reads the entire upload into one array; the cast to int means the stream length
                // must fit in an int.
                byte[] bData = BinaryReaderObject.ReadBytes((int)StreamObject.Length);
                StreamObject.Close();
                StreamObject.Flush();
                BinaryReaderObject.Close();

                // Save it in datamodell       
                db.PdfTemplates.Add(MimelioBlankett);
                // Save it as a blob
                AdministratorService administratorService = ServiceLocator.GetService();
                administratorService.SavePdfTemplateBinary(MimelioBlankett.Id, bData);

                // The row added above is written to the database only here.
                db.SaveChanges();

                // Passing false lets the request finish normally instead of ending it at the
                // redirect.
                Response.Redirect("~/MimelioBlankett/List.aspx", false);
            }
        }
    }
}
