/*
 * Creates a link between a consumer and an eDocument template category for an administrator. The
 * first load fills the consumer and category drop-down lists from the service. The create click
 * builds one new row from the form, saves it and moves to the list page, or shows the error in
 * lblMessage instead.
 */
using eDocument.Server.Administrator.eDocument.Server.Services;
using System;

namespace eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory
{
    public partial class Create : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on each request so a message shows only for the request that set it.
            lblMessage.Text = "";

            if (!SessionData.IsAdministratorLoggedIn)
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            // The lists are bound only on the first load, which keeps the selections the form
            // posts back.
            if (!IsPostBack)
            {
                try
                {
                    BindConsumers();
                    BindTemplateCategories();
                }
                catch (Exception ex)
                {
                    lblMessage.Text = "An error occured: " + ex.Message;
                }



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

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            if (!SessionData.IsAdministratorLoggedIn)
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            try
            {
                var ds = new eDocumentDataSet();
                // Constraint checking is turned off for this dataset, which holds only the one new
                // row.
                ds.EnforceConstraints = false;
                var row = ds.ConsumerOnEDocumentTemplateCategory.NewConsumerOnEDocumentTemplateCategoryRow();
                // The key is made here on the page as a new GUID, not by the service.
                row.ConsumerOnEDocumentTemplateCategoryID = Guid.NewGuid();
                // SelectedValue must be GUID text; an empty list or a malformed value throws and
                // lands in the catch below.
                row.ConsumerID = new Guid(ddlConsumer.SelectedValue);
                row.eDocumentTemplateCategoryID = new Guid(ddlTemplateCategory.SelectedValue);
                row.Caption = txtCaption.Text;
                row.ImageUrl = txtImageUrl.Text;
                row.CreatedByConsumerID = SessionData.ConsumerID;
                row.Comment = txtDescription.Text;
                // DateTime.Now records the server's local time.
                row.CreatedOn = DateTime.Now;
                ds.ConsumerOnEDocumentTemplateCategory.AddConsumerOnEDocumentTemplateCategoryRow(row);

                var service = ServiceLocator.GetService();
                // Update sends the dataset with its single added row.
                service.Update(ds);

                Response.Redirect("~/ConsumerOnEDocumentTemplateCategory/List.aspx");
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Failed to create the consumer on eDocument template cateogry. An error occured: " + ex.Message;
            }
        }
    }
}
