/*
 * Shows the customer's mail addresses that are not yet on one distribution list, lets the user
 * tick some, and adds a link row for each ticked one. Page_Load builds the grid only on the first
 * request. On the postback, btnAttach_Click walks the grid rows restored from view state, reading
 * the id from the first cell and the checkbox from the second. Each step checks the list and every
 * address against the session's customer. Success and cancel both return to the list's details
 * page.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailDistributionList
{
    /// <summary>
    /// Attaches the customer's mail addresses that are not yet on the list to it.
    /// </summary>
    public class AttachMailAddress : Page
    {
        protected DataGrid dgMailAddresses;
        protected Label lblNoMailAddressesMessage;
        protected Button btnCancel;
        protected Button btnAttach;
        protected Label lblMessage;

        /// <summary>
        /// Parsed from the query string each time it is read, so a missing or malformed value
        /// throws.
        /// </summary>
        private Guid MailDistributionListID => new Guid(Request.QueryString["MailDistributionListID"]);

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                using (var context = new PriroroContext())
                {
                    var listId = MailDistributionListID;
                    // The result is discarded: Single only serves to throw when the list does not
                    // exist or belongs to another customer.
                    context.MailDistributionLists.AsNoTracking().Single(l => l.MailDistributionListID == listId && l.CustomerId == SessionData.ConsumerID);
                    // The candidates are the customer's addresses that have no link row to this
                    // list, sorted by name, so an address already on the list is not offered
                    // again.
                    var mailAddresses = context.MailAddresses.AsNoTracking()
                        .Where(a => a.CustomerId == SessionData.ConsumerID
                                    && !context.MailAddressOnMailDistributionLists.Any(m => m.MailDistributionListID == listId && m.MailAddressID == a.MailAddressID))
                        .OrderBy(a => a.Name).ToList();
                    dgMailAddresses.DataSource = mailAddresses;
                    dgMailAddresses.DataBind();

                    // With no candidates the grid is hidden, the empty message is shown and the
                    // attach button is disabled, for example when every address is already on the
                    // list.
                    dgMailAddresses.Visible = mailAddresses.Count != 0;
                    lblNoMailAddressesMessage.Visible = mailAddresses.Count == 0;
                    btnAttach.Enabled = mailAddresses.Count != 0;
                }
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/MailDistributionList/Details.aspx?MailDistributionListID=" + MailDistributionListID);
        }

        protected void btnAttach_Click(object sender, EventArgs e)
        {
            using (var context = new PriroroContext())
            {
                var listId = MailDistributionListID;
                context.MailDistributionLists.Single(l => l.MailDistributionListID == listId && l.CustomerId == SessionData.ConsumerID);
                // On postback these rows come back from view state, so they are the candidates
                // bound on the first request.
                foreach (DataGridItem item in dgMailAddresses.Items)
                {
                    // Header and footer rows are skipped by the type test. The cast expects the
                    // checkbox as the second control of the second cell, and a different template
                    // layout makes it throw.
                    if ((item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem) && ((CheckBox)item.Cells[1].Controls[1]).Checked)
                    {
                        var mailAddressId = new Guid(item.Cells[0].Text);
                        // Throws for a posted id that is not one of the customer's addresses,
                        // before any link is added for it.
                        context.MailAddresses.Single(a => a.MailAddressID == mailAddressId && a.CustomerId == SessionData.ConsumerID);
                        context.MailAddressOnMailDistributionLists.Add(new MailAddressOnMailDistributionList { MailAddressID = mailAddressId, MailDistributionListID = listId, Comment = "" });
                    }
                }
                // All links go out in one SaveChanges. On failure the error is shown and the page
                // stays, with no redirect.
                try
                {
                    context.SaveChanges();
                }
                catch (Exception exception)
                {
                    lblMessage.Text = "Failed to attach the selected MailAddresses. An error occured: " + exception.Message;
                    return;
                }
            }
            Response.Redirect("~/MailDistributionList/Details.aspx?MailDistributionListID=" + MailDistributionListID);
        }
    }
}
