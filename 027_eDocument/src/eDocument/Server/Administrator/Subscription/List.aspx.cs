/*
 * Lists subscriptions in two grids. The first holds those created by the session consumer and
 * offers delete, edit and details commands. The second holds those the consumer subscribes to,
 * sorted by template name. Only the first load binds the grids; a postback only fetches the
 * service, because the grid commands run after Page_Load and need it. A delete rebinds both grids.
 * The search button passes the typed name on to Search.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;


namespace eDocument.Server.Administrator.Subscription
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	public class List : System.Web.UI.Page
	{
		private eDocumentDataSet ds;
		private AdministratorService service;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblConsumer;
		protected System.Web.UI.WebControls.TextBox txtConsumer;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.DataGrid dgSubscriptions;
		protected System.Web.UI.WebControls.Label lblNoSubscriptions;
		protected System.Web.UI.WebControls.DataGrid dgSubscribed;
		protected System.Web.UI.WebControls.Label lblNoSubscribed;
		protected System.Web.UI.WebControls.Label lblMessage;
 
		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
			
			if (!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");			
			}

			if (!IsPostBack)
			{
				BindGrid();
			}
			else
			{
				// Grid commands run after Page_Load, so service must be set here for
				// dgSubscriptions_DeleteCommand to use.
				service = ServiceLocator.GetService();
			}
		} 

		private void BindGrid()
		{
			service = ServiceLocator.GetService();
			ds		= service.GetSubscriptionListItemsCreatedByConsumer(SessionData.ConsumerID);
			
			dgSubscriptions.DataSource = ds.SubscriptionListItem;
			dgSubscriptions.DataBind();

			// An empty result hides the grid and shows the no-subscriptions label in its place.
			dgSubscriptions.Visible = (ds.SubscriptionListItem.Count != 0);
			lblNoSubscriptions.Visible = !dgSubscriptions.Visible;
			
			eDocumentDataSet subscribedDs = service.GetSubscriptionListItemsSubscribedByConsumer(SessionData.ConsumerID);
			
			dgSubscribed.DataSource = subscribedDs.SubscriptionListItem.Select(
				null,
				"eDocumentTemplateName ASC");

			dgSubscribed.DataBind();

			dgSubscribed.Visible = (subscribedDs.SubscriptionListItem.Count != 0);
			lblNoSubscribed.Visible = !dgSubscribed.Visible;

		}

		/// <summary>
		/// The first cell must hold the subscription id as text; any other text makes the Guid
		/// constructor throw FormatException.
		/// </summary>
		private Guid GetSubscriptionID(DataGridItem item)
		{
			Guid subscriptionID = new Guid(item.Cells[0].Text);
			return subscriptionID;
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
			this.dgSubscriptions.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgSubscriptions_ItemCommand);
			this.dgSubscriptions.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgSubscriptions_DeleteCommand);

		}

		#endregion

		private void dgSubscriptions_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			try
			{
    			Guid subscriptionID = GetSubscriptionID(e.Item);
				service.DeleteSubscription(subscriptionID);
			}
			catch(Exception ex)
			{
				lblMessage.Text = "Unable to delete Subscription." + " An error occured: " + ex.Message;
			}

			// Rebinding runs even after a failed delete, so both grids always show the current
			// data.
			BindGrid();
		}

		private void dgSubscriptions_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(e.CommandName == "Edit")
			{
				Response.Redirect("~/Subscription/Edit.aspx?SubscriptionID=" + GetSubscriptionID(e.Item).ToString());
			}
			else if(e.CommandName == "Details")
			{				
				Response.Redirect("~/Subscription/Details.aspx?SubscriptionID=" + GetSubscriptionID(e.Item).ToString());
			}

		}

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{

			string consName = txtConsumer.Text;
			// UrlEncode keeps spaces and ampersands in the name from breaking the query;
			// Search.aspx reads the value back as Consumer.
			Response.Redirect("Search.aspx?consumer=" + HttpUtility.UrlEncode(consName));
			
		}

	}
}
