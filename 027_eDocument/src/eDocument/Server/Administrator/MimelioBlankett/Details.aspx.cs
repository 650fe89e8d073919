/*
 * Shows the name, creation time and comment of one PDF template, chosen by the MimelioBlankettID
 * query string, and links to its download and edit pages. The lookup is restricted to the
 * session's consumer, so an id belonging to another consumer behaves like an unknown id.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.priroro_sak;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.MimelioBlankett
{
    public partial class Details : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label lblComment;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label lblCreatedOn;
        protected System.Web.UI.WebControls.Button btnEdit;
        protected System.Web.UI.WebControls.HyperLink lnkXft;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Clear any previously shown error message
            this.lblMessage.Text = "";

            // new Guid throws if the query string value is missing or not a Guid, so the page
            // needs a valid id on every request.
            Guid MimelioBlankettID = new Guid(Request.QueryString["MimelioBlankettID"]);

            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }
            using (var db = new PriroroContext())
            {
                // SingleOrDefault returns null when no row matches both the id and the session's
                // CustomerId.
                var MimelioBlankett = db.PdfTemplates.SingleOrDefault(x => x.Id == MimelioBlankettID && x.CustomerId == SessionData.ConsumerID);
                if (MimelioBlankett == null)
                {
                    // An unmatched id ends the request with an exception rather than an empty
                    // page.
                    throw new Exception("No XFT with given id.");
                }
                lblName.Text = MimelioBlankett.Name;
                // Uses the server's default DateTime formatting.
                lblCreatedOn.Text = MimelioBlankett.CreatedOn.ToString();
                lblComment.Text = MimelioBlankett.Comment;
                UpdateLinks(MimelioBlankettID);
            }
        }

        private void UpdateLinks(Guid MimelioBlankettID)
        {
            // Built from the parsed Guid, so the download link always carries a well-formed id.
            lnkXft.NavigateUrl = "~/MimelioBlankett/DownloadXft.aspx?MimelioBlankettID=" + MimelioBlankettID;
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

        protected void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Passes the raw query string value on, and Edit parses it again.
            Response.Redirect("~/MimelioBlankett/Edit.aspx?MimelioBlankettID=" + Request.QueryString["MimelioBlankettID"]);
        }
    }
}
