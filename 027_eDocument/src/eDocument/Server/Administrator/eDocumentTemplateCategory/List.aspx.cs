/*
 * Lists the session consumer's template categories sorted by name and handles the grid's row
 * commands. Page_Load checks authorization and binds only on first load. Edit and Details redirect
 * with the id from cell 0. Delete refuses while subscriptions use the category. Otherwise it
 * removes the category, its resource keys matched by Code and their values in one SaveChanges,
 * then rebinds.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplateCategory
{
    public class List : System.Web.UI.Page
    {
        protected Button btnCreate;
        protected DataGrid dgEDocumentTemplateCategories;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }
            // Binding only on first load lets the grid rebuild its rows from view state on
            // postback, so row commands still reach their handlers.
            if (!IsPostBack)
            {
                BindGrid();
            }
        }

        private void BindGrid()
        {
            using (var context = new PriroroContext())
            {
                // AsNoTracking suits a read-only listing, and only categories whose CustomerId
                // matches the session consumer are loaded.
                var res = context
                    .Category
                    .AsNoTracking()
                    .Where(x => x.CustomerId == SessionData.ConsumerID)
                    .OrderBy(x => x.Name)
                    .ToList();

                dgEDocumentTemplateCategories.DataSource = res;
                dgEDocumentTemplateCategories.DataBind();
            }
        }

        /// <summary>
        /// Cell 0 of a data row holds the category id. An empty or malformed cell throws.
        /// </summary>
        private Guid GetEDocumentTemplateCategoryID(DataGridItem item)
        {
            Guid eDocumentTemplateCategoryID = new Guid(item.Cells[0].Text);
            return eDocumentTemplateCategoryID;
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
        #endregion

        /// <summary>
        /// The handlers are attached on every request in OnInit. The DataGrid raises ItemCommand
        /// for every command, and DeleteCommand as well for the "Delete" command.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgEDocumentTemplateCategories.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgEDocumentTemplateCategories_ItemCommand);
            dgEDocumentTemplateCategories.DeleteCommand += dgEDocumentTemplateCategories_DeleteCommand;
            dgEDocumentTemplateCategories.ItemDataBound += dgEDocumentTemplateCategories_ItemDataBound;
        }

        /// <summary>
        /// Only data rows carry these cells. Cell 5 is parsed as the owning consumer id, and cells
        /// 7 and 8 must hold link buttons, so the indexes depend on the grid's column layout.
        /// </summary>
        private void dgEDocumentTemplateCategories_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem) return;

            var consumerId = new Guid(e.Item.Cells[5].Text);
            var ecbUpdateCategory = e.Item.Cells[7].Controls[0] as LinkButton;
            var ecbDeleteCategory = e.Item.Cells[8].Controls[0] as LinkButton;
            ecbUpdateCategory.Visible = ecbDeleteCategory.Visible = SessionData.ConsumerID == consumerId;
        }

        private void dgEDocumentTemplateCategories_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            var categoryId = GetEDocumentTemplateCategoryID(e.Item);
            using (var context = new PriroroContext())
            {
                // Any and Count each send their own query. For example, with 3 subscriptions the
                // message reports 3 and nothing is deleted.
                var items = context.Subscriptions.Where(s => s.CategoryId == categoryId);
                if (items.Any())
                {
                    lblMessage.Text = "Kan ikke slette kategori, det finnes " + items.Count().ToString() + " abonnementer/skjemaer i kategorien.";
                }
                else
                {
                    var category = context
                        .Category
                        .Single(c => c.Id == categoryId);

                    // Ownership is checked after the lookup and before anything is marked for
                    // removal.
                    if (category.CustomerId != SessionData.ConsumerID)
                    {
                        Response.Redirect("~/Forbidden.aspx");
                    }

                    // Remove only marks the row as deleted, so category.Code can still be read for
                    // the key query below.
                    context.Category.Remove(category);

                    // Keys are matched by the category's Code within the session consumer and the
                    // category resource group. ToList materializes them so they can be looped over
                    // and removed.
                    var resourceKeys = context
                        .ResourceKey
                        .Where(k => k.ResourceCategoryId == ResourceCategory.CategoryId
                                    && k.CustomerId == SessionData.ConsumerID
                                    && k.Key == category.Code)
                        .ToList();

                    foreach (var resourceKey in resourceKeys)
                    {
                        var descendants = context
                            .ResourceValue
                            .Where(v => v.ResourceKeyId == resourceKey.Id)
                            .ToList();

                        // Each key's values are marked for removal. Nothing reaches the database
                        // until SaveChanges, which commits the category, values and keys together.
                        context.ResourceValue.RemoveRange(descendants);
                    }

                    context.ResourceKey.RemoveRange(resourceKeys);

                    context.SaveChanges();
                }
            }

            // Rebinds after both a refused and a completed delete, so the grid reflects the
            // current rows.
            BindGrid();
        }

        private void dgEDocumentTemplateCategories_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // A "Delete" command also reaches this handler but matches neither name, so only
            // DeleteCommand acts on it.
            if (e.CommandName == "Edit")
            {
                Response.Redirect("~/eDocumentTemplateCategory/Edit.aspx?" + "eDocumentTemplateCategoryID=" + GetEDocumentTemplateCategoryID(e.Item).ToString());
            }

            if (e.CommandName == "Details")
            {
                Response.Redirect("~/eDocumentTemplateCategory/Details.aspx?" + "eDocumentTemplateCategoryID=" + GetEDocumentTemplateCategoryID(e.Item).ToString());
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/eDocumentTemplateCategory/Create.aspx");
        }
    }
}
