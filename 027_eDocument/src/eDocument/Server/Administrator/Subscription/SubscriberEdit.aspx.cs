/*
 * Edits the subscriber side of a subscription held by the signed-in customer: whether it is
 * active, its category and its property bag. The first request loads the subscription untracked
 * and fills the checkbox, the text box and the category list, using the template edit page's
 * helpers for the list. The update button reloads the subscription tracked, copies the controls
 * back, saves and returns to the subscriber details.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.Subscription
{
    /// <summary>
    /// The subscriber's own settings of a subscription, as SubscriberDetails shows them: its active
    /// flag, its category (of the customer's categories) and its property bag.
    /// </summary>
    public class SubscriberEdit : System.Web.UI.Page
    {
        protected CheckBox checkActive;
        protected DropDownList ddlTemplateCategory;
        protected TextBox txtPropertyBag;
        protected Button btnUpdate;
        protected Label lblMessage;

        private Guid SubscriptionID => new Guid(Request.QueryString["SubscriptionID"]);

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                using (var context = new PriroroContext())
                {
                    var subscriptionId = SubscriptionID;
                    // Single throws unless this customer subscribed to the subscription.
                    var subscription = context.Subscriptions.AsNoTracking().Single(s => s.Id == subscriptionId && s.SubscribedByCustomerId == SessionData.ConsumerID);

                    // Fills the dropdown with the shared helper from the template edit page,
                    // passing the current category id.
                    eDocumentTemplate.Edit.BindCategories(ddlTemplateCategory, subscription.CategoryId);

                    // Comparing with true leaves the box unchecked for any value other than true.
                    checkActive.Checked = subscription.SubscriberIsActive == true;
                    txtPropertyBag.Text = subscription.PropertyBag;
                }
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                var subscriptionId = SubscriptionID;
                // The same ownership check as on load, now tracked so that SaveChanges writes the
                // changes.
                var subscription = context.Subscriptions.Single(s => s.Id == subscriptionId && s.SubscribedByCustomerId == SessionData.ConsumerID);
                subscription.SubscriberIsActive = checkActive.Checked;
                // The selected category is read back through the helper that pairs with the one
                // that filled the list.
                subscription.CategoryId = eDocumentTemplate.Edit.GetSelectedCategory(ddlTemplateCategory);
                subscription.PropertyBag = txtPropertyBag.Text;
                context.SaveChanges();
            }
            Response.Redirect("~/Subscription/SubscriberDetails.aspx?SubscriptionID=" + SubscriptionID);
        }
    }
}
