/*
 * Edits one destination system, chosen by the DestinationSystemID query value and limited to the
 * session's customer, and manages which processes and XSLs are linked to it. The first load fills
 * the drop-downs with the customer's processes and XSLs, fills both grids with the linked items,
 * and fills the name fields. Each add, delete or update handler opens its own context, resolves
 * the system again, changes one row, saves, and rebinds the grids. Every lookup uses Single, so a
 * missing or malformed id, or one owned by another customer, ends the request with an exception.
 */
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.DestinationSystem
{
    public partial class Edit : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users who fail the check are sent to Forbidden.aspx before anything is bound.
            if (!Authorizor.IsAuthorized(false, false))
                Response.Redirect("~/Forbidden.aspx");

            // Binding only on the first load keeps postbacks from overwriting an edited name or
            // resetting the drop-down selections.
            if (!IsPostBack)
            {
                BindDropDowns();
                BindGrids();

                using (PriroroContext db = new PriroroContext())
                {
                    var guid = new Guid(Request.QueryString["DestinationSystemID"]);

                    var row = db.DestinationSystems.Single(s => s.Id == guid && s.CustomerId == SessionData.ConsumerID);

                    txtName.Text = row.Name;
                    lblSystemName.Text = row.Name;
                    chkIsGlobal.Checked = row.IsGlobal;
                }
            }
        }

        #region Grids
        /// <summary>
        /// Joins each link table back to its entity table, so the grids show Process and Xsl rows
        /// rather than link rows, sorted by name. The delete handlers read each grid row's data key
        /// as the item's Guid.
        /// </summary>
        public void BindGrids()
        {
            using (var db = new PriroroContext())
            {
                var guid = GetDestinationSystemId(db);

                var query = from process in db.Processes
                            join systemProcess in db.ProcessesOnDestinationSystems on process.Id equals systemProcess.ProcessId
                            where systemProcess.DestinationSystemId == guid
                            orderby process.Name
                            select process;

                gridProcess.DataSource = query.ToList();
                gridProcess.DataBind();

                var tmpSystem = guid;

                var query2 = from xsl in db.Xsl
                             join systemXsl in db.XslOnDestinationSystems on xsl.Id equals systemXsl.XslId
                             where systemXsl.DestinationSystemId == tmpSystem
                             orderby xsl.Name
                             select xsl;

                gridXsl.DataSource = query2.ToList();
                gridXsl.DataBind();

            }
        }
        #endregion

        #region Drop downs
        /// <summary>
        /// Only the session customer's processes and XSLs are offered. The "---" entry is inserted
        /// at index 0 after DataBind, so index 0 means no choice, which the add handlers test for.
        /// </summary>
        public void BindDropDowns()
        {
            using (var db = new PriroroContext())
            {

                //Process
                var processList = db.Processes
                    .Where(p => p.CustomerId == SessionData.ConsumerID)
                    .OrderBy(p => p.Name)
                    .ToList();

                ddlProcess.DataSource = processList;
                ddlProcess.DataTextField = "Name";
                ddlProcess.DataValueField = "Id";

                ddlProcess.DataBind();
                ddlProcess.Items.Insert(0, "---");


                //XML2XSL
                var xslList = db.Xsl
                    .Where(x => x.CustomerId == SessionData.ConsumerID)
                    .OrderBy(p => p.Name)
                    .ToList();

                ddlXsl.DataSource = xslList;
                ddlXsl.DataTextField = "Name";
                ddlXsl.DataValueField = "Id";

                ddlXsl.DataBind();
                ddlXsl.Items.Insert(0, "---");

            }
        }
        #endregion

        #region Button events
        protected void btnAddProcess_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so the click does nothing.
            if (ddlProcess.SelectedIndex == 0) return;

            using (var db = new PriroroContext())
            {
                // GetDestinationSystemId confirms that the system belongs to the customer before
                // the link row is added.
                var processOnDestinationSystem = new ProcessOnDestinationSystem
                {
                    DestinationSystemId = GetDestinationSystemId(db),
                    ProcessId = new Guid(ddlProcess.SelectedValue)
                };

                db.ProcessesOnDestinationSystems.Add(processOnDestinationSystem);
                db.SaveChanges();
                BindGrids();
            }
        }

        protected void btnAddXsl_Click(object sender, EventArgs e)
        {
            if (ddlXsl.SelectedIndex == 0) return;

            using (var db = new PriroroContext())
            {
                var xslOnDestinationSystem = new XslOnDestinationSystem
                {
                    DestinationSystemId = GetDestinationSystemId(db),
                    XslId = new Guid(ddlXsl.SelectedValue)
                };

                db.XslOnDestinationSystems.Add(xslOnDestinationSystem);
                db.SaveChanges();
                BindGrids();
            }
        }
        #endregion

        /// <summary>
        /// Removes only the link between this system and the process; the process itself stays.
        /// Single throws if no such link exists.
        /// </summary>
        protected void gridProcess_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var processId = (Guid)gridProcess.DataKeys[e.RowIndex].Value;
                var destinationSystemId = GetDestinationSystemId(db);

                var processOnDestinationSystem = db.ProcessesOnDestinationSystems
                    .Single(x => x.ProcessId == processId && x.DestinationSystemId == destinationSystemId);

                db.ProcessesOnDestinationSystems.Remove(processOnDestinationSystem);
                db.SaveChanges();
            }

            BindGrids();
        }

        /// <summary>
        /// Same as the process case: only the XSL link row is deleted, found by XSL id and system
        /// id.
        /// </summary>
        protected void gridXsl_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var xslId = (Guid)gridXsl.DataKeys[e.RowIndex].Value;
                var destinationSystemId = GetDestinationSystemId(db);

                var xslOnDestinationSystem = db.XslOnDestinationSystems
                    .Single(x => x.XslId == xslId && x.DestinationSystemId == destinationSystemId);

                db.XslOnDestinationSystems.Remove(xslOnDestinationSystem);
                db.SaveChanges();
            }

            BindGrids();
        }

        /// <summary>
        /// Reloads the system by query id and customer, then saves the trimmed name and the global
        /// flag. The header label is refreshed only after the save succeeds.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var guid = new Guid(Request.QueryString["DestinationSystemID"]);

                var row = db.DestinationSystems.Single(s => s.Id == guid && s.CustomerId == SessionData.ConsumerID);

                row.Name = txtName.Text.Trim();
                row.IsGlobal = chkIsGlobal.Checked;

                db.SaveChanges();

                lblSystemName.Text = row.Name;
            }
        }

        /// <summary>
        /// Returns the same id it parsed, but only after Single confirms that a system with that id
        /// belongs to the session customer. For example, another customer's id makes Single throw,
        /// which stops any add or delete that depends on it.
        /// </summary>
        private Guid GetDestinationSystemId(PriroroContext db)
        {
            var guid = new Guid(Request.QueryString["DestinationSystemID"]);
            var row = db.DestinationSystems.Single(s => s.Id == guid && s.CustomerId == SessionData.ConsumerID);
            return row.Id;
        }
    }
}
