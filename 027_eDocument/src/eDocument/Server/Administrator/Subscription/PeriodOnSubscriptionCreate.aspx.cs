/*
 * Adds a period to one subscription from the form's name, start and stop dates, the three messages
 * and the reminder day count. Page_Load reads SubscriptionId from the query string into a field on
 * every request, so the click handler has it on postback. The handler checks ownership, lets
 * PeriodOnSubscriptionEdit.SetPeriodFields assign the text values, and saves. Any failure in the
 * check, the field setting or the save is shown on the page instead of the redirect.
 */
using eDocument.Model;
using System;
using System.Linq;

namespace eDocument.Server.Administrator.Subscription
{
    /// <summary>A new period on the subscription, with the fields PeriodOnSubscriptionEdit edits.</summary>
    public class PeriodOnSubscriptionCreate : System.Web.UI.Page
    {
        /// <summary>
        /// Set in Page_Load on each request, because the page object does not survive between
        /// requests.
        /// </summary>
        private Guid subscriptionId;

        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox txtStopDate;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.TextBox txtBeforeStartMessage;
        protected System.Web.UI.WebControls.TextBox txtAfterStopMessage;
        protected System.Web.UI.WebControls.TextBox txtReminderMessage;
        protected System.Web.UI.WebControls.TextBox txtReminderDaysBeforeStopDate;
        protected System.Web.UI.WebControls.Button btnCreate;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false)) return;

            subscriptionId = new Guid(Request.QueryString["SubscriptionId"]);
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                using (var context = new PriroroContext())
                {
                    // Throws unless the subscription belongs to the session's customer; the catch
                    // below turns that into the page message.
                    context.Subscriptions.Single(s => s.Id == subscriptionId && s.SubscribedByCustomerId == SessionData.ConsumerID);
                    // A fresh id and the subscription link are set here; every other field comes
                    // from the form.
                    var period = new Period { Id = Guid.NewGuid(), SubscriptionId = subscriptionId };

                    // The date and day-count boxes are passed as raw text. Any exception thrown
                    // while setting the fields reaches the catch below, before anything is added.
                    PeriodOnSubscriptionEdit.SetPeriodFields(period, txtName.Text, txtStartDate.Text, txtStopDate.Text, txtBeforeStartMessage.Text,
                        txtAfterStopMessage.Text, txtReminderMessage.Text, txtReminderDaysBeforeStopDate.Text);

                    context.Periods.Add(period);
                    context.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                lblMessage.Text = "Unable to create period on subscription: " + exc.Message;
                return;
            }
            // Reached only after a successful save, since the catch returns.
            Response.Redirect("~/Subscription/Details.aspx?SubscriptionId=" + subscriptionId.ToString());
        }
    }
}
