/*
 * Edits one period of a subscription, with both ids read from the query string on every request.
 * The first load fills the form from the stored period; postbacks keep the user's input.
 * btnUpdate_Click relies on Page_Load having already set the ids, reloads the period, copies the
 * form through SetPeriodFields, saves and returns to the subscription details. Failures in either
 * step show in lblMessage.
 */
using eDocument.Model;
using System;

using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.Subscription
{
    public class PeriodOnSubscriptionEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Set anew in each request's Page_Load because every request gets a new page instance.
        /// </summary>
        private Guid subscriptionId;
        private Guid periodOnSubscriptionId;

        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox txtStopDate;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.Label lblBeforeStartMessage;
        protected System.Web.UI.WebControls.TextBox txtBeforeStartMessage;
        protected System.Web.UI.WebControls.Label lblAfterStopMessage;
        protected System.Web.UI.WebControls.TextBox txtAfterStopMessage;
        protected System.Web.UI.WebControls.Label lblReminderMessage;
        protected System.Web.UI.WebControls.TextBox txtReminderMessage;
        protected System.Web.UI.WebControls.Label lblReminderDaysBeforeStopDate;
        protected System.Web.UI.WebControls.TextBox txtReminderDaysBeforeStopDate;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            try
            {
                // On refusal the ids stay Guid.Empty and the form stays unfilled.
                if (!Authorizor.IsAuthorized(false)) return;

                // Throws on a missing or malformed id; the catch below shows the error.
                subscriptionId = new Guid(Request.QueryString["SubscriptionId"]);
                periodOnSubscriptionId = new Guid(Request.QueryString["PeriodOnSubscriptionId"]);

                using (var context = new PriroroContext())
                {
                    // Loaded on every request but used only on the first load.
                    var period = context.Periods.SingleOrDefault(p => p.Id == periodOnSubscriptionId);

                    // Filling only on the first load keeps the user's edits when the page posts
                    // back.
                    if (!IsPostBack)
                    {
                        if (period == null)
                            throw new Exception("No period on subscription with given id.");

                        txtName.Text = period.Name;
                        // Written in the current culture's short date format, which
                        // Convert.ToDateTime in SetPeriodFields reads back under the same culture.
                        txtStartDate.Text = period.StartDate.ToShortDateString();
                        txtStopDate.Text = period.StopDate.ToShortDateString();
                        txtBeforeStartMessage.Text = period.BeforeStartMessage;
                        txtAfterStopMessage.Text = period.AfterStopMessage;
                        txtReminderMessage.Text = period.ReminderMessage;
                        // No reminder days yields null, which leaves the box empty.
                        txtReminderDaysBeforeStopDate.Text = period.ReminderDaysBeforeStopDate?.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to retrieve period on subscription: " + ex.Message;
            }
        }

        /// <summary>
        /// Copies the form's fields to the period; PeriodOnSubscriptionCreate fills a new period with it too.
        /// The dates go through Convert.ToDateTime and the reminder days through Convert.ToInt32, which
        /// throw on text they cannot read; empty reminder days clear the reminder.
        /// </summary>
        internal static void SetPeriodFields(Period period, string name, string startDate, string stopDate, string beforeStartMessage,
            string afterStopMessage, string reminderMessage, string reminderDaysBeforeStopDate)
        {
            // Only the name is trimmed; the messages are stored as typed.
            period.Name = name.Trim();
            period.StartDate = System.Convert.ToDateTime(startDate);
            period.StopDate = System.Convert.ToDateTime(stopDate);

            period.BeforeStartMessage = beforeStartMessage;
            period.AfterStopMessage = afterStopMessage;
            period.ReminderMessage = reminderMessage;

            // Example: "5" stores 5 and "" stores null, while " " passes this test and makes
            // Convert.ToInt32 throw FormatException.
            if (!String.IsNullOrEmpty(reminderDaysBeforeStopDate))
                period.ReminderDaysBeforeStopDate = Convert.ToInt32(reminderDaysBeforeStopDate);
            else
                period.ReminderDaysBeforeStopDate = null;
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                using (var context = new PriroroContext())
                {
                    // Single throws when the period has been removed; the catch reports it.
                    var period = context.Periods.Single(p => p.Id == periodOnSubscriptionId);

                    SetPeriodFields(period, txtName.Text, txtStartDate.Text, txtStopDate.Text, txtBeforeStartMessage.Text,
                        txtAfterStopMessage.Text, txtReminderMessage.Text, txtReminderDaysBeforeStopDate.Text);

                    // All field changes are saved in one call.
                    context.SaveChanges();
                }

                Response.Redirect("~/Subscription/Details.aspx?SubscriptionId=" + subscriptionId.ToString());
            }
            catch (Exception exc)
            {
                // Parse failures from SetPeriodFields land here and the page stays open with the
                // user's input.
                lblMessage.Text = "Unable to update period on subscription: " + exc.Message;
            }
        }
    }
}
