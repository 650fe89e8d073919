/*
 * Edits a viewer's name, comment and URL. The viewer is always looked up by the query-string id
 * together with the session customer id, so one customer cannot load another's viewer.
 */
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Services;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace eDocument.Server.Administrator.eDocumentViewer
{
	public partial class Edit : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
            lblMessage.Text = "";
            try
            {
                if (!Authorizor.IsAuthorized(false, false))
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                var id = new Guid(Request.QueryString["eDocumentViewerID"]);

				using (var c = new PriroroContext())
                {
                    // Single throws when no viewer matches both the id and the customer; the catch
                    // shows that message in lblMessage instead of failing the page.
                    var viewer = c.Viewers.Single(x => x.Id == id && x.CustomerId == SessionData.ConsumerID);

                    // Fields are filled only on first load, so the user's typed values survive the
                    // update postback.
                    if (!IsPostBack)
                    {
                        txtName.Text = viewer.Name;
                        txtComment.Text = viewer.Comment;
                        txtUrl.Text = viewer.Url;
                    }
                }
            }
            catch(Exception ex)
            {
                lblMessage.Text = "Unable to retrieve eDocument viewer: " + ex.Message;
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
        /// <summary>
        /// Re-reads the viewer under the same customer filter, copies the three fields and saves.
        /// This handler has no catch, so a missing viewer raises an exception.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var c = new PriroroContext())
            {
                var id = new Guid(Request.QueryString["eDocumentViewerID"]);

                var template = c.Viewers.Single(x => x.Id == id && x.CustomerId == SessionData.ConsumerID);

                template.Name = txtName.Text;
                template.Comment = txtComment.Text;
                template.Url = txtUrl.Text;

                c.SaveChanges();

                // After saving, goes to the details page for the same id.
                Response.Redirect($"~/eDocumentViewer/Details.aspx?eDocumentViewerID={id}");
            }
        }
    }
}
