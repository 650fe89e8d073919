/*
 * Lets an administrator, or a user who passes Authorizor.IsAuthorized, define a delete profile for
 * the session's consumer or for one of the consumers offered to it, with three optional integer
 * settings. Page_Load fills the consumer drop-down only on the first request. The click handler
 * checks the posted choice again, builds one ConsumerDeleteProfile row and saves it through the
 * administrator service, then moves on to the profile list.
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
	/// Summary description for CreateConsumerDeleteProfile.
	/// </summary>
	public class CreateConsumerDeleteProfile : System.Web.UI.Page {
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.DropDownList ddlConsumers;
		protected System.Web.UI.WebControls.TextBox txtLoggedIn_DeleteSaved;
		protected System.Web.UI.WebControls.TextBox txtLoggedIn_DeleteSubmitted;
		protected System.Web.UI.WebControls.TextBox txtAnonymous_DeleteSubmitted;
		protected System.Web.UI.WebControls.Button btnCreate;
		protected System.Web.UI.WebControls.Label lblMessage;

		#region Web Form Designer generated code

		protected void Page_Load(object sender, System.EventArgs e) {
			// Access needs either an administrator session or a true result from
			// Authorizor.IsAuthorized(false, false).
			if (!SessionData.IsAdministratorLoggedIn && !Authorizor.IsAuthorized(false, false)) {
				Response.Redirect("~/Forbidden.aspx");
			}
			
			lblMessage.Visible = false;
			if (!IsPostBack) {
				AdministratorService Service = ServiceLocator.GetService();
				eDocumentDataSet ds = Service.GetConsumers(SessionData.ConsumerID);

				ddlConsumers.DataSource = ds.Consumer;
				ddlConsumers.DataBind();
				// The session's own consumer is inserted at index 0, ahead of the bound list, so
				// it is the default choice.
				ddlConsumers.Items.Insert(0, new ListItem(SessionData.CurrentConsumer.Name, SessionData.ConsumerID.ToString()));
			}
			
		}


		#endregion

		protected void btnCreate_Click(object sender, System.EventArgs e) {
			try	{
				eDocumentDataSet dataSet = new eDocumentDataSet();
				dataSet.EnforceConstraints = false;

				eDocumentDataSet.ConsumerDeleteProfileRow row = dataSet.ConsumerDeleteProfile.NewConsumerDeleteProfileRow();
				dataSet.ConsumerDeleteProfile.AddConsumerDeleteProfileRow(row);

				row.ConsumerDeleteProfileID = Guid.NewGuid();
				// new Guid throws on malformed text. The chosen ID must either be the session's
				// own or appear in the same GetConsumers result used to fill the list, so a posted
				// value that was never offered is refused with a message instead of being saved.
				Guid consumerID = new Guid(ddlConsumers.SelectedValue);
				if (consumerID != SessionData.ConsumerID
					&& ServiceLocator.GetService().GetConsumers(SessionData.ConsumerID).Consumer.FindByConsumerID(consumerID) == null)
					throw new InvalidOperationException("The selected consumer is not available.");

				row.ConsumerID = consumerID;
				row.CreatedByConsumerID = SessionData.ConsumerID;
				row.CreatedOn = DateTime.Now;
				// The prefill and user delete settings have no input on this page and are always
				// stored as null.
				row.SetDeletePrefillDataNull();
				row.SetDeleteUserNull();

				// An empty box stores null. Any other text must parse as an integer, otherwise
				// Convert.ToInt32 throws and the catch shows the message without saving.
				if(string.IsNullOrEmpty(txtAnonymous_DeleteSubmitted.Text))
					row.SetAnonymous_DeleteSubmittedNull();
				else
					row.Anonymous_DeleteSubmitted = Convert.ToInt32(txtAnonymous_DeleteSubmitted.Text);

				if(string.IsNullOrEmpty(txtLoggedIn_DeleteSaved.Text))
					row.SetLoggedIn_DeleteSavedNull();
				else
					row.LoggedIn_DeleteSaved = Convert.ToInt32(txtLoggedIn_DeleteSaved.Text);

				if(string.IsNullOrEmpty(txtLoggedIn_DeleteSubmitted.Text))
					row.SetLoggedIn_DeleteSubmittedNull();
				else
					row.LoggedIn_DeleteSubmitted = Convert.ToInt32(txtLoggedIn_DeleteSubmitted.Text);

				AdministratorService Service = ServiceLocator.GetService();
				Service.Update(dataSet);

				// Passing false lets the request finish instead of ending it with an exception, so
				// the redirect is not caught by the handler below.
				Response.Redirect("~/Consumer/ListConsumerDeleteProfiles.aspx", false);
			
			} catch (Exception exc) {
				lblMessage.Visible = true;
				lblMessage.Text = exc.Message;
			}
		}
	}
}
