/*
 * Lists the mail addresses of the customer held in SessionData.ConsumerID, sorted by name, and
 * handles the grid's row commands. Edit and Details redirect to their pages with the id read from
 * the row's first cell. Delete removes the row and rebinds the grid within the same request.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.MailAddress
{
    public class List : System.Web.UI.Page
    {
        protected Button btnCreate;
        protected DataGrid dgMailAddresses;
        protected Label lblMessage;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            lblMessage.Text = "";

            if (!Authorizor.IsAuthorized(false, false))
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
            using (var db = new PriroroContext())
            {
                // Filtering on ConsumerID limits the list to the session's customer.
                var mailAddresses = db.MailAddresses.AsNoTracking().Where(x => x.CustomerId == SessionData.ConsumerID).OrderBy(x => x.Name).ToList();

                dgMailAddresses.DataSource = mailAddresses;
                dgMailAddresses.DataBind();
            }
        }

        /// <summary>
        /// There are two overloads because command and item events carry different argument types;
        /// both read cell 0, which must hold the MailAddressID.
        /// </summary>
        private Guid GetMailAddressID(DataGridCommandEventArgs e)
        {
            var id = new Guid(e.Item.Cells[0].Text);
            return id;
        }

        private Guid GetMailAddressID(DataGridItemEventArgs e)
        {
            var id = new Guid(e.Item.Cells[0].Text);
            return id;
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dgMailAddresses.ItemCommand += new DataGridCommandEventHandler(dgMailAddresses_ItemCommand);
            dgMailAddresses.DeleteCommand += new DataGridCommandEventHandler(dgMailAddresses_DeleteCommand);
        }

        private void dgMailAddresses_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                using (var db = new PriroroContext())
                {
                    var id = GetMailAddressID(e);
                    // Matching CustomerId as well means an id belonging to another customer is not
                    // found; Single then throws and the error message is shown instead.
                    var mailAddress = db.MailAddresses.Single(x => x.MailAddressID == id && x.CustomerId == SessionData.ConsumerID);
                    db.MailAddresses.Remove(mailAddress);
                    db.SaveChanges();
                }
            }
            catch(Exception ex)
            {
                lblMessage.Text = "Unable to delete MailAddress. An error occured: " + ex.Message;
            }

            // Rebinds even after a failure so the grid shows the rows as they now stand.
            BindGrid();
        }

        /// <summary>
        /// DataGrid raises ItemCommand for every command, so a Delete also arrives here; it matches
        /// neither branch and is handled by dgMailAddresses_DeleteCommand.
        /// </summary>
        private void dgMailAddresses_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if(e.CommandName == "Edit")
            {
                Response.Redirect("~/MailAddress/Edit.aspx?MailAddressID=" + GetMailAddressID(e).ToString());
            }
            else if (e.CommandName == "Details")
            {
                Response.Redirect("~/MailAddress/Details.aspx?MailAddressID=" + GetMailAddressID(e).ToString());
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            // endResponse false lets the page lifecycle finish instead of aborting the request.
            Response.Redirect("~/MailAddress/Create.aspx",false);
        }


    }
}
