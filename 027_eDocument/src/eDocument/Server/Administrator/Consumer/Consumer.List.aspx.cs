/*
 * Shows customer organisations in a DataGrid to an authorised administrator and lets them delete a
 * row or open its edit or details page. Page_Load clears the message, checks authorisation and
 * binds only on the first request. BindGrid shows every customer to a super admin and otherwise
 * only customers linked to that admin with the Super role. The grid handlers read the row's id
 * from its first cell. Delete refuses the organisation held in session and rebinds afterwards.
 */
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Core.Web;
using System.Data.Entity;

namespace eDocument.Server.Administrator.Consumer
{
    class TemplateCatalog
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid CreatedByConsumerId { get; set; }
    }
    class TemplateWithCategory
    {
        public Guid templateId { get; set; }
        public string templateName { get; set; }
        public string categoryName { get; set; }
        public string formId { get; set; }
    }

    public class List2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so an earlier postback's message does not linger; the
            // handlers that run later set it again.
            lblMessage.Text = "";
            // A false result stops the load before any data is queried or bound.
            if (!Authorizor.IsAuthorized(false, false))
            {
                return;
            }
            // Binding only on the first request lets view state carry the rows through postbacks,
            // so the command handlers can read the clicked item; handlers that change data rebind
            // themselves.
            if (!IsPostBack)
            {
                BindGrid();
            }
        }
        private void BindGrid()
        {
            using (var container = new PriroroContext())
            {
                // Single throws unless exactly one AdminUsers row matches the signed-in name.
                var currentUser = container.AdminUsers.Single(u => u.Username == this.User.Identity.Name);

                if (currentUser.IsSuperAdmin)
                {
                    // AsNoTracking suits rows that are only displayed; the projected property
                    // names are the fields the grid can bind.
                    var consumers = container.Customers.AsNoTracking().OrderBy(org => org.Name).Select(org => new
                    {
                        ConsumerID = org.Id,
                        Name = org.Name,
                        Comment = org.Comment,
                        Username = org.Username,
                        CreatedOn = org.CreatedOn
                    }).ToList();

                    dgConsumers.DataSource = consumers;
                    dgConsumers.DataBind();
                }
                else
                {
                    // Each customer is joined to its link rows and kept only where the link
                    // belongs to this admin and its Roles contain UserRoles.Super; linked to A
                    // with Super and B without, the admin sees only A.
                    var consumers = container.Customers.AsNoTracking().Join(
                            container.AdminUserOnCustomer
                            , org => org.Id
                            , adminUserOnCustomer => adminUserOnCustomer.CustomerId
                            , (org, adminUserOnCustomer) => new
                            {
                                org = org,
                                adminUserOnCustomer = adminUserOnCustomer
                            }
                        ).Where(h => h.adminUserOnCustomer.Roles.Contains(UserRoles.Super) && h.adminUserOnCustomer.AdminUserId == currentUser.Id)
                        .OrderBy(h => h.org.Name)
                        .Select(h => new
                        {
                            ConsumerID = h.org.Id,
                            Name = h.org.Name,
                            Comment = h.org.Comment,
                            Username = h.org.Username,
                            CreatedOn = h.org.CreatedOn
                        }).ToList();

                    dgConsumers.DataSource = consumers;
                    dgConsumers.DataBind();
                }
            }
        }
        /// <summary>
        /// new Guid throws FormatException when the first cell's text is not a GUID; in the delete
        /// handler that lands in the catch.
        /// </summary>
        Guid GetConsumerID(DataGridItem item)
        {
            Guid consumerID = new Guid(item.Cells[0].Text);
            return consumerID;
        }
        #region Web Form Designer generated code
        /// <summary>
        /// The handlers are wired before base.OnInit, so they are attached before postback events
        /// are raised.
        /// </summary>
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
            this.dgConsumers.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgConsumers_ItemCommand);
            this.dgConsumers.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.dgConsumers_SortCommand);
            this.dgConsumers.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgConsumers_DeleteCommand);
        }
        #endregion
        protected DataGrid dgConsumers;
        protected Label lblMessage;

        private void dgConsumers_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                Guid id = GetConsumerID(e.Item);
                // The unboxing cast requires a Guid in session; a missing entry throws, and the
                // catch below reports it.
                Guid customerId = (Guid)HttpContext.Current.Session["customerId"];
                
                // This prevents deleting the organisation the user currently represents.
                if (id == customerId)
                {
                    lblMessage.Text = "Kan ikke slette organisasjonen du representerer nå.";
                    return;
                }
                
                using (var Service = new PriroroContext())
                {
                    // Single throws if the row no longer exists, for example after another request
                    // deleted it.
                    var entity = Service.Customers.Single(c => c.Id == id);
                    Service.Customers.Remove(entity);
                    Service.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to delete Consumer: " + ex.Message;
            }
            // Rebinding runs after both success and failure because Page_Load skips binding on
            // postbacks.
            BindGrid();
        }

        private void dgConsumers_ItemCommand(object source, DataGridCommandEventArgs e)
        {

            // The clicked row's id is passed as ConsumerID in the query string; other command
            // names do nothing here.
            if (e.CommandName == "Edit")
                Response.Redirect("~/Consumer/Update.aspx?ConsumerID=" + GetConsumerID(e.Item).ToString());
            else if (e.CommandName == "Details")
                Response.Redirect("~/Consumer/Details.aspx?ConsumerID=" + GetConsumerID(e.Item).ToString());
        }

        private void dgConsumers_SortCommand(object source, DataGridSortCommandEventArgs e)
        {

        }
    }
}
