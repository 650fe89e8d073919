/*
 * Creates a new mail distribution list for the signed-in customer from the name and comment boxes,
 * then returns to the list overview. A failed save keeps the user on the page and shows the error
 * text instead of redirecting.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailDistributionList
{
    public class Create : Page
    {
        protected TextBox txtName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtComment;
        protected Button btnCreate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on each request so that only the latest failure is shown.
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                // The global:: prefix is needed because this page's namespace is also named
                // MailDistributionList, which would otherwise hide the model type.
                var newMailDistributionList = new global::eDocument.Model.MailDistributionList();
                newMailDistributionList.MailDistributionListID = Guid.NewGuid();
                newMailDistributionList.Name = txtName.Text;
                newMailDistributionList.Comment = txtComment.Text;
                // Ties the list to the session's customer, which the list's other pages filter on.
                newMailDistributionList.CustomerId = SessionData.ConsumerID;
                newMailDistributionList.CreatedOn = DateTime.Now;

                context.MailDistributionLists.Add(newMailDistributionList);
                try
                {
                    context.SaveChanges();
                }
                catch (Exception exception)
                {
                    lblMessage.Text = "Failed to create the MailDistributionList. An error occured: " + exception.Message;
                    return;
                }
                // Reached only when SaveChanges succeeded, because the catch returns first.
                Response.Redirect("~/MailDistributionList/List.aspx");
            }
        }
    }
}
