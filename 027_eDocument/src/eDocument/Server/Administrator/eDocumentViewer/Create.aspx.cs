/*
 * Form for registering a viewer. On Create it checks authorization and stores a new Viewer with
 * the entered name, URL and comment for the session's customer, stamped with the server's local
 * time. It then redirects to the viewer list.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentViewer
{
    public class Create : System.Web.UI.Page
    {
        protected Label Label1;
        protected TextBox txtName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label2;
        protected TextBox txtUrl;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label3;
        protected TextBox txtComment;
        protected Button btnCreate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on each request so an earlier message does not persist.
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized(false, false))
            {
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

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            // The check that sends unauthorized users to the forbidden page runs here, when the
            // form is submitted.
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var db = new PriroroContext())
            {
                // The id is generated here, and the text values are stored exactly as entered,
                // without trimming.
                var viewer = new Viewer
                {
                    Id = Guid.NewGuid(),
                    Name = txtName.Text,
                    Comment = txtComment.Text,
                    CustomerId = SessionData.ConsumerID,
                    CreatedOn = DateTime.Now,
                    Url = txtUrl.Text
                };

                db.Viewers.Add(viewer);
                // The redirect follows SaveChanges, so the list already contains the new viewer;
                // if SaveChanges throws, no redirect happens.
                db.SaveChanges();

                Response.Redirect("~/eDocumentViewer/List.aspx");
            }
        }
    }
}
