/*
 * Shows one viewer, identified by the eDocumentViewerID query value, only if it belongs to the
 * session's customer. It sends the user to the edit page with the same id.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentViewer
{
    public class Details : System.Web.UI.Page
    {
        protected Label Label1;
        protected Label lblName;
        protected HyperLink HyperLink7;
        protected Label Label2;
        protected Label lblUrl;
        protected HyperLink Hyperlink1;
        protected Label Label3;
        protected Label lblComment;
        protected Label Label4;
        protected Label lblCreatedOn;
        protected Button btnEdit;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            try
            {
                // new Guid throws on a missing or malformed value, and the catch turns that into a
                // message on the page.
                Guid eDocumentViewerID = new Guid(Request.QueryString["eDocumentViewerID"]);

                if (!Authorizor.IsAuthorized(false, false))
                {
                    Response.Redirect("~/Forbidden.aspx");
                }
                using (var db = new PriroroContext())
                {
                    // The CustomerId filter makes Single throw for another customer's viewer, so
                    // the page shows the error message instead of that viewer's data.
                    var viewer = db.Viewers.Single(x => x.Id == eDocumentViewerID && x.CustomerId == SessionData.ConsumerID);

                    lblName.Text = viewer.Name;
                    lblComment.Text = viewer.Comment;
                    lblUrl.Text = viewer.Url;
                    // Formatted with the server's current culture.
                    lblCreatedOn.Text = viewer.CreatedOn.ToString();
                }

            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to retrieve eDocument viewer: " + ex.Message;
            }
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Re-reads and parses the id from the query string, which the postback keeps in the form's
        /// URL; a missing or malformed value throws here without being caught.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Guid eDocumentViewerID = new Guid(Request.QueryString["eDocumentViewerID"]);
            Response.Redirect("~/eDocumentViewer/Edit.aspx?eDocumentViewerID=" + eDocumentViewerID.ToString());
        }
    }
}
