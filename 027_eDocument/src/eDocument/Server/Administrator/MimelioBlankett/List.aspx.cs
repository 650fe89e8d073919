/*
 * Lists the PDF templates of the session's consumer in a DataGrid sorted by name and routes the
 * grid's commands. Edit and Details redirect with the row's id, which is read from the grid's
 * first cell. Delete removes the row and its stored binary, then rebinds the grid. The grid is
 * bound only on the first request, so on postbacks its rows come from view state until a delete
 * rebinds it.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Administrator.priroro_sak;


namespace eDocument.Server.Administrator.MimelioBlankett

{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public partial class List : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Button btnCreate;
        protected System.Web.UI.WebControls.DataGrid dgMimelioBlanketter;
        protected System.Web.UI.WebControls.Label lblMessage;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Clear any previously shown error message
            this.lblMessage.Text = "";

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
            using (var db = new PriroroContext())
            {
                // AsNoTracking is enough because the list is only displayed and never saved
                // through this context.
                List<PdfTemplate> MimelioBlanketter = db.PdfTemplates.AsNoTracking()
                    .Where(x => x.CustomerId == SessionData.ConsumerID)
                    .OrderBy(x => x.Name)
                    .ToList();
                 dgMimelioBlanketter.DataSource = MimelioBlanketter;
                 dgMimelioBlanketter.DataBind();
            }
        }

        /// <summary>
        /// Helper method to get MimelioBlankett ID from a DataGridItem.
        /// </summary>
        private Guid GetMimelioBlankettID(DataGridItem item)
        {
            // The MimelioBlankett id is in the 1st colum of the DataGrid
            Guid MimelioBlankettID = new Guid( item.Cells[0].Text );
            // The new Guid above throws a FormatException if the first cell does not hold a Guid,
            // so that column must stay bound to Id.
            return MimelioBlankettID;
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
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
            this.dgMimelioBlanketter.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgMimelioBlanketter_ItemCommand);
            this.dgMimelioBlanketter.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgMimelioBlanketter_DeleteCommand);
        }
        #endregion

        /// <summary>
        /// Commands other than Edit and Details, including Delete, fall through here; Delete is
        /// handled by its own handler.
        /// </summary>
        private void dgMimelioBlanketter_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The user chose to edit a MimelioBlankett
            if (e.CommandName == "Edit")
            {
                Response.Redirect("~/MimelioBlankett/Edit.aspx?MimelioBlankettID=" + GetMimelioBlankettID(e.Item).ToString());
            }
                // User selected MimelioBlankett details
            else if (e.CommandName == "Details")
            {
                Response.Redirect("~/MimelioBlankett/Details.aspx?MimelioBlankettID=" + GetMimelioBlankettID(e.Item).ToString());
            }
        }

        private void dgMimelioBlanketter_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) 
        {
            using (var db = new PriroroContext())
            {
                var MimelioBlankettID = GetMimelioBlankettID(e.Item);
                // Single throws when the id is unknown or belongs to another consumer, so nothing
                // is removed in that case.
                var MimelioBlankett = db.PdfTemplates.Single(x => x.Id == MimelioBlankettID && x.CustomerId == SessionData.ConsumerID);
                db.PdfTemplates.Remove(MimelioBlankett);
                db.SaveChanges();
                // Delete the XFT blob
                AdministratorService administratorService = ServiceLocator.GetService();
                // The binary is deleted only after the row's removal is committed; if SaveChanges
                // throws, the binary is left in place.
                administratorService.DeletePdfTemplateBinary(MimelioBlankettID);
            }
            // Rebinding is needed because the grid otherwise keeps showing the view-state rows,
            // including the one just deleted.
            BindGrid();
        }

        protected void btnCreate_OnClick(object sender, System.EventArgs e)
        {
            // The relative URL resolves against the current folder, so it targets Create.aspx next
            // to this page.
            Response.Redirect("Create.aspx");
        }
    }
}
