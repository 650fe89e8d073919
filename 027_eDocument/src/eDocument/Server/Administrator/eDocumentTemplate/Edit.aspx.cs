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

                    ddlTemplateCategory.DataSource = GetCategories();
                    ddlTemplateCategory.DataBind();
                    ddlTemplateCategory.Items.Insert(0, new ListItem("---", ""));

                    txtName.Text = template.Name;
                    txtInstanceName.Text = template.InstanceName;
                    txtComment.Text = template.Comment;
                    if (subscription != null)
                    {
                        checkActive.Checked = subscription.PublisherIsActive;
                        if (subscription.CategoryId.HasValue && ddlTemplateCategory.Items.FindByValue(subscription.CategoryId.ToString()) != null)
                            ddlTemplateCategory.SelectedValue = subscription.CategoryId.ToString();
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
                    subscription.CategoryId = ddlTemplateCategory.SelectedValue == "" ? (Guid?)null : new Guid(ddlTemplateCategory.SelectedValue);
                }
                ctx.SaveChanges();
            }
            Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + TemplateID);
        }
    }
}
