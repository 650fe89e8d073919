/*
 * Shows the subscriptions held by consumers found by name or by a ConsumerID request value.
 * Page_Load runs the search on every request that has a name, from the text box or the Consumer
 * value, or has an id. BindGrid looks consumers up by id first, otherwise by name. It then merges
 * each consumer's subscriptions into one dataset for the grid. The delete, edit and details
 * commands act on the id in the first cell.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Subscription
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	public class Search : System.Web.UI.Page
	{
		private eDocumentDataSet ds;
		private AdministratorService service;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblConsumer;
		protected System.Web.UI.WebControls.TextBox txtConsumer;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.DataGrid dgSubscribed;
		protected System.Web.UI.WebControls.Label lblNoSubscribed;
		protected System.Web.UI.WebControls.Label lblMessage;
 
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
			this.dgSubscribed.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgSubscribed_ItemCommand);
			this.dgSubscribed.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgSubscribed_DeleteCommand);
		}
		#endregion


		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!SessionData.IsAdministratorLoggedIn)
			{
				Response.Redirect("~/Forbidden.aspx");			
			}

			btnSearch.Click += new EventHandler(btnSearch_Click);	

			string consname	= getConsumer();
			string consId	= getConsumerID();
			

			lblMessage.Text = string.Empty;
			lblNoSubscribed.Visible = false;

			// && binds tighter than ||, so the search runs when there is either a non-empty name
			// or a non-empty id.
			if(consname!=null && consname!=string.Empty || (consId!=null && consId!=string.Empty))
			{
				txtConsumer.Text = consname;
				BindGrid();
			}

		} 

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Typed text takes precedence over the Consumer request value, so a new search replaces
		/// the name passed in from List.aspx.
		/// </summary>
		private string getConsumer() 
		{
			
			string	name = string.Empty;
				
			name = txtConsumer.Text;
			if(name == null || name == string.Empty) name = Request["Consumer"];

			return name;	
	
		}
		private string getConsumerID()
		{
			string id = string.Empty;
			// The Request indexer looks in the query string, form, cookies and server variables in
			// turn, so ConsumerID can come from any of them.
			id = Request["ConsumerID"];
			return id;


		}
		private void BindGrid()
		{
			service			= ServiceLocator.GetService();
			string id		= string.Empty;
			
			id = getConsumerID();
			// An id takes precedence over the name; the name branch reads the text box, which
			// Page_Load has just filled from getConsumer.
			if(id != null && id != string.Empty)
			{
				Guid consId		= new Guid(id);
				ds = service.GetConsumerByConsumerID(consId);
			}
			else if(txtConsumer.Text != null && txtConsumer.Text != string.Empty)
			{
				ds = service.GetConsumerByName(txtConsumer.Text);
			}
			
			
			eDocumentDataSet tds = new eDocumentDataSet();

			
			dgSubscribed.Visible = false;
			
			if(ds.Consumer.Count>0)
			{
				// Each matching consumer's subscriptions are fetched one by one and merged, so
				// when two consumers match a name, both sets appear in one grid.
				foreach (eDocumentDataSet.ConsumerRow cons in ds.Consumer) 
				{
					eDocumentDataSet tempds = service.GetSubscriptionListItemsSubscribedByConsumer(cons.ConsumerID);
					tds.Merge(tempds);
				}

				dgSubscribed.DataSource	= tds.SubscriptionListItem;
				dgSubscribed.DataBind();

				dgSubscribed.Visible = (tds.SubscriptionListItem.Count != 0);
				lblNoSubscribed.Visible = !dgSubscribed.Visible;
			}
			else 
			{
				// When no consumer is found the grid stays hidden and the no-subscriptions label
				// is shown.
				lblNoSubscribed.Visible = !dgSubscribed.Visible;

			}
		}

		private void dgSubscribed_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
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

			// Page_Load has already bound once on this request; this second call shows the grid as
			// it is after the delete.
			BindGrid();
		}

		private Guid GetSubscriptionID(DataGridItem item)
		{
			Guid subscriptionID = new Guid(item.Cells[0].Text);
			return subscriptionID;
		}

		private void dgSubscribed_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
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

	}
}
