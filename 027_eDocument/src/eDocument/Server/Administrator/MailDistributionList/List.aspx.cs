/*
 * Lists the current consumer's mail distribution lists in a grid sorted by name. Row commands open
 * the edit or details page or delete the list, and a button leads to the create page. The grid is
 * bound only on the first request and is otherwise restored from view state, so row commands on a
 * postback act on the existing items. The delete handler rebinds after it runs, and every handler
 * reads the row's list id from the first grid cell.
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
    public class List : Page
    {
        protected Button btnCreate;
        protected DataGrid dgMailDistributionLists;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized())
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            if (!IsPostBack)
            {
                BindGrid();
            }
        }

        private void BindGrid()
        {
            using (var context = new PriroroContext())
            {
                // Restricted to the session's consumer and read without change tracking, since the
                // rows are only displayed.
                var mailDistributionLists = context.MailDistributionLists.AsNoTracking().Where(x => x.CustomerId == SessionData.ConsumerID).OrderBy(x => x.Name).ToList();
                dgMailDistributionLists.DataSource = mailDistributionLists;
                dgMailDistributionLists.DataBind();
            }
        }

        /// <summary>
        /// Gets the MailDistributionListD from a given DataGrid item
        /// </summary>
        /// <param name="e">DataGridCommandEventArgs item.</param>
        /// <returns>Guid of the given MailDristributionList</returns>
        private Guid GetMailDistributionListID(DataGridCommandEventArgs e)
        {
            // Expects the list id as text in the first cell of the row that raised the command;
            // any other text makes the Guid constructor throw.
            var mailDistributionListID = new Guid(e.Item.Cells[0].Text);
            return mailDistributionListID;
        }

        /// <summary>
        /// Gets the MailDistributionListD from a given DataGrid item
        /// </summary>
        /// <param name="e">DataGridItemEventArgs item.</param>
        /// <returns>Guid of the given MailDristributionList</returns>
        private Guid GetMailDistributionListID(DataGridItemEventArgs e)
        {
            var mailDistributionListID = new Guid(e.Item.Cells[0].Text);
            return mailDistributionListID;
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
            dgMailDistributionLists.ItemCommand += dgMailDistributionLists_ItemCommand;
            dgMailDistributionLists.DeleteCommand += dgMailDistributionLists_DeleteCommand;
        }

        private void dgMailDistributionLists_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                using (var context = new PriroroContext())
                {


                    Guid mailDistributionListID = GetMailDistributionListID(e);

                    var mapping =
                        context.MailDistributionLists.Single(x => x.MailDistributionListID == mailDistributionListID && x.CustomerId == SessionData.ConsumerID);
                    context.MailDistributionLists.Remove(mapping);
                    context.SaveChanges();
                }
            }
            catch (Exception exception)
            {
                lblMessage.Text = "Unable to delete MailDistributionList. An error occured: " + exception.Message;
            }

            // Runs after the try/catch so the grid is refreshed whether or not the delete
            // succeeded.
            BindGrid();
        }

        private void dgMailDistributionLists_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // ItemCommand is raised for every row command, including Delete, which matches neither
            // name here and is handled by the delete handler instead.
            if (e.CommandName == "Edit")
            {
                Response.Redirect("~/MailDistributionList/Edit.aspx?MailDistributionListID=" +
                                  GetMailDistributionListID(e).ToString());
            }
            else if (e.CommandName == "Details")
            {
                Response.Redirect("~/MailDistributionList/Details.aspx?MailDistributionListID=" +
                                  GetMailDistributionListID(e).ToString());
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            // Passing false lets the current request finish its page lifecycle instead of ending
            // the response at once.
            Response.Redirect("~/MailDistributionList/Create.aspx", false);
        }
    }
}
