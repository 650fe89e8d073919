/*
 * Edits one consumer-to-template-category link named by the ConsumerOnEDocumentTemplateCategoryID
 * query parameter. Every request reloads that record into the ds field through the service. The
 * first load also fills both drop-down lists and copies the row into the form. The update click
 * writes the form back into that same dataset, saves it and returns to the list page, and errors
 * are shown in lblMessage.
 */
using eDocument.Server.Administrator.eDocument.Server.Services;
using System;

namespace eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public partial class Edit : System.Web.UI.Page
    {
        /// <summary>
        /// Set anew in Page_Load on each request, postbacks included, so btnUpdate_Click works on
        /// the copy loaded earlier in the same request.
        /// </summary>
        eDocumentDataSet ds = null;
        AdministratorService service = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared first so an earlier message does not carry over.
            lblMessage.Text = "";
            try
            {
                if (!SessionData.IsAdministratorLoggedIn)
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                // A missing or non-GUID parameter throws here and is reported through the catch
                // below.
                var consumerOnEDocumentTemplateCategoryID = new Guid(Request.QueryString["ConsumerOnEDocumentTemplateCategoryID"]);
                service = ServiceLocator.GetService();
                ds = service.GetConsumerOnEDocumentCategoryByConsumerOnEDocumentTemplateCategoryID(consumerOnEDocumentTemplateCategoryID);
                // On postback only the dataset is reloaded; the form keeps the values the user
                // posted.
                if (!IsPostBack)
                {
                    if (ds == null)
                    {
                        throw new Exception("No consumer on edocument category with given id.");
                    }
                    // The lists are bound before SetConsumer and SetTemplateCategory, because a
                    // SelectedValue can only be set to an item the list already holds.
                    BindConsumers();
                    BindTemplateCategories();

                    var consumerOnEDocumentTemplateCategory = ds.ConsumerOnEDocumentTemplateCategory.FindByConsumerOnEDocumentTemplateCategoryID(consumerOnEDocumentTemplateCategoryID);
                    txtComment.Text = consumerOnEDocumentTemplateCategory.Comment;
                    txtCaption.Text = consumerOnEDocumentTemplateCategory.Caption;
                    txtImageUrl.Text = consumerOnEDocumentTemplateCategory.ImageUrl;
                    SetConsumer(consumerOnEDocumentTemplateCategory);
                    SetTemplateCategory(consumerOnEDocumentTemplateCategory);
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to retrieve eDocument template category: " + ex.Message;
            }
        }

        private void BindConsumers()
        {
            var service = ServiceLocator.GetService();
            var ds = service.GetConsumers(SessionData.ConsumerID);
            ddlConsumer.DataSource = ds.Consumer;
            ddlConsumer.DataBind();
        }

        private void BindTemplateCategories()
        {
            var service = ServiceLocator.GetService();
            var ds = service.GetEDocumentTemplateCategories(SessionData.ConsumerID);
            ddlTemplateCategory.DataSource = ds.eDocumentTemplateCategory;
            ddlTemplateCategory.DataBind();
        }

        /// <summary>
        /// The row's category ID must be among the categories bound for the current consumer for
        /// this selection to succeed.
        /// </summary>
        private void SetTemplateCategory(eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow consumerOnEDocumentTemplateCategory)
        {
            ddlTemplateCategory.SelectedValue = consumerOnEDocumentTemplateCategory.eDocumentTemplateCategoryID.ToString();
        }

        private void SetConsumer(eDocumentDataSet.ConsumerOnEDocumentTemplateCategoryRow consumerOnEDocumentTemplateCategory)
        {
            ddlConsumer.SelectedValue = consumerOnEDocumentTemplateCategory.ConsumerID.ToString();
        }

        #region Web Form Designer generated code

        /// <summary>
        /// InitializeComponent runs before base.OnInit raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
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
        #endregion


        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!SessionData.IsAdministratorLoggedIn)
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            try
            {
                // The ID is read from the query string again, and the row is looked up in the ds
                // field that Page_Load filled on this request.
                var consumerOnEDocumentTemplateCategoryID = new Guid(Request.QueryString["ConsumerOnEDocumentTemplateCategoryID"]);
                var row = ds.ConsumerOnEDocumentTemplateCategory.FindByConsumerOnEDocumentTemplateCategoryID(consumerOnEDocumentTemplateCategoryID);
                row.Caption = txtCaption.Text;
                row.ImageUrl = txtImageUrl.Text;
                row.Comment = txtComment.Text;
                // The drop-down values replace both referenced IDs, so the link can be moved to
                // another consumer or category.
                row.ConsumerID = new Guid(ddlConsumer.SelectedValue);
                row.eDocumentTemplateCategoryID = new Guid(ddlTemplateCategory.SelectedValue);

                var service = ServiceLocator.GetService();
                // The dataset holds the modified row, which Update sends to the service.
                service.Update(ds);

                Response.Redirect("~/ConsumerOnEDocumentTemplateCategory/List.aspx");
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Failed to update the consumer on eDocument template cateogry. An error occured: " + ex.Message;
            }
        }
    }
}
