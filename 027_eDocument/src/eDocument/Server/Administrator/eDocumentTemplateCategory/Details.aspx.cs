/*
 * Shows one template category, picked by the eDocumentTemplateCategoryID query value, together
 * with the templates linked to it. Page_Load parses the id, checks authorization, fills the labels
 * from the category row and binds the template grid. It does this on every request, postbacks
 * included. The page Edit button and each row's update and delete links are available only when
 * the session consumer owns the record. Grid commands redirect to the template pages, using the id
 * read from the row's first cell.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplateCategory
{
    public class Details : System.Web.UI.Page
    {
        private Guid eDocumentTemplateCategoryID;
        protected Label Label1;
        protected Label lblName;
        protected HyperLink HyperLink7;
        protected Label Label2;
        protected Label lblCode;
        protected HyperLink Hyperlink1;
        protected Label Label5;
        protected Label lblCaption;
        protected HyperLink Hyperlink2;
        protected Label Label7;
        protected Label lblImageUrl;
        protected HyperLink Hyperlink3;
        protected Label Label3;
        protected Label lblDescription;
        protected Label Label4;
        protected Label lblCreatedOn;
        protected Button btnEdit;
        protected Label lblMessage;
        protected DataGrid dgTemplates;
        protected Label lblNoEDocumentTemplatesMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            // The Guid constructor throws when the query value is missing or malformed, and this
            // happens before the authorization check.
            eDocumentTemplateCategoryID = new Guid(Request.QueryString["eDocumentTemplateCategoryID"]);

            // Response.Redirect with one argument ends the response, so nothing below runs for an
            // unauthorized user.
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var context = new PriroroContext())
            {
                // Single throws when no category has this id.
                var category = context
                    .Category
                    .Single(c => c.Id == eDocumentTemplateCategoryID);

                lblName.Text = category.Name;
                lblDescription.Text = category.Description;
                lblCode.Text = category.Code;
                lblCreatedOn.Text = category.CreatedOn.ToString();
                lblCaption.Text = category.Caption;
                lblImageUrl.Text = category.ImageUrl;

                // Categories owned by other consumers are still shown, but the Edit button is
                // disabled.
                btnEdit.Enabled = SessionData.ConsumerID == category.CustomerId;

                BindGrid(eDocumentTemplateCategoryID);
            }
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgTemplates.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgTemplates_ItemCommand);
            this.dgTemplates.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgTemplates_EditCommand);
            this.dgTemplates.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.dgTemplates_SortCommand);
            dgTemplates.ItemDataBound += DgTemplatesOnItemDataBound;
        }
        #endregion

        /// <summary>
        /// Header, footer and pager rows are skipped because they lack these cells. The indexes
        /// assume the grid's column layout: cell 4 holds the owning consumer id, and cells 8 and 9
        /// hold link buttons. Moving a column breaks the Guid parse or leaves the as cast null.
        /// </summary>
        private void DgTemplatesOnItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Item && e.Item.ItemType != ListItemType.AlternatingItem) return;

            var consumerId = new Guid(e.Item.Cells[4].Text);
            var ecbUpdateTemplate = e.Item.Cells[8].Controls[0] as LinkButton;
            var ecbDeleteTemplate = e.Item.Cells[9].Controls[0] as LinkButton;
            ecbUpdateTemplate.Visible = ecbDeleteTemplate.Visible = SessionData.ConsumerID == consumerId;
        }

        /// <summary>
        /// The raw query value is passed on unchanged to the edit page.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/eDocumentTemplateCategory/Edit.aspx?eDocumentTemplateCategoryID=" + Request.QueryString["eDocumentTemplateCategoryID"]);
        }

        /// <summary>
        /// Joins templates to their TemplateOnCategory rows, keeps the rows for this category and
        /// orders them by FormId. A template linked twice to the same category appears twice.
        /// </summary>
        private void BindGrid(Guid categoryId)
        {
            using (var context = new PriroroContext())
            {
                var templates = context
                    .Templates
                    .Join(context.TemplateOnCategory, template => template.Id, templateOnCategory => templateOnCategory.TemplateId, (template, templateOnCategory) => new { template, templateOnCategory })
                    .Where(h => h.templateOnCategory.CategoryId == categoryId)
                    .OrderBy(h => h.template.FormId)
                    .Select(h => h.template);

                dgTemplates.DataSource = templates.ToList();
                dgTemplates.DataBind();

                // Any sends a second query to the database instead of checking the list bound
                // above. It works because the context is still open.
                if (!templates.Any())
                {
                    dgTemplates.Visible = false;
                    lblNoEDocumentTemplatesMessage.Visible = true;
                }
                else
                {
                    dgTemplates.Visible = true;
                    lblNoEDocumentTemplatesMessage.Visible = false;
                }
            }
        }

        /// <summary>
        /// Cell 0 of a data row holds the template id. An empty or malformed cell throws.
        /// </summary>
        private Guid GetEDocumentTemplateID(DataGridItem item)
        {
            Guid eDocumentTemplateID = new Guid(item.Cells[0].Text);
            return eDocumentTemplateID;
        }

        /// <summary>
        /// For an "Edit" command the DataGrid raises ItemCommand before EditCommand. The redirect
        /// there ends the response, so both handlers lead to the same URL.
        /// </summary>
        private void dgTemplates_EditCommand(object source, DataGridCommandEventArgs e)
        {
            Response.Redirect("~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID=" + GetEDocumentTemplateID(e.Item).ToString());
        }

        private void dgTemplates_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.CommandName == "Edit")
            {
                Response.Redirect("~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID=" + GetEDocumentTemplateID(e.Item).ToString());
            }
            // The two checks are separate ifs, but a redirect ends the response, so at most one
            // ever applies.
            if (e.CommandName == "Details")
            {
                Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + GetEDocumentTemplateID(e.Item).ToString());
            }

        }

        private void dgTemplates_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
        }
    }
}
