/*
 * Lets an administrator pick a subscribed template and a date range, then downloads that
 * template's submitted instances as CSV files packed into one zip. The constructor fetches the
 * administrator service once per page instance. Page_Load fills the template drop-down on the
 * first request only and relies on view state after that. The button handler turns the form into a
 * GetCsvInstancesRequest. It then streams every returned CSV string to the response inside a zip,
 * or shows a message when there is nothing to send.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Brevity;
using Ionic.Zip;

namespace eDocument.Server.Administrator.eDocumentInstance
{
	using Services = global::eDocument.Server.Administrator.eDocument.Server.Services;
	public class ExportInstances : System.Web.UI.Page
	{
		private Services.AdministratorService _adminService;
		public ExportInstances()
		{
			_adminService = ServiceLocator.GetService();
		}

		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList ddlTemplates;
		protected System.Web.UI.WebControls.HyperLink Hyperlink2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtFromDate;
		protected System.Web.UI.WebControls.HyperLink Hyperlink3;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtToDate;
		protected System.Web.UI.WebControls.HyperLink Hyperlink4;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
		protected System.Web.UI.WebControls.Button btnGetCsv;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblError;




		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn ) Response.Redirect("~/Forbidden.aspx");

			// On postbacks the drop-down keeps its items and selection from view state; rebinding
			// here would reset the chosen template.
			if (!IsPostBack)
			{
				try
				{
					BindTemplates();
				}
				catch(Exception ex)
				{
					lblError.Text = "An error occured: " + ex.Message;
				}
			}


		}

		private void BindTemplates()
		{
			eDocumentDataSet ds = _adminService.GetSubscriptionListItemsSubscribedByConsumer(SessionData.ConsumerID);
			// Adds a computed column so each entry reads short name, dash, name, for example 'ABC
			// - Some template'. The view is sorted on that text, while each item's value stays the
			// template ID.
			ds.SubscriptionListItem.Columns.Add("ShortnameAndName", typeof(string), "eDocumentTemplateShortName + ' - ' + eDocumentTemplateName");
			DataView dv = new DataView(ds.SubscriptionListItem); 
			dv.Sort = "ShortnameAndName";
			ddlTemplates.DataSource = dv;
     
			ddlTemplates.DataValueField = "eDocumentTemplateID";
			ddlTemplates.DataTextField = "ShortnameAndName";
     
			ddlTemplates.DataBind();


		}


		protected void BtnGetCsv_Click(object sender, System.EventArgs e)
        {
            try
            {
				var from = txtFromDate.Text.ToDateTime();
				// An empty to-date means up to the current moment. The from-date has no fallback,
				// so bad or empty text throws into the catch below.
				var to = string.IsNullOrEmpty(txtToDate.Text) ? DateTime.Now : txtToDate.Text.ToDateTime();

				var service = ServiceLocator.GetService();

				// Credentials come from the session's current consumer, and the subscriber is the
				// session's consumer. The template ID is the drop-down value, so an empty
				// selection makes the Guid constructor throw into the catch.
				var request = new Services.GetCsvInstancesRequest
				{ 
					Credentials = 
					new Credentials 
					{ 
						Username = SessionData.CurrentConsumer.Username, 
						Password = SessionData.CurrentConsumer.Password 
					}, 
					RequestID = Guid.NewGuid().ToString(),
					SubscriberConsumerID = SessionData.ConsumerID,
					TemplateID = new Guid(ddlTemplates.SelectedValue),
					FromDate = from,
					ToDate = to
				};

				var response = service.GetCsvInstances(request);

				if(response.CsvInstances != null && response.CsvInstances.Any())
				{
					Response.Clear();
					// With buffering off, the zip goes out as it is written rather than being held
					// until the end.
					Response.Buffer = false;
					Response.ContentType = "application/zip";

					Response.ContentEncoding = Encoding.GetEncoding("utf-8");
					Response.AddHeader("content-disposition", $"filename=Søknader.zip");

					using (ZipFile zip = new ZipFile(Encoding.UTF8))
					{
						// Entries are numbered from 1 in the order the service returned them, so
						// three CSV strings become Søknader1.csv, Søknader2.csv and Søknader3.csv,
						// each written as UTF-8.
						var i = 1;
						foreach (var csvInstance in response.CsvInstances)
							zip.AddEntry($"Søknader{i++}.csv", csvInstance, Encoding.UTF8);
						
						zip.Save(Response.OutputStream);		
					}

					// Flush and Close end the response after the zip, so no page markup is
					// appended to the file.
					Response.Flush();
					Response.Close();
				}
				else
				{
					lblError.Text = "Ingen innsendte søknader for denne perioden.";

				}

            }
			catch (Exception ex)
			{
				lblError.Text = ex.Message;
			}
        }
	}
}
