/*
 * Shows the delete profiles created by the session's consumer and handles the edit and delete
 * commands from their grid. Access follows the same rule as the create page. Editing goes to the
 * update page, while deleting reloads the creator's profiles, removes the chosen one and reloads
 * this page.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator.eDocument.Server.Services;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.Consumer {
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for ListConsumerDeleteProfiles.
	/// </summary>
	public class ListConsumerDeleteProfiles : System.Web.UI.Page {
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.DataGrid dgDeleteProfiles;

		#region Web Form Designer generated code

		protected void Page_Load(object sender, System.EventArgs e) {
			if (!SessionData.IsAdministratorLoggedIn && !Authorizor.IsAuthorized(false, false)) {
				Response.Redirect("~/Forbidden.aspx");
			}
			
			// Bound only on the first request; on postbacks the grid is rebuilt from its saved
			// state.
			if (!IsPostBack) {
				AdministratorService Service = ServiceLocator.GetService();
				eDocumentDataSet ds = Service.GetConsumerDeleteProfileListItemByCreatedByConsumerID(SessionData.ConsumerID);

				dgDeleteProfiles.DataSource = ds.ConsumerDeleteProfileListItem.DefaultView;
				dgDeleteProfiles.DataBind();
			}
		}
		#endregion

		protected void dgDeleteProfiles_ItemCommand(object source, DataGridCommandEventArgs e) {
			// The first cell must hold the profile ID as Guid text.
			Guid ConsumerDeleteProfileID = new Guid(e.Item.Cells[0].Text);

			if(e.CommandName == "Edit")	{
				Response.Redirect("~/Consumer/UpdateConsumerDeleteProfile.aspx?ConsumerDeleteProfileID=" + ConsumerDeleteProfileID.ToString());
			} else if (e.CommandName == "Delete") {
				AdministratorService Service = ServiceLocator.GetService();
				// The lookup only searches profiles created by the session's consumer.
				eDocumentDataSet ds = Service.GetConsumerDeleteProfileByCreatedByConsumerID(SessionData.ConsumerID);
                
				eDocumentDataSet.ConsumerDeleteProfileRow row = ds.ConsumerDeleteProfile.FindByConsumerDeleteProfileID(ConsumerDeleteProfileID);

				row.Delete();
				Service.Update(ds);

				// Reloading the page rebinds the grid so the deleted profile no longer appears.
				Response.Redirect("~/Consumer/ListConsumerDeleteProfiles.aspx", false);
			}
		}
	}
}
