/*
 * Lists the consumer-to-template-category links for the current consumer in a DataGrid and handles
 * its Edit, Details and Delete commands. BindGrid loads the data into the ds and service fields on
 * every request. The delete handler relies on those fields having been filled by Page_Load earlier
 * in the same request. Edit and Details redirect to their pages with the ID taken from the row's
 * first cell.
 */
using eDocument.Server.Administrator.eDocument.Server.Services;
using System;

namespace eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public partial class List : System.Web.UI.Page
    {
        eDocumentDataSet ds = null;
        AdministratorService service = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";


            if (!SessionData.IsAdministratorLoggedIn)
                Response.Redirect("~/Forbidden.aspx");

            BindGrid();
        }

        void BindGrid()
        {
            service = ServiceLocator.GetService();
            ds = service.GetConsumerOnEDocumentTemplateCategoryListItem(SessionData.ConsumerID);
            // The list-item table feeds the grid, while the merged keyed table lets the delete
            // handler find and remove a row by ID in the same dataset.
            ds.Merge(service.GetConsumerOnEDocumentTemplateCategory(SessionData.ConsumerID));
            dgConsumerOnEDocumentTemplateCategory.DataSource = ds.ConsumerOnEDocumentTemplateCategoryListItem;
            dgConsumerOnEDocumentTemplateCategory.DataBind();
        }

        /// <summary>
        /// The grid's first column must show the ID as GUID text; any other text throws
        /// FormatException.
        /// </summary>
        Guid GetConsumerOnEDocumentTemplateCategoryID(System.Web.UI.WebControls.DataGridItem item)
        {
            Guid theValue = new Guid(item.Cells[0].Text);
            return theValue;

        }
        #region Web Form Designer generated code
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
            this.dgConsumerOnEDocumentTemplateCategory.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgConsumerOnEDocumentTemplateCategory_ItemCommand);
            this.dgConsumerOnEDocumentTemplateCategory.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgConsumerOnEDocumentTemplateCategory_DeleteCommand);
        }
        #endregion

        /// <summary>
        /// Delete marks the row as deleted, and Update sends that deletion to the service. An
        /// unknown ID or a service error ends in the catch, and the grid is rebound either way.
        /// </summary>
        private void dgConsumerOnEDocumentTemplateCategory_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                var id = GetConsumerOnEDocumentTemplateCategoryID(e.Item);
                ds.ConsumerOnEDocumentTemplateCategory.FindByConsumerOnEDocumentTemplateCategoryID(id).Delete();
                service.Update(ds);
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to delete Consumer on eDocument Template Category. An error occured: " + ex.Message;
            }

            BindGrid();
        }

        /// <summary>
        /// Only Edit and Details are handled here; any other command name does nothing in this
        /// handler.
        /// </summary>
        private void dgConsumerOnEDocumentTemplateCategory_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Edit Command
            if (e.CommandName == "Edit")
            {
                Response.Redirect("~/ConsumerOnEDocumentTemplateCategory/Edit.aspx?ConsumerOnEDocumentTemplateCategoryID=" + GetConsumerOnEDocumentTemplateCategoryID(e.Item).ToString());
            }
        
            // Details command
            else if (e.CommandName == "Details")
            {
                Response.Redirect("~/ConsumerOnEDocumentTemplateCategory/Details.aspx?ConsumerOnEDocumentTemplateCategoryID=" + GetConsumerOnEDocumentTemplateCategoryID(e.Item).ToString());
            }
        }
    }
}
