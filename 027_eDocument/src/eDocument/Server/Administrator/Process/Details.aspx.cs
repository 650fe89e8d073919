/*
 * Shows an administrator one process owned by the current consumer: its name, comment, creation
 * time, customer and restart interval, its actions ordered by Sequence, and its templates and
 * destination systems. Page_Load checks authorization and ownership and may redirect straight to
 * the action editor; otherwise it fills the labels and binds the grids. While dgActions binds, a
 * session-held row counter tells the row handler which rows are first and last, so their move-up
 * or move-down cells can be disabled. GetData resets that counter before each BindGrid. The move
 * and remove commands rewrite Sequence values through one context, save, and rebind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.Process
{
	public partial class Details : Page
	{
        /// <summary>
        /// Zero-based position of the next row dgActions will bind, or 0 when nothing is stored. It
        /// is held in Session, so a value left over from an earlier request carries over unless
        /// GetData resets it first.
        /// </summary>
        int RowCount
        {
            get
            {
                object o = Session["rowCount"];
                if (o == null)
                {
                    return 0;
                }
                else
                {
                    return (int)o;
                }
            }
            set
            {
                Session["rowCount"] = value;
            }
        }

		private Guid _processId;
		/// <summary>
		/// Loaded by UpdateLabels.
		/// </summary>
		private global::eDocument.Model.Process process;
		/// <summary>
		/// Filled by BindGrid and read by dgActions_ItemDataBound to recognise the last row.
		/// </summary>
		private List<ActionOnProcess> _actionsOnProcess;
		
		protected void Page_Load(object sender, EventArgs e)
		{
            // Cleared on every request, postbacks included, so an error text from an earlier
            // remove does not linger.
            lblMessage.Text = "";
            
		    if (!Authorizor.IsAuthorized(false, false))
		    {
		        Response.Redirect("~/Forbidden.aspx");
		    }
            
            // A missing or malformed ProcessID query value throws here, before any database
            // access.
            this._processId = new Guid(Request.QueryString["ProcessID"]);

            // Verify the process relates to the consumer (prevents cross-tenant access)
            using (var context = new PriroroContext())
            {
                // Single throws if no process has this id. When the owner differs, the check
                // throws rather than redirecting.
                var theProcess = context.Processes.AsNoTracking().Single(p => p.Id == this._processId);
                if (theProcess.CustomerId != SessionData.ConsumerID)
                    throw new Exception(string.Format("Current consumer {0} is not the owner of process {1}.",
                        SessionData.ConsumerID, this._processId));
            }

            // Check if there is only one action and redirect to the Edit.aspx page
            bool isLegacy = !string.IsNullOrWhiteSpace(System.Configuration.ConfigurationSettings.AppSettings["eDocument.Server.Administrator.LegacyActions"]);

            // Any non-blank value for the LegacyActions app setting keeps this page. Otherwise a
            // process with exactly one attached action sends the user to that action's edit page,
            // carrying both ids.
            if (!isLegacy)
            {
                using (var context = new PriroroContext())
                {
                    var actionOnProcesses = context.ActionOnProcesses.Where(a => a.ProcessId == this._processId);
                    if (actionOnProcesses.Count() == 1)
                    {
                        Response.Redirect("~/Action/Edit.aspx?ActionID=" + actionOnProcesses.First().ActionId.ToString() + "&ProcessID=" + this._processId.ToString());
                        return;
                    }
                }
            }
			
			lblMessage.Text = "";

			// GetData must run before BindGrid: it zeroes RowCount, which the row handler compares
			// with the list that BindGrid loads.
			GetData();

			UpdateLabels();

			BindGrid();

            btnAttach.Enabled = true;
		}

        private void GetData()
		{
			RowCount = 0;
		}
		
		private void UpdateLabels()
		{
			using (var context = new PriroroContext())
			{
				this.process = context.Processes.Single(p => p.Id == this._processId);

				lblName.Text = Server.HtmlEncode(this.process.Name);
				// Encoding comes first so the <br/> and &nbsp; added afterwards stay as markup.
				// Each CRLF pair becomes a line break and every space becomes a non-breaking
				// space, which keeps the comment's layout.
				lblComment.Text = Server.HtmlEncode(this.process.Comment).Replace("\r\n", "<br/>").Replace(" ", "&nbsp;");
				lblCreated.Text = this.process.CreatedOn.ToString();
				// The owning customer's name; a process with no customer row leaves the label empty.
				var customer = context.Customers.SingleOrDefault(c => c.Id == this.process.CustomerId);
				if (customer != null)
					lblCustomerName.Text = Server.HtmlEncode(customer.Name);
				// With no interval, the label keeps whatever text the markup gives it.
				if (this.process.RestartAbortedProcessInterval.HasValue)
				    lblRestartAbortedProcessInterval.Text = this.process.RestartAbortedProcessInterval.ToString();
			}
		}

		private void BindGrid()
		{
		    using (var context = new PriroroContext())
		    {
		        // Assigned before DataBind because dgActions_ItemDataBound, which fires during
		        // DataBind, needs this list's Count.
		        this._actionsOnProcess = context.ActionOnProcesses
		            .Where(actionOnProcess => actionOnProcess.ProcessId == this._processId)
		            .OrderBy(actionOnProcess => actionOnProcess.Sequence)
		            .ToList();

		        this.dgActions.DataSource = this._actionsOnProcess;
                this.dgActions.DataBind();

				// Exactly one of the grid and the empty-list message is shown.
				if (!this._actionsOnProcess.Any())
				{
					// no actions
					this.dgActions.Visible = false;
					this.lblNoActionsMessage.Visible = true;
				}
				else
				{
				    this.dgActions.Visible = true;
                    this.lblNoActionsMessage.Visible = false;
				}

                // Templates are joined to ProcessOnTemplate rows and filtered against this process
                // id. Their heading is hidden when the grid has no rows.
                var templates = context.Templates
                    .Join(context.ProcessOnTemplate, t => t.Id, process => process.TemplateId, (t, process) => new { t, process })
                    .Where(joined => joined.process.Id == this._processId)
                    .Select(joined => joined.t)
                    .ToList();
		        this.gridTemplates.DataSource = templates;
                this.gridTemplates.DataBind();
                headerTemlates.Visible = this.gridTemplates.Rows.Count != 0;
                 
                // Destination systems are linked through ProcessesOnDestinationSystems and sorted
                // by name. Their heading follows the same empty rule as the templates.
                var systems = context.DestinationSystems
                    .Join(context.ProcessesOnDestinationSystems, sys => sys.Id, sysOnProcess => sysOnProcess.DestinationSystemId, (sys, sysOnProcess) => new { sys, sysOnProcess })
                    .Where(joined => joined.sysOnProcess.ProcessId == this._processId)
                    .OrderBy(joined => joined.sys.Name)
                    .Select(joined => joined.sys);
                this.gridSystem.DataSource = systems.ToList();
                this.gridSystem.DataBind();
                headerSystems.Visible = this.gridSystem.Rows.Count != 0;
		    }
		}

		private Guid GetActionOnProcessId(DataGridItemEventArgs e)
		{
			// A cell text that is not a Guid throws here.
			Guid actionOnProcessId = new Guid(e.Item.Cells[0].Text);
			return actionOnProcessId;
		}
		
		private Guid GetActionOnProcessId(DataGridCommandEventArgs e)
		{
			Guid actionOnProcessId = new Guid(e.Item.Cells[0].Text);
			return actionOnProcessId;
		}
		
		/// <summary>
		/// The item-event version reads the action id from cell 1, while the command-event version
		/// reads it from cell 2.
		/// </summary>
		private Guid GetActionID(DataGridItemEventArgs e)
		{
			Guid actionId = new Guid(e.Item.Cells[1].Text);
			return actionId;
		}
		
		private Guid GetActionID(DataGridCommandEventArgs e)
		{
			Guid actionId = new Guid(e.Item.Cells[2].Text);
			return actionId;
		}

	    private void DisableMoveDown(GridViewRowEventArgs e)
	    {
	        // Cell 6 is treated as the move-down column and cell 5 as the move-up column.
	        e.Row.Cells[6].Enabled = false;
	    }

        private void DisableMoveUp(GridViewRowEventArgs e)
	    {
	        e.Row.Cells[5].Enabled = false;
	    }

        /// <summary>
        /// Reorders two neighbouring rows. Adjacent values 3 and 4 become 4 and 3. Equal values 4
        /// and 4 leave moveDown at 4 and give moveUp 3, so moveUp now sorts first. The entities are
        /// tracked by the caller's context, so the caller's SaveChanges writes them.
        /// </summary>
        private void SwapProcessAction(ActionOnProcess moveDown, ActionOnProcess moveUp)
        {
            if (moveDown.Sequence == moveUp.Sequence)
            {
                moveUp.Sequence--;
            }
            else
            {
                moveDown.Sequence++;
                moveUp.Sequence--;
            }
        }

		#region Web Form Designer generated code

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, which raises the Init event.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

        public void dgActions_ItemDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows carry no ActionOnProcess, so only data rows are
            // handled.
            if (e.Row.RowType != DataControlRowType.DataRow)
                return;
            
            ActionOnProcess data = e.Row.DataItem as ActionOnProcess;
            using (var context = new PriroroContext())
            {
                Guid actionId = data.ActionId;
                // Two lookups per row fetch the action and its type. Single throws if either one
                // is missing.
                global::eDocument.Model.Action action = context.Actions.Single(a => a.Id == actionId);
                ActionType actionType = context.ActionTypes.Single(t => t.Id == action.ActionTypeId);

                e.Row.Cells[2].Text = Server.HtmlEncode(action.Name);
                e.Row.Cells[4].Text = Server.HtmlEncode(actionType.Name);

                // With three actions, rows 0, 1 and 2 get move-up off, both on, and move-down off.
                // With a single action, both are disabled.
                if (RowCount == 0)
                {
                    this.DisableMoveUp(e);
                }

                if (RowCount == _actionsOnProcess.Count - 1)
                {
                    this.DisableMoveDown(e);
                }

                RowCount++;
            }
        }
        
		protected void btnEdit_Click(object sender, EventArgs e)
		{
			// Passes the raw query value on rather than the parsed Guid.
			Response.Redirect("~/Process/Edit.aspx?ProcessID=" + Request.QueryString["ProcessID"]);
		}

		protected void btnShowProcessOnSubscription_OnClick(object sender, EventArgs e)
		{
			Response.Redirect("~/Subscription/Search.aspx?Process=" + _processId.ToString());
		}

		protected void btnAttatch_Click(object sender, EventArgs e)
		{
			Response.Redirect("~/Process/AttachAction.aspx?ProcessID=" + Request.QueryString["ProcessID"]);
		}

        protected void btnMoveUp_OnCommand(object sender, CommandEventArgs e)
        {
            using (var context = new PriroroContext())
            {
                // CommandArgument carries the ActionOnProcess id of the clicked row.
                Guid actionOnProcessId = new Guid(e.CommandArgument.ToString());
                List<ActionOnProcess> actionsOnProcess = context.ActionOnProcesses
                    .Where(x => x.ProcessId == _processId)
                    .OrderBy(x => x.Sequence).ToList();
                
                for (int i = 0; i < actionsOnProcess.Count; i++)
                {
                    ActionOnProcess actionOnProcess = actionsOnProcess[i];
                    if (actionOnProcess.Id == actionOnProcessId)
                    {
                        // Swaps with the previous row. This relies on move-up being disabled for
                        // row 0, where i - 1 would be out of range. If no row matches, nothing
                        // changes and SaveChanges writes nothing.
                        SwapProcessAction(actionsOnProcess[i - 1], actionOnProcess);
                        break;
                    }
                }
                context.SaveChanges();
                // Page_Load has already bound the old order, so resetting RowCount and rebinding
                // shows the new one.
                GetData();
                BindGrid();
            }
        }
        
        protected void btnMoveDown_OnCommand(object sender, CommandEventArgs e)
        {
            using (var context = new PriroroContext())
            {
                Guid actionOnProcessId = new Guid(e.CommandArgument.ToString());
                List<ActionOnProcess> actionsOnProcess = context.ActionOnProcesses
                    .Where(x => x.ProcessId == _processId)
                    .OrderBy(x => x.Sequence).ToList();

                for (int i = 0; i < actionsOnProcess.Count; i++)
                {
                    ActionOnProcess actionOnProcess = actionsOnProcess[i];
                    if (actionOnProcess.Id == actionOnProcessId)
                    {
                        // Mirror of move-up: swaps with the next row, relying on move-down being
                        // disabled on the last row.
                        SwapProcessAction(actionOnProcess, actionsOnProcess[i + 1]);
                        break;
                    }
                }
                context.SaveChanges();
                GetData();
                BindGrid();
            }
        }
        
        protected void btnRemove_OnCommand(object sender, CommandEventArgs e)
        {
            using (var context = new PriroroContext())
            {
                Guid actionOnProcessId = new Guid(e.CommandArgument.ToString());
                // -1 marks that no row matched.
                int startIndex = -1;
                List<ActionOnProcess> actionsOnProcess = context.ActionOnProcesses
                    .Where(x => x.ProcessId == _processId).OrderBy(x => x.Sequence).ToList();

                for (int i = 0; i < actionsOnProcess.Count; i++)
                {
                    ActionOnProcess actionOnProcess = actionsOnProcess[i];
                    if (actionOnProcess.Id == actionOnProcessId)
                    {
                        context.ActionOnProcesses.Remove(actionOnProcess);
                        startIndex = i + 1;
                        break;
                    }
                }
                // Closes the gap left by the removed row. For Sequences 1, 2, 3, 4, removing 2
                // turns 3 and 4 into 2 and 3. If no row matched, startIndex is -1 and the loop is
                // skipped.
                for (int i = startIndex; startIndex >= 0 && i < actionsOnProcess.Count; i++)
                {
                    ActionOnProcess actionOnProcess = actionsOnProcess[i];
                    actionOnProcess.Sequence--;
                }
                try
                {
                    // If saving fails, the error text is shown and the grid is not rebound here,
                    // so it keeps what Page_Load bound.
                    context.SaveChanges();
                    GetData();
                    BindGrid();
                }
                catch (Exception ex)
                {
                    this.lblMessage.Text = "Unable to remove the action. An error occured: " + ex.Message;
                }
            }
        }
    }
}
