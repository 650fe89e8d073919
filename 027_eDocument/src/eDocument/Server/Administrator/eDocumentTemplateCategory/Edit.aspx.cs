/*
 * Edits a template category picked by the eDocumentTemplateCategoryID query value. On first load,
 * Page_Load copies the row into the text boxes, and on postback the posted values stay in place.
 * btnUpdate_Click reloads the category, sends non-owners away and stores the trimmed values. It
 * also keeps the matching resource key and its "nb" caption values in step. All changes go out in
 * one SaveChanges.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplateCategory
{
    public class Edit : System.Web.UI.Page
    {
        protected Label Label1;
        protected TextBox txtName;
        protected HyperLink HyperLink7;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label2;
        protected TextBox txtCode;
        protected HyperLink Hyperlink1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label4;
        protected TextBox txtCaption;
        protected HyperLink Hyperlink2;
        protected RequiredFieldValidator Requiredfieldvalidator3;
        protected Label Label5;
        protected TextBox txtImageUrl;
        protected HyperLink Hyperlink3;
        protected Label Label3;
        protected TextBox txtDescription;
        protected Button btnUpdate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            using (var context = new PriroroContext())
            {
                // The redirect ends the response, and the context is disposed as the using block
                // unwinds.
                if (!Authorizor.IsAuthorized(false, false))
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                // Parsed on every request, postbacks included, so a malformed id throws before any
                // handler runs.
                var categoryId = new Guid(Request.QueryString["eDocumentTemplateCategoryID"]);
                // SingleOrDefault gives null for an unknown id. Only the first load turns that
                // into an error, and the click handler's Single throws instead on postback.
                var template = context.Category.SingleOrDefault(x => x.Id == categoryId);

                // Filling the boxes only on first load keeps the user's posted edits from being
                // overwritten before btnUpdate_Click reads them.
                if (!this.IsPostBack)
                {
                    if (template == null)
                    {
                        throw new Exception("No category with given id.");
                    }

                    this.txtName.Text = template.Name;
                    this.txtDescription.Text = template.Description;
                    this.txtCode.Text = template.Code;
                    this.txtCaption.Text = template.Caption;
                    this.txtImageUrl.Text = template.ImageUrl;
                }
            }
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

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                var categoryId = new Guid(Request.QueryString["eDocumentTemplateCategoryID"]);

                var category = context.Category.Single(c => c.Id == categoryId);

                // Non-owners are redirected before anything is changed, and that redirect ends the
                // response.
                if (category.CustomerId != SessionData.ConsumerID)
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                // The key is found by the category's old Code, before the Code is overwritten
                // below. For example, renaming code "A" to "B" finds key "A" and sets it to "B",
                // matching the category's new Code.
                var resourceKey = context.ResourceKey.SingleOrDefault(k =>
                   k.CustomerId == category.CustomerId
                   && k.Key == category.Code
                   && k.ResourceCategoryId == ResourceCategory.CategoryId);

                // This is computed before Caption is overwritten. It compares trimmed text, so a
                // change in surrounding spaces alone does not count. It throws if the stored
                // Caption is null.
                var updateCaption = (category.Caption.Trim() != this.txtCaption.Text.Trim());

                if (resourceKey != null)
                    resourceKey.Key = this.txtCode.Text.Trim();

                category.Name = this.txtName.Text.Trim();
                category.Description = this.txtDescription.Text.Trim();
                category.Code = this.txtCode.Text.Trim();
                category.Caption = this.txtCaption.Text.Trim();
                // ImageUrl is stored as typed, unlike the trimmed fields above.
                category.ImageUrl = this.txtImageUrl.Text;

                //Oppretter/oppdaterer caption/sideoverskrift for category i resourceValue i databasen
                if (updateCaption)
                {
                    if (resourceKey != null)
                    {
                        // Single throws unless exactly one culture has the value "nb". Only values
                        // in that culture get the new caption. With no resource key, the caption
                        // changes on the category alone.
                        var resourceCulture = context.ResourceCulture.Single(c => c.Value == "nb");
                        // After the owner check, SessionData.ConsumerID equals the category's
                        // CustomerId, so this reads the owner's own values.
                        foreach (var value in context.ResourceValue.Where(v => v.CustomerId == SessionData.ConsumerID && v.ResourceKeyId == resourceKey.Id && v.ResourceCultureId == resourceCulture.Id))
                            value.Value = category.Caption;
                    }
                }

                context.SaveChanges();
            }

            // The false argument leaves the response running. This is reached only after
            // SaveChanges and after the context is disposed.
            Response.Redirect("~/eDocumentTemplateCategory/List.aspx", false);
        }
    }
}
