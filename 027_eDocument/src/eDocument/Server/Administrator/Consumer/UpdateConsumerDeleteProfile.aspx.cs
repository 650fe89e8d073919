/*
 * Lets an administrator, or a user who passes IsAuthorized, edit the three deletion settings of
 * one consumer delete profile named in the query string. The first load reads the profile from the
 * list-item view, which supplies the consumer's name and username and fills the boxes. The update
 * click re-reads the keyed profile table, writes each box back, saves through the service and
 * returns to the profile list.
 */
using eDocument.Server.Administrator.eDocument.Server.Services;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.Consumer
{
    public partial class UpdateConsumerDeleteProfile : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Access is refused only when both checks fail; an administrator session or a true
            // IsAuthorized result is enough to let the page through.
            if (!SessionData.IsAdministratorLoggedIn && !Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            // The boxes are filled only on the first load, so the user's edits survive when the
            // update button posts back.
            if (!IsPostBack)
            {
                var consumerDeleteProfileID = new Guid(Request.QueryString["ConsumerDeleteProfileID"]);
                var service = ServiceLocator.GetService();
                // Only profiles created by the current consumer are searched, so an ID outside
                // that set leaves consumerDeleteProfile null.
                var ds = service.GetConsumerDeleteProfileListItemByCreatedByConsumerID(SessionData.ConsumerID);
                // The list-item table has no key, so the profile is looked up row by row.
                var consumerDeleteProfile = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<eDocumentDataSet.ConsumerDeleteProfileListItemRow>(ds.ConsumerDeleteProfileListItem),
                    row => !row.IsConsumerDeleteProfileIDNull() && row.ConsumerDeleteProfileID == consumerDeleteProfileID);

                lblConsumer.Text = String.Format("{0} ({1})",
                    consumerDeleteProfile.ConsumerName,
                    consumerDeleteProfile.ConsumerUsername);

                // A null setting leaves its box empty, and the update click turns an empty box
                // back into null.
                if (!consumerDeleteProfile.IsAnonymous_DeleteSubmittedNull())
                {
                    txtAnonymous_DeleteSubmitted.Text = consumerDeleteProfile.Anonymous_DeleteSubmitted.ToString();
                }
                if (!consumerDeleteProfile.IsLoggedIn_DeleteSavedNull())
                {
                    txtLoggedIn_DeleteSaved.Text = consumerDeleteProfile.LoggedIn_DeleteSaved.ToString();
                }
                if (!consumerDeleteProfile.IsLoggedIn_DeleteSubmittedNull())
                {
                    txtLoggedIn_DeleteSubmitted.Text = consumerDeleteProfile.LoggedIn_DeleteSubmitted.ToString();
                }
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            var consumerDeleteProfileID = new Guid(Request.QueryString["ConsumerDeleteProfileID"]);
            var service = ServiceLocator.GetService();
            // The update reads the keyed profile table rather than the list-item view, so the row
            // can be found by ID and sent back in the same dataset.
            var ds = service.GetConsumerDeleteProfileByCreatedByConsumerID(SessionData.ConsumerID);
            var consumerDeleteProfile = ds.ConsumerDeleteProfile.FindByConsumerDeleteProfileID(consumerDeleteProfileID);

            // An empty box stores null; otherwise the text must parse as an Int32, so "30" becomes
            // 30 while "abc" throws FormatException.
            if (string.IsNullOrEmpty(txtAnonymous_DeleteSubmitted.Text))
            {
                consumerDeleteProfile.SetAnonymous_DeleteSubmittedNull();
            }
            else
            {
                consumerDeleteProfile.Anonymous_DeleteSubmitted = Convert.ToInt32(txtAnonymous_DeleteSubmitted.Text);
            }

            if (string.IsNullOrEmpty(txtLoggedIn_DeleteSaved.Text))
            {
                consumerDeleteProfile.SetLoggedIn_DeleteSavedNull();
            }
            else
            {
                consumerDeleteProfile.LoggedIn_DeleteSaved = Convert.ToInt32(txtLoggedIn_DeleteSaved.Text);
            }

            if (string.IsNullOrEmpty(txtLoggedIn_DeleteSubmitted.Text))
            {
                consumerDeleteProfile.SetLoggedIn_DeleteSubmittedNull();
            }
            else
            {
                consumerDeleteProfile.LoggedIn_DeleteSubmitted = Convert.ToInt32(txtLoggedIn_DeleteSubmitted.Text);
            }

            // Update sends the changed row. The redirect that follows passes false, so the request
            // finishes normally instead of being ended by an exception.
            service.Update(ds);

            //Redirect
            Response.Redirect("~/Consumer/ListConsumerDeleteProfiles.aspx", false);
        }
    }
}
