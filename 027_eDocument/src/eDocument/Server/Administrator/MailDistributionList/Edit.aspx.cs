/*
 * Edits the name and comment of a mail distribution list owned by the current consumer. On the
 * first request Page_Load loads the list without tracking and fills the text boxes. On the update
 * postback btnUpdate_Click reloads the same row with tracking, copies the text boxes onto it,
 * saves, and returns to the list page. The form is filled only when the request is not a postback,
 * so values the user typed survive into the click handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailDistributionList
{
    public class Edit : Page
    {
        protected Label Label1;
        protected TextBox txtName;
        protected HyperLink HyperLink7;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label3;
        protected TextBox txtComment;
        protected Button btnUpdate;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            using (var context = new PriroroContext())
            {
                if (!Authorizor.IsAuthorized())
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                var mailDistributionListID = new Guid(Request.QueryString["MailDistributionListID"]);
                // Loaded with AsNoTracking because this copy is only read for display; the update
                // handler queries again for a tracked entity so SaveChanges can detect the edits.
                var mailDistributionList = context.MailDistributionLists.AsNoTracking().SingleOrDefault(x => x.MailDistributionListID == mailDistributionListID && x.CustomerId == SessionData.ConsumerID);

                if (!IsPostBack)
                {
                    if (mailDistributionList == null)
                    {
                        // An unknown id, or one belonging to another consumer, yields null and
                        // stops the page with this exception.
                        throw new Exception("No MailDistributionList with given id.");
                    }

                    txtName.Text = mailDistributionList.Name;
                    txtComment.Text = mailDistributionList.Comment;
                }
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

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                var mailDistributionListID = new Guid(Request.QueryString["MailDistributionListID"]);
                // This query is tracked, so assigning Name and Comment below marks the entity as
                // modified and SaveChanges writes those values.
                var mailDistributionList = context.MailDistributionLists.SingleOrDefault(x => x.MailDistributionListID == mailDistributionListID && x.CustomerId == SessionData.ConsumerID);

                mailDistributionList.Name = txtName.Text;
                mailDistributionList.Comment = txtComment.Text;
                context.SaveChanges();

                Response.Redirect("~/MailDistributionList/List.aspx");
            }
        }
    }
}
