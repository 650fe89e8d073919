/*
 * Shows one consumer-on-category row read-only to a logged-in administrator. Page_Load takes the
 * row's id from the query string, reads the row through the administrator service and fills the
 * labels. It then fetches the session consumer's list items to show the consumer and category
 * names. Any failure on the way ends in lblMessage, and btnEdit hands the same id on to Edit.
 */
using eDocument.Server.Administrator.eDocument.Server.Services;
using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;

    /// <summary>
    /// One category shown to a consumer: its row as Edit reads it, with the consumer's and the
    /// category's names as the list shows them.
    /// </summary>
    public class Details : System.Web.UI.Page
    {
        protected Label lblCaption;
        protected Label lblConsumer;
        protected Label lblTemplateCategory;
        protected Label lblImageUrl;
        protected Label lblComment;
        protected Label lblCreatedOn;
        protected Button btnEdit;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!SessionData.IsAdministratorLoggedIn)
            {
                // Redirect ends the response here, so the lookup below never runs for someone who
                // is not logged in.
                Response.Redirect("~/Forbidden.aspx");
            }

            try
            {
                // A missing or malformed id throws here and lands in lblMessage through the catch
                // below.
                var id = new Guid(Request.QueryString["ConsumerOnEDocumentTemplateCategoryID"]);
                AdministratorService service = ServiceLocator.GetService();
                eDocumentDataSet ds = service.GetConsumerOnEDocumentCategoryByConsumerOnEDocumentTemplateCategoryID(id);
                // A null dataset and an unknown id both end as a null row, which the exception
                // below reports.
                var row = ds?.ConsumerOnEDocumentTemplateCategory.FindByConsumerOnEDocumentTemplateCategoryID(id);
                if (row == null)
                {
                    throw new Exception("No consumer on edocument category with given id.");
                }
                lblCaption.Text = Server.HtmlEncode(row["Caption"] as string);
                lblImageUrl.Text = Server.HtmlEncode(row["ImageUrl"] as string);
                lblComment.Text = Server.HtmlEncode(row["Comment"] as string);
                lblCreatedOn.Text = row["CreatedOn"].ToString();

                // The names come from the list of the session's consumer; when the id is not in
                // it, both name labels stay empty, and two rows with the id would throw.
                var item = service.GetConsumerOnEDocumentTemplateCategoryListItem(SessionData.ConsumerID).ConsumerOnEDocumentTemplateCategoryListItem
                    .Cast<DataRow>().SingleOrDefault(r => (Guid)r["ConsumerOnEDocumentTemplateCategoryID"] == id);
                if (item != null)
                {
                    lblConsumer.Text = Server.HtmlEncode(item["ConsumerName"] as string);
                    lblTemplateCategory.Text = Server.HtmlEncode(item["eDocumentTemplateCategoryName"] as string);
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to retrieve eDocument template category: " + ex.Message;
            }
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/ConsumerOnEDocumentTemplateCategory/Edit.aspx?ConsumerOnEDocumentTemplateCategoryID=" + Request.QueryString["ConsumerOnEDocumentTemplateCategoryID"]);
        }
    }
}
