/*
 * Shows one mail address read-only. It is looked up by the MailAddressID query-string value and
 * limited to the current consumer. An Edit button forwards the same id to the edit page. A
 * malformed id or a missing row ends in the catch block, which leaves the labels empty and shows
 * the exception message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailAddress
{
    public class Details : Page
    {
        protected Label Label1;
        protected Label lblName;
        protected HyperLink HyperLink7;
        protected Label Label2;
        protected Label lblAddress;
        protected HyperLink Hyperlink1;
        protected Label Label3;
        protected Label lblComment;
        protected Label Label4;
        protected Label lblCreatedOn;
        protected Button btnEdit;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            try
            {
                // new Guid throws when the parameter is absent or is not a valid GUID string,
                // which sends control to the catch below.
                var mailAddressID = new Guid(Request.QueryString["MailAddressID"]);

                if (!Authorizor.IsAuthorized())
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                using (var context = new PriroroContext())
                {
                    // Matching on both id and CustomerId means an id belonging to another customer
                    // yields null, which is treated the same as an unknown id; SingleOrDefault
                    // would throw if two rows matched.
                    var mailAddress = context.MailAddresses.SingleOrDefault(x => x.MailAddressID == mailAddressID && x.CustomerId == SessionData.ConsumerID);

                    if (mailAddress == null)
                    {
                        throw new Exception("No MailAddress with given id.");
                    }

                    lblName.Text = mailAddress.Name;
                    lblComment.Text = mailAddress.Comment;
                    lblAddress.Text = mailAddress.Address;
                    // Formatted with the server's current culture.
                    lblCreatedOn.Text = mailAddress.CreatedOn.ToString();
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to retrieve MailAddress: " + ex.Message;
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

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            // Parsing first means only a well-formed GUID is placed into the edit URL.
            var mailAddressId = new Guid(Request.QueryString["MailAddressID"]);
            Response.Redirect("~/MailAddress/Edit.aspx?MailAddressID=" + mailAddressId);
        }
    }
}
