/*
 * Edits an existing subscription identified by the SubscriptionID query value. On every request,
 * postbacks included, Page_Load checks for an administrator and then loads the subscription, its
 * PKI method rows and all PKI methods into the page's ds field. It also stores the service in a
 * field. btnUpdate_Click depends on both fields, because postback event handlers run after
 * Page_Load. Only on the first load are the drop-down lists bound and set from the row. On update,
 * the form values are copied into that same row, the whole dataset goes to Update, and the page
 * redirects to the list.
 */
using System;
using System.Data;
using System.Configuration;
using eDocument.Server.Administrator.eDocument.Server.Services;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Brevity;

namespace eDocument.Server.Administrator.Subscription
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	public class Edit : System.Web.UI.Page
	{
		/// <summary>
		/// Set in Page_Load on every request and read by btnUpdate_Click; if loading failed they
		/// can be null, and the update then ends in its catch.
		/// </summary>
		private AdministratorService		service;
		private eDocumentDataSet			ds;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList ddlConsumer;
		protected System.Web.UI.WebControls.HyperLink Hyperlink2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList ddlEDocumentTemplate;
		protected System.Web.UI.WebControls.HyperLink Hyperlink1;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.DropDownList ddlDestinationSystem;
		protected System.Web.UI.WebControls.DropDownList ddlSecurityLevel;
		protected System.Web.UI.WebControls.CheckBox cbDifiSign;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.DropDownList ddlOperationModel;
		protected System.Web.UI.WebControls.HyperLink Hyperlink10;
		protected System.Web.UI.WebControls.DropDownList ddlEncryptionMode;
		protected System.Web.UI.WebControls.Label lblMimelioBlankett;
		protected System.Web.UI.WebControls.DropDownList ddlMimelioBlankett;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DropDownList ddlProcessMode;
		protected System.Web.UI.WebControls.HyperLink Hyperlink3;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.DropDownList ddlForwardValidationMode;
		protected System.Web.UI.WebControls.HyperLink Hyperlink5;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.DropDownList ddlBackwardValidationMode;
		protected System.Web.UI.WebControls.HyperLink Hyperlink8;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtComment;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox txtPropertyBag;
		protected System.Web.UI.WebControls.Label Label29;
		protected CultureChooser CultureChooser1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtFromDate;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.TextBox txtToDate;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
		protected System.Web.UI.WebControls.Button btnUpdate;
		protected System.Web.UI.WebControls.Label lblMessage;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			lblMessage.Text = "";
  
			try
			{
				if (!SessionData.IsAdministratorLoggedIn)
				{
					// The redirect ends the request, so nothing below runs for someone who is not
					// an administrator.
					Response.Redirect("~/Forbidden.aspx");			
				}

				// A missing or malformed SubscriptionID throws here and is shown with the "Unable
				// to retrieve subscription" prefix.
				Guid subscriptionID = new Guid(Request.QueryString["SubscriptionID"]);
				
				service = ServiceLocator.GetService();

				ds = service.GetSubscriptionBySubscriptionID(subscriptionID);
				// The PKI rows are merged into the same dataset, so they travel with ds to
				// service.Update.
				ds.Merge(service.GetPkiMethodOnSubscriptionBySubscriptionID(subscriptionID));
				ds.Merge(service.GetAllPkiMethods());
  
				if (!IsPostBack)
				{
					if (ds == null)
					{
						throw new Exception("No subscription with given id.");
					}

					// The lists must be bound before any SelectedValue below is set, because
					// setting a value that no item has throws.
					UpdateLabels();
					BindDropDownList();
		
					// FindBySubscriptionID returns null when the row is absent, which makes the
					// next line throw into the catch.
					eDocumentDataSet.SubscriptionRow subscriptionRow = ds.Subscription.FindBySubscriptionID(subscriptionID);
					
					ddlConsumer.SelectedValue = subscriptionRow.SubscribedByConsumerID.ToString();
					ddlEDocumentTemplate.SelectedValue = subscriptionRow.eDocumentTemplateID.ToString();

					if(!subscriptionRow.IsMimelioBlankettIDNull())
					{
						ddlMimelioBlankett.SelectedValue = subscriptionRow.MimelioBlankettID.ToString();
					}

					if(!subscriptionRow.IsDestinationSystemIDNull())
					{
						ddlDestinationSystem.SelectedValue = subscriptionRow.DestinationSystemID.ToString();
					}

					// Nullable columns are copied only when set; otherwise the list keeps its
					// first item. Util translators turn stored mode codes into list positions.
					if(!subscriptionRow.IsOperationModelNull()) 
                        ddlOperationModel.SelectedIndex	= Util.OperationModelTranslator.GetIndex(subscriptionRow.OperationModel);
                        if(!subscriptionRow.IsEncryptionModeNull()) ddlEncryptionMode.SelectedValue = subscriptionRow.EncryptionMode.ToString();
					// A null SecurityLevel selects the item valued "---". A set level is written
					// with the invariant culture so it matches the list values whatever the
					// request culture.
					ddlSecurityLevel.SelectedValue = subscriptionRow.IsSecurityLevelNull()?"---":subscriptionRow.SecurityLevel.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
					cbDifiSign.Checked = subscriptionRow.DifiSign;
					ddlProcessMode.SelectedIndex	= Util.ProcessModeTranslator.GetIndex(subscriptionRow.ProcessMode);
					ddlForwardValidationMode.SelectedIndex	= Util.ValidationModeTranslator.GetIndex(subscriptionRow.ForwardValidationMode);
					ddlBackwardValidationMode.SelectedIndex	= Util.ValidationModeTranslator.GetIndex(subscriptionRow.BackwardValidationMode);
					txtComment.Text			= subscriptionRow.Comment;
					txtPropertyBag.Text		= subscriptionRow.PropertyBag;
					// ToShortDateString follows the current culture, and btnUpdate_Click reads the
					// text back with Convert.ToDateTime in that same culture.
					if(!subscriptionRow.IsFromDateNull()) txtFromDate.Text		= subscriptionRow.FromDate.ToShortDateString();
					if(!subscriptionRow.IsToDateNull()) txtToDate.Text			= subscriptionRow.ToDate.ToShortDateString();
					CultureChooser1.SelectedCultures	= subscriptionRow.AvailableCultures;					

				}
			}
			catch (Exception ex)
			{
				lblMessage.Text = "Unable to retrieve subscription: " + ex.Message;
			}
		} 

		private void UpdateLabels()
		{
			// Outside the Mimelio configuration the label of ddlMimelioBlankett reads XFT;
			// otherwise the markup text stays.
			if(!Common.ConfigurationSettings.Instance.IsMimelio)
			{
				lblMimelioBlankett.Text			= "XFT";
			}
		}

		/// <summary>
		/// Fills the four data-bound lists from a local dataset kept apart from the page's ds. Each
		/// list gets a first item with an empty value, which btnUpdate_Click treats as no choice by
		/// testing SelectedIndex 0.
		/// </summary>
		private void BindDropDownList()
		{
			AdministratorService		service;
			eDocumentDataSet ds;
			eDocumentDataSet tds;
			
			service = ServiceLocator.GetService();
			
			ds = service.GetMimelioBlanketter(SessionData.ConsumerID);
			// Without a creating customer, the list offers the session consumer plus those
			// GetConsumers returns for its id; otherwise it offers those returned for the creating
			// customer id.
			if(!SessionData.CurrentConsumer.CreatedByCustomerId.HasValue)
			{
				tds = service.GetConsumer(SessionData.CurrentConsumer.Username, SessionData.CurrentConsumer.Password);
				tds.Merge(service.GetConsumers(SessionData.ConsumerID));
			}
			else
			{
				tds = service.GetConsumers(SessionData.CurrentConsumer.CreatedByCustomerId.Value);
			}
			
			ds.Merge(tds);
			ds.Merge(service.GetEDocumentTemplateListItems(SessionData.ConsumerID, false));
			ds.Merge(service.GetDestinationSystemByConsumerID(SessionData.ConsumerID));
			
			ddlMimelioBlankett.DataSource	= ds.MimelioBlankett;
			ddlMimelioBlankett.DataBind();
			ddlMimelioBlankett.Items.Insert(0, new ListItem("", ""));

			// Select returns a sorted DataRow array, which the list binds to directly.
			ddlConsumer.DataSource			= ds.Consumer.Select(null, "Name ASC");
			ddlConsumer.DataBind();
			ddlConsumer.Items.Insert(0, new ListItem("[Velg]", ""));
			
			ddlEDocumentTemplate.DataSource = ds.eDocumentTemplateListItem.Select("IsDeleted = 0", "ShortNameWithName ASC");
			ddlEDocumentTemplate.DataBind();
			ddlEDocumentTemplate.Items.Insert(0, new ListItem("[Velg]", ""));

			ddlDestinationSystem.DataSource = ds.DestinationSystem.Select(null, "Name ASC");
			ddlDestinationSystem.DataBind();
			ddlDestinationSystem.Items.Insert(0, new ListItem("[Velg]", ""));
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

		}

		#endregion

		/// <summary>
		/// Writes the form back into the row Page_Load loaded on this same postback, so it relies
		/// on ds and service having been set there.
		/// </summary>
		protected void btnUpdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				Guid subscriptionID = new Guid(Request.QueryString["SubscriptionID"]);
				
				eDocumentDataSet.SubscriptionRow subscriptionRow = ds.Subscription.FindBySubscriptionID(subscriptionID);

				subscriptionRow.SubscribedByConsumerID			= new Guid(ddlConsumer.SelectedValue);
				// CreatedOn is replaced with the current local time on every edit.
				subscriptionRow.CreatedOn						= DateTime.Now;
				subscriptionRow.Comment							= txtComment.Text;
				subscriptionRow.eDocumentTemplateID				= new Guid(ddlEDocumentTemplate.SelectedValue);
				subscriptionRow.ProcessMode						= Convert.ToInt32(ddlProcessMode.SelectedValue);
				subscriptionRow.ForwardValidationMode			= Convert.ToInt32(ddlForwardValidationMode.SelectedValue);
				subscriptionRow.BackwardValidationMode			= Convert.ToInt32(ddlBackwardValidationMode.SelectedValue);
				subscriptionRow.PropertyBag						= txtPropertyBag.Text;
				subscriptionRow.AvailableCultures				= CultureChooser1.SelectedCultures;
				subscriptionRow.DifiSign						= cbDifiSign.Checked;
				// Index 0 of the security, blankett and destination lists means no value and
				// stores null.
				if(ddlSecurityLevel.SelectedIndex != 0) subscriptionRow.SecurityLevel = Convert.ToInt32(ddlSecurityLevel.SelectedValue.Trim()); else subscriptionRow.SetSecurityLevelNull();
				// OperationModel is tested by empty value rather than by index; an item with an
				// empty value stores null.
				if(ddlOperationModel.SelectedValue.Length > 0)subscriptionRow.OperationModel = Convert.ToInt32(ddlOperationModel.SelectedValue);else subscriptionRow.SetOperationModelNull();
                // When ToInt yields -1 the column is cleared; any other result is stored as the
                // encryption mode.
                if(ddlEncryptionMode.SelectedValue.ToInt() == -1)subscriptionRow.SetEncryptionModeNull();else subscriptionRow.EncryptionMode = ddlEncryptionMode.SelectedValue.ToInt();
				// Blank or whitespace-only text stores null; text that is not a date makes
				// Convert.ToDateTime throw, and nothing is saved.
				if(txtFromDate.Text.Trim().Length > 0) subscriptionRow.FromDate	= Convert.ToDateTime(txtFromDate.Text); else subscriptionRow.SetFromDateNull();
				if(txtToDate.Text.Trim().Length > 0) subscriptionRow.ToDate		= Convert.ToDateTime(txtToDate.Text); else subscriptionRow.SetToDateNull();
				
				if(ddlMimelioBlankett.SelectedIndex != 0)
				{
					subscriptionRow.MimelioBlankettID = new Guid(ddlMimelioBlankett.SelectedValue);
				}
				else
				{
					subscriptionRow.SetMimelioBlankettIDNull();
				}

				if(ddlDestinationSystem.SelectedIndex != 0)
				{
					subscriptionRow.DestinationSystemID = new Guid(ddlDestinationSystem.SelectedValue);
				}
				else
				{
					subscriptionRow.SetDestinationSystemIDNull();
				}

			
				// Update gets the whole dataset, including the merged PKI rows, and the redirect
				// runs only if Update returns without throwing.
				service.Update(ds);

				Response.Redirect("~/Subscription/List.aspx");

			}
			catch (Exception ex)
			{
				lblMessage.Text = "Unable to update Subscription data: " + ex.Message;
			}
		}
	}
}
