/*
 * Collects a new consumer's details from the form and saves them in one eDocumentDataSet, together
 * with optional per-service credential rows and a template repository, through the administrator
 * service. Page_Load and btnCreate_Click admit the request only on a new installation or for a
 * logged-in administrator, and redirect everyone else to the forbidden page. On a non-Mimelio
 * installation a few inputs are hidden on every load. When no consumer exists yet, the same data
 * set also receives three fixed mail-address rows and their system-defined links, and a successful
 * save leads to the first-consumer page instead of the consumer list.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator.eDocument.Server.Services;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator.Consumer {
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	/// <summary>
	/// Summary description for Create.
	/// </summary>
	public class Create : System.Web.UI.Page {
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.HyperLink HyperLink7;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtOrgNo;
		protected System.Web.UI.WebControls.HyperLink HyperLink20;
		protected System.Web.UI.WebControls.Label Label18;
		protected System.Web.UI.WebControls.TextBox txtUsername;
		protected System.Web.UI.WebControls.HyperLink Hyperlink17;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;
		protected System.Web.UI.WebControls.Label Label19;
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.HyperLink Hyperlink18;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtRepeatPassword;
		protected System.Web.UI.WebControls.HyperLink Hyperlink19;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Label lblAddress1;
		protected System.Web.UI.WebControls.TextBox txtAddress1;
		protected System.Web.UI.WebControls.HyperLink Hyperlink1;
		protected System.Web.UI.WebControls.Label lblAddress2;
		protected System.Web.UI.WebControls.TextBox txtAddress2;
		protected System.Web.UI.WebControls.HyperLink Hyperlink2;
		protected System.Web.UI.WebControls.Label lblZip;
		protected System.Web.UI.WebControls.TextBox txtZip;
		protected System.Web.UI.WebControls.HyperLink Hyperlink3;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox txtCity;
		protected System.Web.UI.WebControls.HyperLink Hyperlink4;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox txtTelephone;
		protected System.Web.UI.WebControls.HyperLink Hyperlink5;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.TextBox txtTelefax;
		protected System.Web.UI.WebControls.HyperLink Hyperlink6;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox txtEmailAddress;
		protected System.Web.UI.WebControls.HyperLink Hyperlink8;
		protected System.Web.UI.WebControls.Label lblUrl;
		protected System.Web.UI.WebControls.TextBox txtUrl;
		protected System.Web.UI.WebControls.HyperLink Hyperlink9;
		protected System.Web.UI.WebControls.Label lblFrontPage;
		protected System.Web.UI.WebControls.TextBox txtFrontPage;
		protected System.Web.UI.WebControls.HyperLink Hyperlink10;
		protected System.Web.UI.WebControls.Label lblCssUrl;
		protected System.Web.UI.WebControls.TextBox txtCssUrl;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.TextBox txtEnhetsregisteretUsername;
		protected System.Web.UI.WebControls.HyperLink Hyperlink14;
		protected System.Web.UI.WebControls.Label Label16;
		protected System.Web.UI.WebControls.TextBox txtEnhetsregisteretPassword;
		protected System.Web.UI.WebControls.HyperLink Hyperlink15;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.TextBox txtDsfUsername;
		protected System.Web.UI.WebControls.HyperLink Hyperlink24;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.TextBox txtDsfPassword;
		protected System.Web.UI.WebControls.HyperLink Hyperlink25;
		protected System.Web.UI.WebControls.Label Label14;
		/// <summary>
		/// Copied to the DSF row's IsTest, separately from cbIsTest, which sets the consumer's own
		/// test flag.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox cbDsfIsTest;
		protected System.Web.UI.WebControls.HyperLink Hyperlink26;
		protected System.Web.UI.WebControls.Label Label17;
		protected System.Web.UI.WebControls.TextBox txtIsiUsername;
		protected System.Web.UI.WebControls.HyperLink Hyperlink27;
		protected System.Web.UI.WebControls.Label Label20;
		protected System.Web.UI.WebControls.TextBox txtIsiPassword;
		protected System.Web.UI.WebControls.HyperLink Hyperlink28;
		protected System.Web.UI.WebControls.Label Label21;
		protected System.Web.UI.WebControls.TextBox txtIsiUrl;
		protected System.Web.UI.WebControls.HyperLink Hyperlink29;
		protected System.Web.UI.WebControls.Label Label22;
		/// <summary>
		/// Parsed as a Guid on save; text that doesn't parse leaves the ISI row's
		/// DestinationSystemID null rather than failing the save.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtIsiDestinationSystemID;
		protected System.Web.UI.WebControls.HyperLink Hyperlink30;
		protected System.Web.UI.WebControls.Label Label26;
		protected System.Web.UI.WebControls.TextBox txtOppadUsername;
		protected System.Web.UI.WebControls.HyperLink Hyperlink31;
		protected System.Web.UI.WebControls.Label Label27;
		protected System.Web.UI.WebControls.TextBox txtOppadPassword;
		protected System.Web.UI.WebControls.HyperLink Hyperlink33;
		protected System.Web.UI.WebControls.Label Label28;
		protected System.Web.UI.WebControls.TextBox txtOppadUrlGetPersonData;
		protected System.Web.UI.WebControls.HyperLink Hyperlink34;
		protected System.Web.UI.WebControls.Label Label30;
		protected System.Web.UI.WebControls.TextBox txtOppadUrlBarnehage;
		protected System.Web.UI.WebControls.HyperLink Hyperlink13;
		protected System.Web.UI.WebControls.Label Label31;
		protected System.Web.UI.WebControls.TextBox txtOppadUrlBarnepark;
		protected System.Web.UI.WebControls.HyperLink Hyperlink16;
		protected System.Web.UI.WebControls.Label Label32;
		protected System.Web.UI.WebControls.TextBox txtOppadUrlSfo;
		protected System.Web.UI.WebControls.HyperLink Hyperlink35;
		protected System.Web.UI.WebControls.Label Label23;
		protected System.Web.UI.WebControls.TextBox txtTemplateRepositoryUrl;
		protected System.Web.UI.WebControls.Label Label24;
		protected System.Web.UI.WebControls.TextBox txtTemplateRepositoryUsername;
		protected System.Web.UI.WebControls.Label Label25;
		protected System.Web.UI.WebControls.TextBox txtTemplateRepositoryPassword;
		protected System.Web.UI.WebControls.HyperLink Hyperlink32;
		protected System.Web.UI.WebControls.Label lblImageUrl;
		protected System.Web.UI.WebControls.TextBox txtImageUrl;
		protected System.Web.UI.WebControls.HyperLink Hyperlink11;
		protected System.Web.UI.WebControls.Label Label33;
		/// <summary>
		/// Its SelectedValue must be an integer string, because btnCreate_Click converts it with
		/// Convert.ToInt32 into the consumer's OperationModel.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ddlOperationModel;
		protected System.Web.UI.WebControls.Label lblIsTest;
		protected System.Web.UI.WebControls.CheckBox cbIsTest;
		protected System.Web.UI.WebControls.HyperLink Hyperlink12;
		/// <summary>
		/// The values of the selected items are joined into the consumer's AdditionalModules
		/// column, each one followed by a pipe.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBoxList cblAdditionalModules;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtComment;
		protected System.Web.UI.WebControls.Label Label29;
		/// <summary>
		/// Its SelectedCultures value is stored unchanged in the consumer's AvailableCultures
		/// column.
		/// </summary>
		protected CultureChooser CultureChooser1;

		protected System.Web.UI.WebControls.Button btnCreate;
		/// <summary>
		/// Cleared on every load and filled only when the save throws.
		/// </summary>
		protected System.Web.UI.WebControls.Label lblMessage;

		/// <summary>
		/// Determines if this is a Mimelio Server installation.
		/// </summary>
		protected bool IsMimelio {
			// Passes through ConfigurationSettings.Instance.IsMimelio, the same flag that
			// HideMimelioOnlyInput tests.
			get { return ConfigurationSettings.Instance.IsMimelio; }
		}


		#region Web Form Designer generated code

		protected void Page_Load(object sender, System.EventArgs e) {
			// Reset on every request, postbacks included, so an error text from an earlier failed
			// save doesn't remain on the page.
			lblMessage.Text = "";

			// A new installation has no consumer to log in as, so the form is open then; once a
			// consumer exists, only an administrator session may reach it. Response.Redirect with
			// one argument ends the request at this point.
			if (!ServiceLocator.GetService().IsNewInstallation() && !SessionData.IsAdministratorLoggedIn) {
				Response.Redirect("~/Forbidden.aspx");
			}

			HideMimelioOnlyInput();
		}

		/// <summary>
		/// Hides the front-page, URL and test-flag inputs when the installation isn't Mimelio. The
		/// save still writes their values, which are an empty string and false when nothing was
		/// entered.
		/// </summary>
		private void HideMimelioOnlyInput() {
			if (!ConfigurationSettings.Instance.IsMimelio) {
				lblFrontPage.Visible = txtFrontPage.Visible = false;
				lblUrl.Visible = txtUrl.Visible = false;
				lblIsTest.Visible = cbIsTest.Visible = false;
			}
		}


		protected override void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so any handlers it attaches are in
			// place before the base raises Init.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    

		}
		#endregion
		
		/// <summary>
		/// Builds every row in one fresh data set and passes it to a single Service.Update, so the
		/// consumer and its related rows reach the service together.
		/// </summary>
		protected void btnCreate_Click(object sender, System.EventArgs e) {

			// Repeats the load-time access check before any row is built.
			if (!ServiceLocator.GetService().IsNewInstallation() && !SessionData.IsAdministratorLoggedIn) {
				Response.Redirect("~/Forbidden.aspx");
			}
			
			eDocumentDataSet dataSet = new eDocumentDataSet();
			// Constraints are off because several rows are added to their tables before their key
			// columns are set (the template repository, mail-address and system-defined rows).
			// With constraints on, adding a row with a null key would throw.
			dataSet.EnforceConstraints = false;

			eDocumentDataSet.ConsumerRow row = dataSet.Consumer.NewConsumerRow();
			// The key is made here rather than by the database, so every child row below can copy
			// row.ConsumerID before anything is saved.
			row.ConsumerID = Guid.NewGuid();
			row.Username = txtUsername.Text;
			row.Password = txtPassword.Text;

			// Guid.Empty means the session holds no consumer, as on a first installation; the
			// creator column is then stored as null.
			if (SessionData.ConsumerID != Guid.Empty)
				row.CreatedByConsumerID = SessionData.ConsumerID;
			else
				row.SetCreatedByConsumerIDNull();

			row.Name = txtName.Text;
			// Among the consumer fields, only OrgNo is trimmed; the others are stored exactly as
			// typed.
			row.OrgNo = txtOrgNo.Text.Trim();
			row.Address1 = txtAddress1.Text;
			row.Address2 = txtAddress2.Text;
			row.Zip = txtZip.Text;
			row.City = txtCity.Text;
			row.Telephone = txtTelephone.Text;
			row.Telefax = txtTelefax.Text;
			row.EmailAddress = txtEmailAddress.Text;
			row.Url = txtUrl.Text;
			row.Frontpage = txtFrontPage.Text;
			// The image URL box is stored in the Vpn column.
			row.Vpn = txtImageUrl.Text;
			row.CssUrl = txtCssUrl.Text;
			row.IsTest = cbIsTest.Checked;
			row.CreatedOn = System.DateTime.Now;
			row.Comment = txtComment.Text;
			row.InstallationTypeCode = 0;
			// Starts empty so the loop below can append to it.
			row.AdditionalModules = string.Empty;
			row.AvailableCultures = CultureChooser1.SelectedCultures;
			// Convert.ToInt32 throws FormatException on a non-numeric value. This line runs
			// outside the try block below, so such a failure does not appear on lblMessage.
			row.OperationModel = Convert.ToInt32(this.ddlOperationModel.SelectedValue);

			
			// Each selected value is followed by a pipe, so selecting values A and C gives "A|C|".
			// With nothing selected, the column stays an empty string.
			foreach (ListItem li in cblAdditionalModules.Items) {
				if (li.Selected) {
					row.AdditionalModules = row.AdditionalModules + li.Value + "|";
				}
			}

			//Save Consumer
			dataSet.Consumer.AddConsumerRow(row);

			//Add Enhetsregisteret Consumer if Username/Password is set
			if (txtEnhetsregisteretUsername.Text.Trim().Length > 0 && txtEnhetsregisteretPassword.Text.Trim().Length > 0) {
				// Added only when both the trimmed username and the trimmed password are
				// non-empty. A username with a blank password adds nothing and reports nothing.
				// Both values are stored trimmed.
				eDocumentDataSet.EnhetsregisteretConsumerRow enhetsregisteretConsumerRow = dataSet.EnhetsregisteretConsumer.NewEnhetsregisteretConsumerRow();
				enhetsregisteretConsumerRow.EnhetsregisteretConsumerID = Guid.NewGuid();
				enhetsregisteretConsumerRow.Username = txtEnhetsregisteretUsername.Text.Trim();
				enhetsregisteretConsumerRow.Password = txtEnhetsregisteretPassword.Text.Trim();
				// Links to the consumer through the in-memory key set above; the consumer row is
				// not saved yet.
				enhetsregisteretConsumerRow.ConsumerID = row.ConsumerID;
				dataSet.EnhetsregisteretConsumer.AddEnhetsregisteretConsumerRow(enhetsregisteretConsumerRow);
			}

			//Add DSF Consumer if Username/Password is set
			if (txtDsfUsername.Text.Trim().Length > 0 && txtDsfPassword.Text.Trim().Length > 0) {
				// Follows the same both-fields rule as the row above. The DSF row also takes its
				// own test flag from cbDsfIsTest.
				eDocumentDataSet.DsfConsumerRow dsfConsumerRow = dataSet.DsfConsumer.NewDsfConsumerRow();
				dsfConsumerRow.DsfConsumerID = Guid.NewGuid();
				dsfConsumerRow.Username = txtDsfUsername.Text.Trim();
				dsfConsumerRow.Password = txtDsfPassword.Text.Trim();
				dsfConsumerRow.ConsumerID = row.ConsumerID;
				dsfConsumerRow.IsTest = cbDsfIsTest.Checked;
				dataSet.DsfConsumer.AddDsfConsumerRow(dsfConsumerRow);
			}

			//Add ISI Consumer if Username/Password is set
			if (txtIsiUsername.Text.Trim().Length > 0 && txtIsiPassword.Text.Trim().Length > 0) {
				// The ISI username and password are stored as SourceSystemID and
				// SourceSystemPassword. The service URL is not required and is stored trimmed,
				// even when empty.
				eDocumentDataSet.IsiConsumerRow isiConsumerRow = dataSet.IsiConsumer.NewIsiConsumerRow();
				isiConsumerRow.IsiConsumerID = Guid.NewGuid();
				isiConsumerRow.ConsumerID = row.ConsumerID;
				isiConsumerRow.SourceSystemID = txtIsiUsername.Text.Trim();
				isiConsumerRow.SourceSystemPassword = txtIsiPassword.Text.Trim();
				isiConsumerRow.IsiServiceUrl = txtIsiUrl.Text.Trim();
				// The destination system is the id of a DestinationSystem row; an empty or unreadable
				// box leaves it unset.
				Guid isiDestinationSystemID;
				if (Guid.TryParse(txtIsiDestinationSystemID.Text.Trim(), out isiDestinationSystemID))
					isiConsumerRow.DestinationSystemID = isiDestinationSystemID;
				else
					isiConsumerRow.SetDestinationSystemIDNull();
				dataSet.IsiConsumer.AddIsiConsumerRow(isiConsumerRow);
			}

			//Add OPPAD Consumer if Username/Password is set.
			if (txtOppadUsername.Text.Trim().Length > 0 && txtOppadPassword.Text.Trim().Length > 0) {
				// The person-data URL is trimmed, while the three other OPPAD URLs are stored as
				// typed.
				eDocumentDataSet.OppadConsumerRow oppadConsumerRow = dataSet.OppadConsumer.NewOppadConsumerRow();
				oppadConsumerRow.OppadConsumerID = Guid.NewGuid();
				oppadConsumerRow.ConsumerID = row.ConsumerID;
				oppadConsumerRow.Username = txtOppadUsername.Text.Trim();
				oppadConsumerRow.Password = txtOppadPassword.Text.Trim();
				oppadConsumerRow.UrlGetPersonData = txtOppadUrlGetPersonData.Text.Trim();
				oppadConsumerRow.UrlBarnehage = txtOppadUrlBarnehage.Text;
				oppadConsumerRow.UrlBarnepark = txtOppadUrlBarnepark.Text;
				oppadConsumerRow.UrlSfo = txtOppadUrlSfo.Text;
				dataSet.OppadConsumer.AddOppadConsumerRow(oppadConsumerRow);
			}

			//Add TemplateRepository.
			if (txtTemplateRepositoryUrl.Text.Trim().Length > 0) {
				// Only the URL decides whether a repository row is made; the username and password
				// may be empty and are stored untrimmed.
				eDocumentDataSet.TemplateRepositoryRow tr = dataSet.TemplateRepository.NewTemplateRepositoryRow();
				// The row is added before its columns are filled, including its key on the last
				// line. This relies on constraints being off for this data set.
				dataSet.TemplateRepository.AddTemplateRepositoryRow(tr);

				tr.ConsumerID = row.ConsumerID;
				tr.Password = txtTemplateRepositoryPassword.Text;
				tr.Username = txtTemplateRepositoryUsername.Text;
				tr.Url = txtTemplateRepositoryUrl.Text;
				tr.TemplateRepositoryID = System.Guid.NewGuid();
			}


			AdministratorService Service = ServiceLocator.GetService();
			// IsNewInstallation is read again before the save, because it chooses both the extra
			// rows and the redirect target. The consumer built above is not stored yet, so the
			// answer is still true on a first installation.
			bool isFirstConsumer = ServiceLocator.GetService().IsNewInstallation();

			if (isFirstConsumer) {
				//Add default 'shall exist' mailaddresses...
				eDocumentDataSet.MailAddressRow UMSBrukerRow = dataSet.MailAddress.NewMailAddressRow();
				dataSet.MailAddress.AddMailAddressRow(UMSBrukerRow);
				// The three mail-address IDs are fixed constants, so these rows get the same keys
				// on every installation where they are created. Each row's address text also
				// serves as its name.
				UMSBrukerRow.MailAddressID = new Guid("12BDE759-C033-461F-9913-FACD7D70DCE5");
				UMSBrukerRow.Address = UMSBrukerRow.Name = "UMS bruker";
				UMSBrukerRow.Comment = "UMS brukeren som sender inn en skjermdialog.";
				UMSBrukerRow.CreatedOn = DateTime.Now;
				UMSBrukerRow.ConsumerID = row.ConsumerID;

				eDocumentDataSet.MailAddressRow enteredMailAddressRow = dataSet.MailAddress.NewMailAddressRow();
				dataSet.MailAddress.AddMailAddressRow(enteredMailAddressRow);
				enteredMailAddressRow.MailAddressID = new Guid("22BDE759-C033-461F-9913-FACD7D70DCE5");
				enteredMailAddressRow.Address = enteredMailAddressRow.Name = "Angitte e-postadresser";
				enteredMailAddressRow.Comment = "E-post adressen(e) som blir angitt av bruker i skjermdialogen.";
				enteredMailAddressRow.CreatedOn = DateTime.Now;
				enteredMailAddressRow.ConsumerID = row.ConsumerID;

				eDocumentDataSet.MailAddressRow UMSBrukerEnteredMailAddressRow = dataSet.MailAddress.NewMailAddressRow();
				dataSet.MailAddress.AddMailAddressRow(UMSBrukerEnteredMailAddressRow);
				UMSBrukerEnteredMailAddressRow.MailAddressID = new Guid("32BDE759-C033-461F-9913-FACD7D70DCE5");
				UMSBrukerEnteredMailAddressRow.Address = UMSBrukerEnteredMailAddressRow.Name = "UMS bruker eller angitte e-postadresse";
				UMSBrukerEnteredMailAddressRow.Comment = "UMS brukeren som sender inn en skjermdialog eller e-post adressen(e) som blir angitt av bruker i skjermdialogen.";
				UMSBrukerEnteredMailAddressRow.CreatedOn = DateTime.Now;
				UMSBrukerEnteredMailAddressRow.ConsumerID = row.ConsumerID;

                // Each system-defined row points at one of the mail-address rows above, with both
                // MailAddressID and SystemdefinedMailAdressID set to that row's ID.
                eDocumentDataSet.SystemdefinedMailAddressRow ummisBrukerSystemdefinedMailAddressRow = dataSet.SystemdefinedMailAddress.NewSystemdefinedMailAddressRow();
				dataSet.SystemdefinedMailAddress.AddSystemdefinedMailAddressRow(ummisBrukerSystemdefinedMailAddressRow);
				ummisBrukerSystemdefinedMailAddressRow.MailAddressID = UMSBrukerRow.MailAddressID;
				ummisBrukerSystemdefinedMailAddressRow.SystemdefinedMailAdressID = UMSBrukerRow.MailAddressID;

                eDocumentDataSet.SystemdefinedMailAddressRow enteredMailAddressSystemdefinedMailAddressRow = dataSet.SystemdefinedMailAddress.NewSystemdefinedMailAddressRow();
				dataSet.SystemdefinedMailAddress.AddSystemdefinedMailAddressRow(enteredMailAddressSystemdefinedMailAddressRow);
				enteredMailAddressSystemdefinedMailAddressRow.MailAddressID = enteredMailAddressRow.MailAddressID;
				enteredMailAddressSystemdefinedMailAddressRow.SystemdefinedMailAdressID = enteredMailAddressRow.MailAddressID;

                eDocumentDataSet.SystemdefinedMailAddressRow ummisBrukerEnteredMailAddressSystemdefinedMailAddressRow = dataSet.SystemdefinedMailAddress.NewSystemdefinedMailAddressRow();
				dataSet.SystemdefinedMailAddress.AddSystemdefinedMailAddressRow(ummisBrukerEnteredMailAddressSystemdefinedMailAddressRow);
				ummisBrukerEnteredMailAddressSystemdefinedMailAddressRow.MailAddressID = UMSBrukerEnteredMailAddressRow.MailAddressID;
				ummisBrukerEnteredMailAddressSystemdefinedMailAddressRow.SystemdefinedMailAdressID = UMSBrukerEnteredMailAddressRow.MailAddressID;
			}

			try {
				//Save data and redirect to 'Edit'
				Service.Update(dataSet);
				if(!isFirstConsumer)
					Response.Redirect("~/Consumer/List.aspx");
				else
					Response.Redirect("~/Consumer/FirstConsumerCreated.aspx");
			} catch (Exception ex) {
				// Any exception from the save is shown here with its message.
				lblMessage.Text = "Failed to create the Consumer. An error occured: " + ex.Message;
			}
		}
	}
}
