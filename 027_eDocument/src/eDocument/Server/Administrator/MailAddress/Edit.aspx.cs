/*
 * Lets the signed-in customer edit the name, address and comment of one of its own mail addresses,
 * chosen by the MailAddressID query value. The first request fills the text boxes from an
 * untracked read. The update button reads the same record again with tracking, copies the boxes
 * back onto it, saves and moves to the details page. Both reads filter on the session's customer,
 * so an id that belongs to another customer finds nothing.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailAddress
{
    public class Edit : Page
    {
        protected TextBox txtName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtAddress;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtComment;
        protected Button btnUpdate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so that a message from an earlier postback does not stay on
            // the page.
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                using (var context = new PriroroContext())
                {
                    // new Guid throws when the query value is missing or not in Guid form, so a
                    // bad link fails here.
                    var mailAddressID = new Guid(Request.QueryString["MailAddressID"]);
                    var mailAddress = context.MailAddresses.AsNoTracking().SingleOrDefault(x => x.MailAddressID == mailAddressID && x.CustomerId == SessionData.ConsumerID);

                    // SingleOrDefault returns null both for an unknown id and for another
                    // customer's address, and either case ends the request with this exception.
                    if (mailAddress == null)
                    {
                        throw new Exception("No MailAddress with given id.");
                    }

                    txtName.Text = mailAddress.Name;
                    txtAddress.Text = mailAddress.Address;
                    txtComment.Text = mailAddress.Comment;
                }
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                var mailAddressID = new Guid(Request.QueryString["MailAddressID"]);
                // Single throws when no row matches, so an update to another customer's address
                // fails before anything is changed.
                var mailAddress = context.MailAddresses.Single(x => x.MailAddressID == mailAddressID && x.CustomerId == SessionData.ConsumerID);

                mailAddress.Name = txtName.Text;
                mailAddress.Address = txtAddress.Text;
                mailAddress.Comment = txtComment.Text;
                // The entity is tracked by this context, so SaveChanges writes the copied fields
                // back.
                context.SaveChanges();

                Response.Redirect("~/MailAddress/Details.aspx?MailAddressID=" + mailAddressID);
            }
        }
    }
}
