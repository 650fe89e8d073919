using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    /// <summary>
    /// Editing a template's settings; the category choices it offers are the session customer's
    /// categories, which the create and copy pages offer too. The name, instance name and comment
    /// are the template's; the category and the active flag are those of the customer's own
    /// subscription to it, as the details page shows them.
    /// </summary>
    public partial class Edit : System.Web.UI.Page
    {
        protected TextBox txtName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtInstanceName;
        protected TextBox txtComment;
        protected DropDownList ddlTemplateCategory;
        protected CheckBox checkActive;
        protected Button btnUpdate;
        protected Label lblMessage;

        public static List<Category> GetCategories()
        {
            using (var context = new PriroroContext())
            {
                return context.Category.AsNoTracking()
                    .Where(c => c.CustomerId == SessionData.ConsumerID)
                    .OrderBy(c => c.Caption)
                    .ToList();
            }
        }

        /// <summary>
        /// Binds the customer's categories to the drop-down under a "---" item (value "") and
        /// selects the given category when it is among them. Subscription/SubscriberEdit binds its drop-down with it too.
        /// </summary>
        internal static void BindCategories(DropDownList ddlCategory, Guid? selectedCategoryId)
        {
            ddlCategory.DataSource = GetCategories();
            ddlCategory.DataBind();
            ddlCategory.Items.Insert(0, new ListItem("---", ""));

            if (selectedCategoryId.HasValue && ddlCategory.Items.FindByValue(selectedCategoryId.ToString()) != null)
                ddlCategory.SelectedValue = selectedCategoryId.ToString();
        }

        /// <summary>
        /// The category chosen in a drop-down bound by BindCategories: null for "---", else its id.
        /// </summary>
        internal static Guid? GetSelectedCategory(DropDownList ddlCategory)
        {
            return ddlCategory.SelectedValue == "" ? (Guid?)null : new Guid(ddlCategory.SelectedValue);
        }

        private Guid TemplateID => new Guid(Request.QueryString["eDocumentTemplateID"]);

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                using (var ctx = new PriroroContext())
                {
                    var templateId = TemplateID;
                    var template = ctx.Templates.AsNoTracking().Single(t => t.Id == templateId && t.CustomerId == SessionData.ConsumerID);
                    var subscription = GetSubscription(ctx, templateId);

                    // With no subscription there is no category to select.
                    BindCategories(ddlTemplateCategory, subscription?.CategoryId);

                    txtName.Text = template.Name;
                    txtInstanceName.Text = template.InstanceName;
                    txtComment.Text = template.Comment;
                    if (subscription != null)
                    {
                        checkActive.Checked = subscription.PublisherIsActive;
                    }
                }
            }
        }

        private static global::eDocument.Model.Subscription GetSubscription(PriroroContext ctx, Guid templateId)
        {
            return ctx.Subscriptions.SingleOrDefault(s => s.TemplateId == templateId && s.SubscribedByCustomerId == SessionData.ConsumerID && s.CreatedByCustomerId == SessionData.ConsumerID);
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var ctx = new PriroroContext())
            {
                var templateId = TemplateID;
                var template = ctx.Templates.Single(t => t.Id == templateId && t.CustomerId == SessionData.ConsumerID);
                template.Name = txtName.Text;
                template.InstanceName = txtInstanceName.Text;
                template.Comment = txtComment.Text;

                var subscription = GetSubscription(ctx, templateId);
                if (subscription != null)
                {
                    subscription.PublisherIsActive = checkActive.Checked;
                    subscription.SubscriberIsActive = checkActive.Checked;
                    subscription.CategoryId = GetSelectedCategory(ddlTemplateCategory);
                }
                ctx.SaveChanges();
            }
            Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + TemplateID);
        }
    }
}
