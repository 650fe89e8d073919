/*
 * Shows the session customer's viewers in a grid sorted by name and handles the grid's row
 * commands. Delete removes the viewer and rebinds; Edit and Details redirect with the row's id;
 * the create button opens the create page. Row ids are always read back from the grid's first
 * cell.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Services;
using ZipFile = Ionic.Zip.ZipFile;

namespace eDocument.Server.Administrator.eDocumentViewer
{
	public partial class List : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
            lblMessage.Text = "";
            // Unauthorized users just get a return: the grid is never bound, so the page renders
            // without viewer rows.
            if (!Authorizor.IsAuthorized(false, false))
            {
                return;
            }

            // Bound only on first load; later postbacks rely on view state, and the delete handler
            // rebinds on its own.
            if (!IsPostBack)
            {
                BindGrid();
            }
		}

        private void BindGrid()
        {
			using (var c = new PriroroContext())
            {
                var t = c.Viewers.AsNoTracking()
                    .Where(x => x.CustomerId == SessionData.ConsumerID)
                    .OrderBy(x => x.Name).ToList();

				dgViewers.DataSource = t;
                dgViewers.DataBind();
            }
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
        /// Both overloads parse the first cell's text as the viewer Guid, so the grid's first
        /// column must show the Id.
        /// </summary>
        private Guid GetEDocumentViewerID(DataGridCommandEventArgs e)
        {
            Guid eDocumentTemplateID = new Guid(e.Item.Cells[0].Text);
            return eDocumentTemplateID;
        }
        private Guid GetEDocumentViewerID(DataGridItemEventArgs e)
        {
            Guid eDocumentTemplateID = new Guid(e.Item.Cells[0].Text);
            return eDocumentTemplateID;
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgViewers.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgViewers_ItemCommand);
            this.dgViewers.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgViewers_DeleteCommand);
        }
		#endregion

        /// <summary>
        /// The customer filter means an id belonging to another customer makes Single throw instead
        /// of deleting anything.
        /// </summary>
        private void dgViewers_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            using (var c = new PriroroContext())
            {
                var id = GetEDocumentViewerID(e);

                var template = c.Viewers.Single(x => x.Id == id && x.CustomerId == SessionData.ConsumerID);

                c.Viewers.Remove(template);

                c.SaveChanges();
            }

            // Rebinds so the removed row disappears, because Page_Load skips binding on postbacks.
            BindGrid();
        }

        private void dgViewers_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // The DataGrid raises ItemCommand for Delete too; that name matches neither branch and
            // is ignored here.
            if (e.CommandName == "Edit")
			{
                Response.Redirect($"~/eDocumentViewer/Edit.aspx?eDocumentViewerID={GetEDocumentViewerID(e)}");
            }
            else if (e.CommandName == "Details")
            {
                Response.Redirect($"~/eDocumentViewer/Details.aspx?eDocumentViewerID={GetEDocumentViewerID(e)}");
            }
        }
        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/eDocumentViewer/Create.aspx");
        }
    }
}
