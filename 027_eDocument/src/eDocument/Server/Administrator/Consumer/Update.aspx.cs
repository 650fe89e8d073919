/*
 * Web form that lets a super user of an organisation edit its customer record. Page_Load checks
 * authorization and role for the consumer id, taken from the ConsumerID query string or else the
 * session, then fills the text boxes from the database on first load. btnUpdate_Click rereads the
 * record in a new context and copies the fields back. It then pushes vault profile changes,
 * validates the license key on on-premise installations and saves. It redirects to the
 * confirmation page when the edited consumer is the session's own, and to the list otherwise.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Entity;
using eDocument.Model;
using System.DirectoryServices.AccountManagement;
using eDocument.Core.Web;
using eDocument.Vault.Common;
namespace eDocument.Server.Administrator.Consumer
{
    public partial class Update : System.Web.UI.Page
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // Label text is kept in view state, so without clearing it an earlier license error
            // would stay on later postbacks.
            lblMessage.Text = "";
            HideMimelioOnlyInput();
            // Response.Redirect ends the response, so later code runs only for users who pass; the
            // role check then ties the user to the specific consumer being edited, including one
            // picked through the query string.
            if (!Authorizor.IsAuthorized(false, true))
                this.Response.Redirect("~/Forbidden.aspx");
            var currentConsumerID = GetConsumerId();
			if (!Authorizor.HasRoleOnOrganization(currentConsumerID, User.Identity.Name, UserRoles.Super))
				this.Response.Redirect("~/Forbidden.aspx");

			if (!this.Page.IsPostBack)
            {
                using (var db = new PriroroContext())
                {
                    var consumer = (db.Customers.Single(c => c.Id == currentConsumerID));

                    if (!IsPostBack)
                    {
                        this.txtUsername.Text = consumer.Username;
                        this.txtName.Text = consumer.Name;
                        this.txtOrgNo.Text = consumer.OrgNo;
                        this.txtAddress1.Text = consumer.Address1;
                        this.txtAddress2.Text = consumer.Address2;
                        this.txtZip.Text = consumer.Zip;
                        this.txtCity.Text = consumer.City;
                        this.txtTelephone.Text = consumer.Telephone;
                        this.txtEmailAddress.Text = consumer.EmailAddress;
                        this.txtUrl.Text = consumer.Url;

                        if (consumer.LicenseKey.HasValue)
                            txtLicenseKey.Text = consumer.LicenseKey.Value.ToString();

                        // The license key field shows on any non-cloud installation;
                        // btnUpdate_Click validates it only when the type is OnPremise.
                        if (ApiWrapper.GetInstallationType() == ApiWrapper.InstallationType.Cloud)
                            divLicenseKey.Visible = false;
                        else
                            divLicenseKey.Visible = true;
                    }
                }
            }
        }

        private Guid GetConsumerId()
        {
            Guid currentConsumerID;
            // A non-blank ConsumerID value must be a GUID string, or the Guid constructor throws
            // FormatException; with no value, the session's own consumer is edited.
            if (!String.IsNullOrWhiteSpace(this.Request.QueryString["ConsumerID"]))
                currentConsumerID = new Guid(this.Request.QueryString["ConsumerID"]);
            else
                currentConsumerID = SessionData.ConsumerID;
            return currentConsumerID;
        }

        private void HideMimelioOnlyInput()
        {
            if (!Common.ConfigurationSettings.Instance.IsMimelio)
            {
                lblUrl.Visible = txtUrl.Visible = false;
            }
        }

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}



		private void InitializeComponent()
		{

		}
		protected void btnUpdate_Click(object sender, EventArgs e)
		{
			using (PriroroContext entities = new PriroroContext())
			{
				// Page_Load runs before this click handler and has already checked the role for
				// this same id, so the checks aren't repeated here.
				var currentConsumerID = GetConsumerId();
				var consumer = (entities.Customers.Single(c => c.Id == currentConsumerID));
				lblMessage.Text = string.Empty;


                // Was the vault module enabled previously
               var   additionalModules = consumer.AdditionalModules ?? string.Empty;
                var isVaultEnabled = additionalModules.Contains("priroro-vault");
                bool profileChanged = false;

                if (this.txtName.Text != consumer.Name) profileChanged = true;
                if (this.txtUsername.Text != consumer.Username) profileChanged = true;

                consumer.Name = this.txtName.Text;
                consumer.OrgNo = this.txtOrgNo.Text.Trim();
				string oldCustomerId = consumer.Username;
                consumer.Address1 = this.txtAddress1.Text;
                consumer.Address2 = this.txtAddress2.Text;
                consumer.Zip = this.txtZip.Text;
                consumer.City = this.txtCity.Text;
                consumer.Telephone = this.txtTelephone.Text;
                consumer.EmailAddress = this.txtEmailAddress.Text;
                consumer.Url = this.txtUrl.Text;
                // Every save through this page clears the test flag.
                consumer.IsTest = false;

				// if vault module first time enable
				if (!isVaultEnabled && (consumer.AdditionalModules ?? string.Empty).Contains("priroro-vault"))
                {
                  
                    var vaultPassword = Session["pwd"] as string;
					if (string.IsNullOrWhiteSpace(vaultPassword))
                        Authorizor.IsAuthorized(false, true);

                    // Single throws if the signed-in user has no admin record; that record's email
                    // and username seed the vault's initial user.
                    var adminUser = entities.AdminUsers.Single(u => u.Username == this.Page.User.Identity.Name);
                    global::eDocument.Server.Administrator.VaultAdmin.Util.CreateInitialCustomerAndUser(
						consumer.Username,
						consumer.Name,
						adminUser.Email,
						adminUser.Username,
						vaultPassword);
                }

                if (profileChanged && (consumer.AdditionalModules ?? string.Empty).Contains("priroro-vault"))
                    global::eDocument.Server.Administrator.VaultAdmin.Util.UpdateCustomerProfile(oldCustomerId, consumer.Username, consumer.Name);

                if (ApiWrapper.InstallationType.OnPremise == ApiWrapper.GetInstallationType())
				{
					AdminUser currentAdmin;
					currentAdmin = entities.AdminUsers.Single(u => u.Username == this.User.Identity.Name);
					string licensekey = txtLicenseKey.Text.Trim();
					try
					{
						// GetLicenseInfo signals a bad key by throwing; the exception message is
						// shown after a Norwegian prefix.
						var licenseInfo = ApiWrapper.GetLicenseInfo(licensekey, currentAdmin.Email);
					}
					catch (Exception ex)
					{
						lblMessage.Text = "Ugyldig lisensnøkkel: " + ex.Message;
						// Returning skips SaveChanges, so none of the edited fields are stored.
						return;
					}

					consumer.LicenseKey = new Guid(this.txtLicenseKey.Text);

				}

				entities.SaveChanges();

                // For the session's own consumer, the cached CurrentConsumer is refreshed from the
                // saved row before redirecting, so later pages see the new values.
                if (consumer.Id == SessionData.ConsumerID)
				{
                    SessionData.CurrentConsumer = entities.Customers.Single(c => c.Id == SessionData.ConsumerID);
                    Response.Redirect("~/Consumer/UpdateCurrentConfirm.aspx");
                }
				else
				{
                    Response.Redirect("~/Consumer/List2.aspx");
                }

			
			}
		}
	}
}
