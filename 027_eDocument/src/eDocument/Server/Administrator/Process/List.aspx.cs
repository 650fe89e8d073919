/*
 * Shows an administrator the current consumer's processes in a grid, each with counts of the
 * records that reference it, and lets a process be deleted. Page_Load checks authorization and
 * then rebinds the grid on every request. BindGrid builds ProcessUsageItem rows filtered by
 * SessionData.ConsumerID, and the row handler colours each row from those counts. The remove
 * command deletes one process of the same consumer and then rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Vault.Common;

namespace eDocument.Server.Administrator.Process
{
    public partial class List : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false))
            {
                // Redirect(string) ends the response, so BindGrid is not reached for unauthorized
                // users.
                Response.Redirect("~/Forbidden.aspx");
            }
            BindGrid();
        }

        private void BindGrid()
        {
            using (var db = new PriroroContext())
            {
                // Each count is a subquery matching related rows on the process id, so a process
                // with no related rows gets zero rather than being left out. Rows are ordered by
                // name.
                var processes = from process in db.Processes
                    where process.CustomerId == SessionData.ConsumerID
                    orderby process.Name
                    select new ProcessUsageItem
                    {
                        Name = process.Name,
                        ProcessID = process.Id,
                        CreatedOn = process.CreatedOn,
                        Comment = process.Comment,
                        ConsumerID = process.CustomerId,
                        ActionCount = (from x in db.ActionOnProcesses where x.ProcessId == process.Id select x.Id).Count(),
                        SubscriptionCount = (from x in db.ProcessesOnSubscriptions where x.ProcessId == process.Id select x.Id).Count(),
                        FlowRuleCount = (from x in db.ProcessesOnFlowRules where x.ProcessID == process.Id select x.ProcessOnFlowRuleID).Count(),
                        DestinationSystemCount = (from x in db.ProcessesOnDestinationSystems where x.ProcessId == process.Id select x.DestinationSystemId).Count(),
                        TemplateCount = (from x in db.ProcessOnTemplate where x.ProcessId == process.Id select x.Id).Count()
                    };
                // The query is materialised here, while the context is still open. The grid then
                // binds to the in-memory list after the using block disposes the context.
                var theList = processes.ToList();
                gridProcesses.DataSource = theList;
                gridProcesses.DataBind();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        protected void gridProcesses_OnDataBound(object sender, GridViewRowEventArgs e)
        {
            // Colour Rows with no action as red
            if (e.Row.RowType != DataControlRowType.DataRow) return;
            // Only data rows get this far, and their DataItem is the ProcessUsageItem bound in
            // BindGrid.
            var pui = e.Row.DataItem as ProcessUsageItem;
            // Red means no actions. Yellow means there are actions but TotalUsageCount is zero;
            // for example, ActionCount 2 with all four other counts at 0 gives yellow.
            if (pui.ActionCount == 0)
            {
                e.Row.BackColor = System.Drawing.Color.Red;
                e.Row.ForeColor = System.Drawing.Color.White;
            }
            else if (pui.TotalUsageCount == 0)
            {
                e.Row.BackColor = System.Drawing.Color.Yellow;
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/Action/Create1.aspx");
        }

        protected void btnRemove_OnCommand(object sender, CommandEventArgs e)
        {
            using (var db = new PriroroContext())
            {
                // CommandArgument must be Guid text, otherwise the constructor throws.
                var id = new Guid(e.CommandArgument.ToString());
                var consumerId = SessionData.ConsumerID;
                // The consumer filter means only the current consumer's process can match. Single
                // throws if nothing matches.
                var process = db.Processes.Single(p => p.Id == id && p.CustomerId == consumerId);
                db.Processes.Remove(process);
                db.SaveChanges();
                // Rebinding after SaveChanges removes the deleted row from the grid.
                BindGrid();
            }
        }

        public class ProcessUsageItem
        {
            public string Name { get; set; }
            public Guid ProcessID { get; set; }
            public DateTime CreatedOn { get; set; }
            public string Comment { get; set; }
            public Guid ConsumerID { get; set; }
            public int ActionCount { get; set; }
            public int SubscriptionCount { get; set; }
            public int FlowRuleCount { get; set; }
            public int DestinationSystemCount { get; set; }
            public int TemplateCount { get; set; }

            /// <summary>
            /// ActionCount is left out, so the total counts only subscriptions, flow rules,
            /// destination systems and templates; for example, 1+0+2+0 gives 3.
            /// </summary>
            public int TotalUsageCount
            {
                get
                {
                    return SubscriptionCount + FlowRuleCount + DestinationSystemCount + TemplateCount;
                }
            }
        }
    }
}
