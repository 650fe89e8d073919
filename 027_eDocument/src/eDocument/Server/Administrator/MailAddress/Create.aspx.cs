/*
 * Creates a mail address record for the signed-in consumer from the form fields, after checking
 * authorization on load and again on submit. On a successful save it redirects to the mail address
 * list. On failure it keeps the user on the page and writes the exception message into lblMessage,
 * which Page_Load clears on every request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailAddress
{
    public class Create : Page
    {
        protected Label Label1;
        protected TextBox txtName;
        protected HyperLink HyperLink7;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label2;
        protected TextBox txtAddress;
        protected HyperLink Hyperlink1;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label3;
        protected TextBox txtComment;
        protected Button btnCreate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on each request so an error from an earlier postback does not stay on
            // screen.
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized())
            {
                // Response.Redirect with a single argument ends the response, so nothing after
                // this runs for a user who is not authorized.
                Response.Redirect("~/Forbidden.aspx");
            }
        }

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
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            // Authorization is checked again just before anything is written.
            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var context = new PriroroContext())
            {
                var newMailAddress = new global::eDocument.Model.MailAddress();
                // The key is generated here, and the owner is taken from the session rather than
                // from the form, so the record always belongs to the current consumer.
                newMailAddress.MailAddressID = Guid.NewGuid();
                newMailAddress.Name = txtName.Text;
                newMailAddress.Address = txtAddress.Text;
                newMailAddress.Comment = txtComment.Text;
                newMailAddress.CustomerId = SessionData.ConsumerID;
                // Local server time, not UTC.
                newMailAddress.CreatedOn = DateTime.Now;

                context.MailAddresses.Add(newMailAddress);
                try
                {
                    context.SaveChanges();
                    Response.Redirect("~/MailAddress/List.aspx");
                }
                catch (Exception exception)
                {
                    lblMessage.Text = "Failed to create the MailAddress. An error occured: " + exception.Message;
                }
            }
        }
    }
}
