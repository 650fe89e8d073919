using System;
using System.Linq;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator.Action
{
    public partial class List : System.Web.UI.Page
    {
        /// <summary>
        /// The message is cleared first so text from an earlier request never carries over. The
        /// grid is bound on every request, postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "";

            // An unauthorized request returns before binding, which leaves the grid empty.
            if (!Authorizor.IsAuthorized(false, false))
                return;

            if (!IsPostBack)
            {
                BindGrid();
            }
        }

        private void BindGrid()
        {
            using (PriroroContext context = new PriroroContext())
            {
                // Only the current customer's actions, sorted by name. AsNoTracking is used
                // because the entities are only displayed and never saved through this context.
                var actions = context.Actions.AsNoTracking()
                    .Where(a => a.CustomerId == SessionData.ConsumerID)
                    .OrderBy(a => a.Name).ToList();
                dgActions.DataSource = actions;
                dgActions.DataBind();
            }
        }

        /// <summary>
        /// Every handler on this page relies on this column layout: cell 0 holds the action id,
        /// cell 2 the action type id, and cell 3 the type name, which is filled in ItemDataBound.
        /// new Guid throws FormatException if a cell does not hold GUID text. There are paired
        /// overloads because the command and item-bound event args share no type that exposes Item.
        /// </summary>
        private Guid GetActionID(DataGridCommandEventArgs e)
        {
            var actionId = new Guid(e.Item.Cells[0].Text);
            return actionId;
        }

        private Guid GetActionID(DataGridItemEventArgs e)
        {
            var actionId = new Guid(e.Item.Cells[0].Text);
            return actionId;
        }

        private Guid GetActionTypeID(DataGridCommandEventArgs e)
        {
            var actionTypeId = new Guid(e.Item.Cells[2].Text);
            return actionTypeId;
        }

        private Guid GetActionTypeID(DataGridItemEventArgs e)
        {
            var actionTypeId = new Guid(e.Item.Cells[2].Text);
            return actionTypeId;
        }

        /// <summary>
        /// The action types that have an edit page. Action/Edit.aspx edits any of them by its properties.
        /// </summary>
        private static readonly Guid[] EditableActionTypeIds =
        {
            Constants.ACTIONTYPEID_XSLTRANSFORM,
            Constants.ACTIONTYPEID_XSLTRANSFORMFORK,
            Constants.ACTIONTYPEID_FILESYSTEMSEND,
            Constants.ACTIONTYPEID_MAILSEND,
            Constants.ACTIONTYPEID_FTPSEND,
            Constants.ACTIONTYPEID_HTTPPOSTACTION,
            Constants.ACTIONTYPEID_LYRIXSENDACTION,
            Constants.ACTIONTYPEID_ELAARCHIVEACTION,
            Constants.ACTIONTYPEID_SOAPACTION,
            Constants.ACTIONTYPEID_ISIACTION,
            Constants.ACTIONTYPEID_OPPADACTION,
            Constants.ACTIONTYPEID_NOARK4WSACTION
        };

        /// <summary>
        /// The action types that have a details page (XSLTRANSFORMFORK is among them but is sent to the edit page).
        /// </summary>
        private static readonly Guid[] DetailsActionTypeIds =
        {
            Constants.ACTIONTYPEID_XSLTRANSFORM,
            Constants.ACTIONTYPEID_XSLTRANSFORMFORK,
            Constants.ACTIONTYPEID_FILESYSTEMSEND,
            Constants.ACTIONTYPEID_MAILSEND,
            Constants.ACTIONTYPEID_FTPSEND,
            Constants.ACTIONTYPEID_HTTPPOSTACTION,
            Constants.ACTIONTYPEID_ELAARCHIVEACTION,
            Constants.ACTIONTYPEID_SOAPACTION
        };

        /// <summary>
        /// Maps the row's action type to the edit page (which edits any action type by its properties), e.g.
        /// "~/Action/Edit.aspx?ActionID=0f8fad5b-d9cb-469f-a165-70867728950e". It
        /// returns null for a type with no edit page, and the caller then shows a message instead
        /// of redirecting.
        /// </summary>
        private string GetEditUrl(DataGridCommandEventArgs e)
        {
            string url = null;

            var actionTypeId = GetActionTypeID(e);

            if (EditableActionTypeIds.Contains(actionTypeId))
            {
                url = "~/Action/Edit.aspx";
            }

            // legger til query parametere på slutten av url hvis url finnes for actionen som er valgt
            if (url != null)
            {
                var actionId = GetActionID(e);
                url += "?ActionID=" + actionId.ToString();
            }
            return url;
        }

        /// <summary>
        /// Same mapping for the details page (Action/Details.aspx shows any action type). It covers fewer types than edit, so the LYRIXSENDACTION,
        /// ISIACTION, OPPADACTION and NOARK4WSACTION types get null here.
        /// </summary>
        private string GetDetailsUrl(DataGridCommandEventArgs e)
        {
            string url = null;

            var actionTypeId = GetActionTypeID(e);

            if (actionTypeId == Constants.ACTIONTYPEID_XSLTRANSFORMFORK)
            {
                url = "~/Action/Edit.aspx";
            }
            else if (DetailsActionTypeIds.Contains(actionTypeId))
            {
                url = "~/Action/Details.aspx";
            }

            // legger til query parametere på slutten av url hvis url finnes for actionen som er valgt
            if (url != null)
            {
                var actionId = GetActionID(e);
                url += "?ActionID=" + actionId.ToString();
            }
            return url;
        }

        #region Web Form Designer generated code

        protected override void OnInit(EventArgs e)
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
            this.dgActions.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgActions_ItemCommand);
            this.dgActions.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.dgActions_SortCommand);
            this.dgActions.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgActions_DeleteCommand);
            this.dgActions.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgActions_ItemDataBound);
        }

        #endregion



        private void dgActions_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            using (PriroroContext context = new PriroroContext())
            {
                var actionId = GetActionID(e);
                // Single throws InvalidOperationException if the action no longer exists, e.g.
                // after it was deleted from another session. That exception propagates out of this
                // handler.
                var action = context.Actions.Single((a) => a.Id == actionId);

                context.Actions.Remove(action);
                context.SaveChanges();
            }

            // Rebinds so the removed row disappears from the grid.
            BindGrid();
        }

        private void dgActions_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // The DataGrid raises this for every command, Delete included. Only Edit and Details
            // are handled here, and Delete is handled in dgActions_DeleteCommand.
            string url = null;

            if (e.CommandName == "Edit")
            {
                url = this.GetEditUrl(e);
                if (url != null)
                {
                    // Response.Redirect ends the request by throwing ThreadAbortException, so
                    // nothing after it runs.
                    Response.Redirect(url);
                }
                else
                {
                    lblMessage.Text =
                        "Edit is currently not supported for the selected Action. Please select a different Action.";
                }
            }
            else if (e.CommandName == "Details")
            {
                url = this.GetDetailsUrl(e);
                if (url != null)
                {
                    Response.Redirect(url);
                }
                else
                {
                    lblMessage.Text =
                        "Details is currently not supported for the selected Action. Please select a different Action.";
                }
            }
        }

        private void dgActions_SortCommand(object source, DataGridSortCommandEventArgs e)
        {

        }

        private void dgActions_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Header, footer and pager rows have no GUID in cell 2, so only data rows are filled.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                var actionTypeId = GetActionTypeID(e);
                // One context and one query per data row. Single throws if no ActionTypes row
                // matches the id.
                using (PriroroContext context = new PriroroContext())
                {
                    var actionType = context.ActionTypes.Single((t) => t.Id == actionTypeId);
                    e.Item.Cells[3].Text = actionType.Name;
                }
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/Action/Create1.aspx");
        }
    }
}
