/*
 * Lists templates that other customers share and lets the signed-in customer subscribe to one,
 * within the template limit of their license. GetData builds the grid rows from the session's
 * "customerId". The grid's RowDataBound handler hides the subscribe link on rows the consumer
 * already subscribes to. A click re-checks the license, builds a Subscription, links it to a
 * subscriber category through CreateLinkedCategory, saves both with one SaveChanges call and
 * redirects to the subscription's details.
 */
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.Subscription
{
    public partial class Find : System.Web.UI.Page
    {
        /// <summary>
        /// Warning panel that both Page_Load and btnSubscribe_OnClick make visible when the license
        /// has no room for more templates.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl divMaxTemplateCountReached;
        protected System.Web.UI.WebControls.Label lblMaxTemplatesReached;
        protected System.Web.UI.WebControls.Label lblMaxTemplateCount;
        protected System.Web.UI.WebControls.GridView grid;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so an earlier message does not carry over to the next
            // postback.
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            //Check License

            global::eDocument.Core.Web.LicenseInfo licenseInfo = global::eDocument.Server.Administrator.ApiWrapper.GetLicenseInfo(User);
            // Checked on every load so the limit warning shows before any subscribe attempt.
            if (licenseInfo.HasReachedMaxTemplates())
            {
                divMaxTemplateCountReached.Visible = true;
                lblMaxTemplateCount.Text = licenseInfo.MaxActiveFormsCount.ToString();
            }
        }

        public IEnumerable<Template2> GetData()
        {
            // Unboxing throws when the session holds no "customerId".
            var customerId = (Guid)Session["customerId"];
            var priroro = new PriroroContext();
            // The inner join drops templates whose owner has no customer row, and the customer's
            // own templates are left out. Rows are sorted by template name, then by publisher
            // name.
            var templates =
                from template in priroro.Templates
                join customer in priroro.Customers
                    on template.CustomerId equals customer.Id
                where
                    template.Visibility == (int)TemplateVisibilities.Shared &&
                    template.CustomerId != customerId
                orderby template.Name, customer.Name
                select new Template2
                {
                    Id = template.Id,
                    TemplateName = template.Name,
                    CustomerName = customer.Name
                };
            // The query is deferred and runs when the grid enumerates it.
            return templates;
        }

        protected override void OnInit(EventArgs e)
        {
            // The handler is attached here so it is in place before the grid binds its rows.
            InitializeComponent();
            base.OnInit(e);
        }
        /// <summary>
        /// Only data rows are checked; header and footer rows are skipped. When a subscription for
        /// the row's template exists, the link is disabled and its text emptied, so it no longer
        /// shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid.RowDataBound +=
                (sender, args) =>
                {
                    using (var priroro = new PriroroContext())
                    {
                        if (args.Row.RowType == DataControlRowType.DataRow)
                        {
                            var customerId = Session["customerId"] as Guid?;
                            var templateId = ((Template2)args.Row.DataItem).Id;
                            var subscription = priroro.Subscriptions.FirstOrDefault(s => s.TemplateId == templateId && s.SubscribedByCustomerId == SessionData.ConsumerID);
                            if (subscription != null)
                            {
                                var control = args.Row.FindControl("btnSubscribe");
                                var lb = (LinkButton)control;
                                lb.Enabled = false;
                                lb.Text = string.Empty;
                            }
                        }
                    }
                };
        }

        /// <summary>
        /// The command argument carries the template id as a string.
        /// </summary>
        protected void btnSubscribe_OnClick(object sender, CommandEventArgs e)
        {
            // get license
            var licenseInfo = global::eDocument.Server.Administrator.ApiWrapper.GetLicenseInfo(User);

            //check max count
            if (licenseInfo.HasReachedMaxTemplates())
            {
                // The limit is checked again at click time; when it is reached, nothing is saved.
                divMaxTemplateCountReached.Visible = true;
                lblMaxTemplateCount.Text = licenseInfo.MaxActiveFormsCount.ToString();
            }
            else
            {
                using (var context = new PriroroContext())
                {
                    // Throws FormatException when the argument is not a Guid.
                    var templateId = new Guid((string)e.CommandArgument);
                    var subscribedByCustomerId = (Guid)Session["customerId"];
                    // Single throws when the template no longer exists.
                    var template = context.Templates.Single(t => t.Id == templateId);
                    var subscription = new global::eDocument.Model.Subscription();
                    subscription.Id = Guid.NewGuid();
                    subscription.SubscribedByCustomerId = subscribedByCustomerId;
                    subscription.CreatedOn = DateTime.Now;
                    subscription.Comment = string.Empty;
                    subscription.TemplateId = templateId;
                    subscription.ProcessMode = (int)Model.SubscriptionProcessMode.Select;
                    subscription.PropertyBag = string.Empty;
                    subscription.AvailableCultures = string.Empty;
                    subscription.DifiSign = false;
                    subscription.SubscriberIsActive = true;
                    subscription.PublisherIsActive = true;
                    // The creator is the template's owner, the publisher, not the subscriber.
                    subscription.CreatedByCustomerId = template.CustomerId;

                    context.Subscriptions.Add(subscription);

                    // CreateLinkedCategory may add a Category that is not yet saved; its Id is
                    // already set, so the subscription can reference it.
                    var categoryId = CreateLinkedCategory(context, template, subscribedByCustomerId);
                    subscription.CategoryId = categoryId;

                    // A single save stores the subscription and any new category together.
                    context.SaveChanges();

                    Response.Redirect("~/Subscription/SubscriberDetails.aspx?SubscriptionID=" + subscription.Id.ToString());
                }
            }
        }
    }

    public partial class Find
    {
        /// <summary>
        /// The subscriber's category linked to the category the publisher files the template under,
        /// made as a copy of it when the subscriber has none yet; null when the publisher files it
        /// under no category.
        /// </summary>
        private static Guid? CreateLinkedCategory(PriroroContext context, Template template, Guid subscribedByCustomerId)
        {
            // The publisher's own subscription to its template, where subscriber equals owner,
            // holds the publisher's category. No row gives null.
            var publisherCategoryId = context.Subscriptions
                .Where(s => s.TemplateId == template.Id && s.SubscribedByCustomerId == template.CustomerId)
                .Select(s => s.CategoryId)
                .FirstOrDefault();
            if (!publisherCategoryId.HasValue)
                return null;

            // An existing link is reused. Example: templates A and B are both under publisher
            // category P. Subscribing to A creates copy C linked to P, and subscribing to B then
            // finds C.
            var linked = context.Category.FirstOrDefault(c => c.CustomerId == subscribedByCustomerId && c.LinkedCategoryId == publisherCategoryId);
            if (linked != null)
                return linked.Id;

            // Single throws when the referenced category row is missing.
            var publisherCategory = context.Category.Single(c => c.Id == publisherCategoryId.Value);
            linked = new Category
            {
                Id = Guid.NewGuid(),
                Code = publisherCategory.Code,
                Name = publisherCategory.Name,
                Caption = publisherCategory.Caption,
                Description = publisherCategory.Description,
                ImageUrl = publisherCategory.ImageUrl,
                CustomerId = subscribedByCustomerId,
                CreatedOn = DateTime.Now,
                LinkedCategoryId = publisherCategory.Id
            };
            // Added but not saved; the caller's SaveChanges persists it.
            context.Category.Add(linked);
            return linked.Id;
        }
    }

    /// <summary>
    /// Template with the two display names the grid shows; GetData fills only Id and these.
    /// </summary>
    public class Template2 : Template
    {
        public string TemplateName { get; set; }
        public string CustomerName { get; set; }
    }
}
