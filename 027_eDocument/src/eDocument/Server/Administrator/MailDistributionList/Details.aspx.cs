/*
 * Shows a mail distribution list's name, comment and creation time, together with a grid of the
 * addresses on it. Buttons let the user remove an address from the list, or go to the edit or
 * attach pages. Page_Load parses the list id from the query string, then UpdateLabels and BindGrid
 * each open their own context and filter by the session's consumer. Each grid row carries both the
 * address id and the list id. The delete handler reads these back from the first two cells,
 * removes the matching link row, and refreshes the labels and the grid.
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
    public class Details : Page
    {
        protected Label Label1;
        protected Label lblName;
        protected HyperLink HyperLink7;
        protected Label Label3;
        protected Label lblComment;
        protected Label Label4;
        protected Label lblCreatedOn;
        protected Button btnEdit;
        protected Label lblMessage;
        protected DataGrid dgMailAddresses;
        protected Label lblNoMailAddressesMessage;
        protected Button btnAttachMailAddress;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            try
            {
                // A missing or non-GUID query-string value throws here and is reported by the
                // catch block as a retrieval failure.
                var mailDistributionListId = new Guid(Request.QueryString["MailDistributionListID"]);

                if (!Authorizor.IsAuthorized())
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                lblMessage.Text = "";

                UpdateLabels(mailDistributionListId);

                BindGrid(mailDistributionListId);
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to retrieve MailDistributionList: " + ex.Message;
            }
        }

        private void UpdateLabels(Guid id)
        {
            using (var context = new PriroroContext())
            {
                // Single throws when no list with this id belongs to the current consumer, so an
                // unknown or foreign id ends in the caller's catch block instead of filling the
                // labels.
                var mailDistributionList = context.MailDistributionLists.AsNoTracking().Single(x => x.MailDistributionListID == id && x.CustomerId == SessionData.ConsumerID);

                lblName.Text = mailDistributionList.Name;
                lblComment.Text = mailDistributionList.Comment;
                lblCreatedOn.Text = mailDistributionList.CreatedOn.ToString();
            }
        }

        private void BindGrid(Guid mailDistributionListId)
        {
            using (var context = new PriroroContext())
            {
                // Joins the link table to the addresses to get the list's members, sorted by name;
                // the Any clause yields no rows at all unless the list belongs to the current
                // consumer, so the ownership check rides in the same query.
                var mailAddresses = (from addressOnList in context.MailAddressOnMailDistributionLists
                                     join address in context.MailAddresses on addressOnList.MailAddressID equals
                                            address.MailAddressID
                                     where addressOnList.MailDistributionListID == mailDistributionListId
                                           && context.MailDistributionLists.Any(l => l.MailDistributionListID == mailDistributionListId && l.CustomerId == SessionData.ConsumerID)
                                     orderby address.Name
                                     select new
                                     {
                                         // Each row also carries the list id so the delete handler
                                         // can recover both keys from the row itself;
                                         // GetMailAddressID and GetMailDistributionListID expect
                                         // these two ids as text in the first and second grid
                                         // cells.
                                         MailAddressID = address.MailAddressID,
                                         MailDistributionListID = mailDistributionListId,
                                         Name = address.Name,
                                         MailAddress = address.Address,
                                         Comment = address.Comment
                                     }).ToList();
                dgMailAddresses.DataSource =mailAddresses;
                dgMailAddresses.DataBind();

                // Hide datagrid if no mail address are on the list, and show a friendly message insted.
                if (mailAddresses.Count == 0)
                {
                    // This branch is also taken when the list belongs to another consumer, since
                    // the query then returns no rows.
                    dgMailAddresses.Visible = false;
                    lblNoMailAddressesMessage.Visible = true;
                }
                else
                {
                    dgMailAddresses.Visible = true;
                    lblNoMailAddressesMessage.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets the MailAddressID from a given DataGrid item
        /// </summary>
        /// <param name="item">DataGrid item.</param>
        /// <returns>Guid of the given MailAddress</returns>
        private Guid GetMailAddressID(DataGridItem item)
        {
            // The cell text must be a GUID string; any other content makes the constructor throw,
            // which the delete handler's catch reports.
            var mailAddressID = new Guid(item.Cells[0].Text);
            return mailAddressID;
        }

        /// <summary>
        /// Gets the MailDistributionListD from a given DataGrid item
        /// </summary>
        /// <param name="item">DataGrid item.</param>
        /// <returns>Guid of the given MailDristributionList</returns>
        private Guid GetMailDistributionListID(DataGridItem item)
        {
            var mailDistributionListID = new Guid(item.Cells[1].Text);
            return mailDistributionListID;
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // Handlers attached in code are not kept between requests, so InitializeComponent
            // re-attaches the grid's command handlers on every request before any postback event
            // is raised.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dgMailAddresses.ItemCommand += dgMailAddresses_ItemCommand;
            dgMailAddresses.DeleteCommand += dgMailAddresses_DeleteCommand;
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            var mailDistributionListId = new Guid(Request.QueryString["MailDistributionListID"]);
            Response.Redirect("~/MailDistributionList/Edit.aspx?MailDistributionListID=" + mailDistributionListId);
        }

        private void dgMailAddresses_ItemCommand(object source, DataGridCommandEventArgs e)
        {

        }

        private void dgMailAddresses_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                using (var context = new PriroroContext())
                {
                    Guid mailAddressID = GetMailAddressID(e.Item);
                    Guid mailDistributionListID = GetMailDistributionListID(e.Item);

                    // The link row is found by both keys plus a check that its list belongs to the
                    // current consumer; Single throws if no such row exists, for example after it
                    // was already removed, and the catch then shows the failure message.
                    var mapping =
                        context.MailAddressOnMailDistributionLists.Single(x => x.MailAddressID == mailAddressID && x.MailDistributionListID == mailDistributionListID
                            && context.MailDistributionLists.Any(l => l.MailDistributionListID == x.MailDistributionListID && l.CustomerId == SessionData.ConsumerID));
                    context.MailAddressOnMailDistributionLists.Remove(mapping);
                    context.SaveChanges();

                    // Labels and grid are reloaded from fresh queries so the page shows the
                    // removal without another request.
                    UpdateLabels(mailDistributionListID);
                    BindGrid(mailDistributionListID);
                }

            }
            catch (Exception exception)
            {
                lblMessage.Text = "Failed to remove MailAddress from MailDistributionList. An error occured: " +
                                  exception.Message;
            }
        }

        protected void btnAttachMailAddress_Click(object sender, EventArgs e)
        {
            // The raw query-string value is passed on as it is, unlike btnEdit_Click, which first
            // converts it to a Guid.
            Response.Redirect("~/MailDistributionList/AttachMailAddress.aspx?MailDistributionListID=" +
                              Request.QueryString["MailDistributionListID"]);
        }
    }
}
