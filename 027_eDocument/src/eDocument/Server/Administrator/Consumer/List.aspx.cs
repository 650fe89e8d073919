/*
 * Lists the consumers returned for the session's consumer in a grid sorted by name, with edit,
 * details and delete commands on each row. Page_Load binds the grid on every request, postbacks
 * included, and fills the ds and service fields. The delete and sort handlers then reuse those
 * fields later in the same request.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Consumer {
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for List.
	/// </summary>
	public class List : System.Web.UI.Page {

		/// <summary>
		/// Filled by BindGrid; the handlers below depend on Page_Load having run first in the same
		/// request.
		/// </summary>
		eDocumentDataSet ds;
		AdministratorService service;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid dgConsumers;
		protected System.Web.UI.WebControls.Label lblMessage;

		protected void Page_Load(object sender, System.EventArgs e) {
			lblMessage.Text = "";

			if(!SessionData.IsAdministratorLoggedIn) {
				Response.Redirect("~/Forbidden.aspx");
			}
            
			BindGrid();
		}

		private void BindGrid ()	{
			service = ServiceLocator.GetService();
			ds = service.GetConsumers(SessionData.ConsumerID);
			
			// Select(null, "Name ASC") returns every row ordered by name.
			dgConsumers.DataSource = ds.Consumer.Select(null, "Name ASC");
			dgConsumers.DataBind();
		}

		private Guid GetConsumerID (DataGridItem item) {
			// The consumer ID is read from the first grid cell, so that column must show the ID as
			// plain Guid text.
			Guid id = new Guid(item.Cells[0].Text);
			return id;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e) {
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
		private void InitializeComponent() {    
			this.dgConsumers.ItemCommand += new DataGridCommandEventHandler(dgConsumers_ItemCommand);
			this.dgConsumers.SortCommand += new DataGridSortCommandEventHandler(dgConsumers_SortCommand);
			this.dgConsumers.DeleteCommand += new DataGridCommandEventHandler(dgConsumers_DeleteCommand);
		}
		#endregion

		/// <summary>
		/// Deletes from the data set loaded during this request's Page_Load and saves it. The grid
		/// is rebound afterwards, whether the delete succeeded or not.
		/// </summary>
		private void dgConsumers_DeleteCommand(object source, DataGridCommandEventArgs e) {
			try {
				Guid consumerID = GetConsumerID(e.Item);
				eDocumentDataSet.ConsumerRow consumerRow = ds.Consumer.FindByConsumerID(consumerID);
				consumerRow.Delete();
				service.Update(ds);
			} catch (Exception ex) {
				lblMessage.Text = "Unable to delete Consumer: " + ex.Message;
			}

			BindGrid();
		}

		private void dgConsumers_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
			if(e.CommandName =="Edit") {
				Response.Redirect("~/Consumer/Update.aspx?ConsumerID=" + GetConsumerID(e.Item).ToString());
			} else if (e.CommandName == "Details") {
				Response.Redirect("~/Consumer/Details.aspx?ConsumerID=" + GetConsumerID(e.Item).ToString());
			}
		}

		private void dgConsumers_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e) {
			// Reorders the rows already loaded in this request by the clicked column's sort
			// expression. The next postback's Page_Load binds by name again.
			dgConsumers.DataSource = ds.Consumer.Select(null, e.SortExpression);
			dgConsumers.DataBind();
		}
	}
}
