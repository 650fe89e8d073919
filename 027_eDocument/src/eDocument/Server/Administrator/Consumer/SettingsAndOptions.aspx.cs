/*
 * Edits one customer's settings page in an administrator area, for the customer whose id is held
 * in SessionData.ConsumerID. Page_Load fills the labels, lists and form fields from the database
 * and from that customer's JsonProperties document. Save writes every field back in one
 * SaveChanges call. It is reached from the save button and also from a change of destination
 * system. Logo upload, logo deletion and customer deletion work on files in the folder named by
 * the CONFIG_ADMIN_LOGOFOLDER app setting, and deletion also calls out to the vault and API
 * helpers. Each handler opens its own PriroroContext and disposes it before returning.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Administrator.ApiAdmin;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.VaultAdmin;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.Administrator.Consumer
{
    using Constants = global::eDocument.Server.Administrator.Common.Constants;
    public partial class SettingsAndOptions : System.Web.UI.Page
    {
        /// <summary>
        /// Set on every request, postbacks included, to whether the current user's license info
        /// lists a "designer" module.
        /// </summary>
        protected bool hasDesigner;

        /// <summary>
        /// Runs on every request. The counters, the logo and the delete section are refreshed each
        /// time, while form fields, list items and license-based enabling are filled only on the
        /// first load, so values typed before a postback are not overwritten.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Checks authorization before any data is read. A failed check sends the user to the
            // Forbidden page.
            if (!Authorizor.IsAuthorized(false, true))
                Response.Redirect("~/Forbidden.aspx");

            // Clears any message left from an earlier handler, since the label's text would
            // otherwise persist through ViewState.
            lblMessage.Text = "";

            using (var db = new PriroroContext())
            {
                // Single throws if no customer matches the session's consumer id, so the page
                // cannot render without a valid customer selected.
                Customer consumer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);
                lblCustomerName.Text = consumer.Name;
                lblConsumerUsername.Text = consumer.Username;

                var licenseInfo = ApiWrapper.GetLicenseInfo(User);

                hasDesigner = licenseInfo.Modules.Contains("designer");

                // This is a deferred query. Each Count below runs its own database query against
                // it rather than counting rows in memory.
                var adminsOnConsumer = db.AdminUserOnCustomer.Where(u => u.CustomerId == SessionData.ConsumerID);
                
                var maxAvailableD2Admins = consumer.LicenseMaxDesigner2AdminUserCount.ToString();
                // Counts only the admin links whose Roles contains the Designer2 role, while
                // currentAdmins counts every link on the customer. For example, 5 admins with 2
                // designers and limits of 10 and 3 show "5/10" and "2/3".
                var currentD2Admins = adminsOnConsumer.Count(u => u.Roles.Contains(UserRoles.Designer2)).ToString();

                var maxAvailableAdmins = consumer.LicenseMaxAdminUserCount.ToString();
                var currentAdmins = adminsOnConsumer.Count().ToString();

                lblDesignerLicenseCount.Text = currentD2Admins + "/" + maxAvailableD2Admins + " lisenser tilgjengelig";
                lblAdminLicenseCount.Text = currentAdmins + "/" + maxAvailableAdmins + " lisenser tilgjengelig";

                if (!IsPostBack)
                {
                    // The AvailableCultures column holds a comma-separated list of culture names.
                    // Empty entries from doubled or trailing commas are dropped by
                    // RemoveEmptyEntries.
                    if (!string.IsNullOrWhiteSpace(consumer.AvailableCultures))
                    {
                        var rcs = db.ResourceCulture.Select(rc => rc);

                        var availableCultures = consumer.AvailableCultures.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var availableCulture in availableCultures)
                        {
                            // CultureInfo throws for a name it does not recognise, so a bad entry
                            // in AvailableCultures fails the whole page load.
                            var culture = new CultureInfo(availableCulture, false);
                            foreach (var resCulture in rcs)
                            {
                                // Matches a resource culture either by the two-letter language or
                                // by the full name. For example, "nb-NO" matches a resource value
                                // of "nb" or "nb-NO", and one item is added for each match.
                                if (culture.TwoLetterISOLanguageName == resCulture.Value
                                    || culture.Name == resCulture.Value)
                                {
                                    // The item's text comes from the resource table, but its value
                                    // is the customer's own culture string. That string is what
                                    // Save stores as standardCulture.
                                    rblCulture.Items.Add(new ListItem(resCulture.Caption, availableCulture));
                                }
                            }
                        }
                    }
                }

                AdminUser adminUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
                AdminUserOnCustomer adminUserOnCustomer = db.AdminUserOnCustomer.SingleOrDefault(userOnCustomer => userOnCustomer.AdminUserId == adminUser.Id && userOnCustomer.CustomerId == SessionData.ConsumerID);
                // A user counts as super admin either globally or through the Super role on this
                // customer's admin link. The link may be absent, which is why it is null-checked.
                bool isUserSuperAdmin = adminUser.IsSuperAdmin || (adminUserOnCustomer != null && adminUserOnCustomer.Roles.Contains(UserRoles.Super));
                bool isCurrentCustomerSourceCustomer = consumer.IsSystemSourceCustomer;
                // Deletion is offered only to super admins, and never for the system source
                // customer. That customer is the one that receives a deleted customer's templates.
                divDeleteCustomer.Visible = isUserSuperAdmin && !isCurrentCustomerSourceCustomer;

                // Shows the stored file name on every request. The preview is rebuilt from disk
                // only when a name is present.
                lblLogo.Text = consumer.ImageUrl;
                if (!string.IsNullOrWhiteSpace(consumer.ImageUrl))
                {
                    ShowLogo(consumer.ImageUrl);
                    pnlLogoExists.Visible = true;
                }
                else
                    pnlLogoExists.Visible = false;

                if (!IsPostBack)
                {
                    // Get all global destination systems, ordered by name
                    var allDestinationSystems2 = db.DestinationSystems.AsNoTracking()
                        .OrderBy(d => d.Name)
                        .Where(d => d.IsGlobal)
                        .Select(d => new { d.Id, d.Name });

                    rblDestinationSystem.DataSource = allDestinationSystems2.ToList();
                    rblDestinationSystem.DataBind();

                    // The empty-valued "Ingen" entry is inserted after data binding so it stays
                    // first. Save turns its empty value into a null DestinationSystemId.
                    rblDestinationSystem.Items.Insert(0, new ListItem("Ingen", ""));

                    // If the stored id is not among the global systems, no item gets selected.
                    // Index 0 is chosen only when no id is stored at all.
                    if (consumer.DestinationSystemId.HasValue)
                    {
                        var destinationSystem = allDestinationSystems2.SingleOrDefault(d => d.Id == consumer.DestinationSystemId);
                        if (destinationSystem != null)
                        {
                            rblDestinationSystem.SelectedValue = destinationSystem.Id.ToString();
                        }
                    }
                    else
                        rblDestinationSystem.SelectedIndex = 0;

                    txtEmailAddressAbortedProcess.Text = consumer.EmailAddressAbortedProcess;

                    // The box is checked only when IsPrivate equals true.
                    checkIsPrivate.Checked = consumer.IsPrivate == true;

                    if (!string.IsNullOrEmpty(consumer.AzureAdTenantId))
                        txtAzureADTenantId.Text = consumer.AzureAdTenantId;

                    // Every read below uses null-conditional access, so a missing section or key
                    // leaves the field empty instead of throwing. Keys absent from the stored
                    // document simply show as blank.
                    if (consumer.JsonProperties != null)
                    {
                        var j = JObject.Parse(consumer.JsonProperties);

                        DibsEasyAuthKey.Text = j["dibseasy"]?["key"]?.ToString();
                        DibsEasyCheckoutKey.Text = j["dibseasy"]?["checkoutkey"]?.ToString();
                        DibsEasyTermsUrl.Text = j["dibseasy"]?["terms"]?.ToString();

                        txtFsUrl.Text = j["fs"]?["baseUri"]?.ToString();
                        txtFsUsername.Text = j["fs"]?["username"]?.ToString();
                        txtFsPassword.Text = j["fs"]?["password"]?.ToString();

                        // Booleans are stored as the strings that bool.ToString produces, so a
                        // stored "True" checks the box and "False", "true" or a missing key leave
                        // it unchecked. Save writes Checked.ToString(), which keeps the two in
                        // step.
                        cbKsMinSide.Checked = j["ksMinSide"]?["enableKsMinSide"]?.ToString() == true.ToString();
                        txtFiksOrgId.Text = j["ksMinSide"]?["fiksOrganisasjonId"]?.ToString();
                        txtIntegrasjonID.Text = j["ksMinSide"]?["integrasjonsId"]?.ToString();
                        txtIntegrasjonPwd.Text = j["ksMinSide"]?["integrasjonsPwd"]?.ToString();

                        txtMatrikkelUrl.Text = j["matrikkelen"]?["matrikkelUrl"]?.ToString();
                        txtMatrikkelUsername.Text = j["matrikkelen"]?["matrikkelUsername"]?.ToString();
                        txtMatrikkelPwd.Text = j["matrikkelen"]?["matrikkelPwd"]?.ToString();

                        txtDpiIntegrasjonspunktUrl.Text = j["dpiIntegrasjonspunkt"]?["url"]?.ToString();
                        txtDpiIntegrasjonspunktUsername.Text = j["dpiIntegrasjonspunkt"]?["username"]?.ToString();
                        txtDpiIntegrasjonspunktPassord.Text = j["dpiIntegrasjonspunkt"]?["password"]?.ToString();

                        txtUrlLogo.Text = j["links"]?["urlLogo"]?.ToString();
                        txtUrlFormOverviewMenu.Text = j["links"]?["urlFormOverviewMenu"]?.ToString();
                        txtUrlReceiptGotoStart.Text = j["links"]?["urlReceiptGotoStart"]?.ToString();

                        txtSmtp.Text = j["smtp"]?["host"]?.ToString();
                        txtSmtpUsername.Text = j["smtp"]?["username"]?.ToString();
                        txtSmtpPassword.Text = j["smtp"]?["password"]?.ToString();
                        // Port and sender are assigned only when present, so the markup's default
                        // text remains when the keys are missing.
                        if (j["smtp"]?["port"] != null)
                            txtSmtpPort.Text = j["smtp"]?["port"]?.ToString();
                        if (j["smtp"]?["from"] != null)
                            txtFrom.Text = j["smtp"]?["from"]?.ToString();

                        chkSmtpSsl.Checked = j["smtp"]?["enableSsl"]?.ToString() == true.ToString();

                        if (j["pdf"]?["preview"] != null)
                            chkPdfPreview.Checked = j["pdf"]?["preview"]?.ToString() == true.ToString();

                        // The stored culture must match the value of one of the items added above.
                        // Setting SelectedValue to a value not in the list throws.
                        if (j["standardCulture"] != null)
                            rblCulture.SelectedValue = j["standardCulture"].ToString();

                        if (j["tilgjengelighetsErklaring"]?["url"] != null)
                            txtTilgjengelighetsErklaring.Text = j["tilgjengelighetsErklaring"]?["url"]?.ToString();
                    }


                    // Return URLs live in their own table with at most one row per consumer.
                    // SingleOrDefault throws if more than one row exists.
                    ReturnUrlOnConsumer returnUrl = db.ReturnUrlOnConsumers.SingleOrDefault(x => x.ConsumerID == SessionData.ConsumerID);
                    if (returnUrl != null)
                    {
                        txtReturnUrlSubmit.Text = returnUrl.SendUrl;
                        txtReturnUrlAbort.Text = returnUrl.AbortUrl;
                        txtReturnUrlSave.Text = returnUrl.SaveUrl;
                    }

                    // The credentials for the two registers live in separate tables keyed by
                    // customer id. A missing row leaves the fields blank, and Save later decides
                    // whether to add, update or remove the row.
                    var enhetsregistereCustomer = db.EnhetsregisteretCustomers.SingleOrDefault(c => c.CustomerId == SessionData.ConsumerID);
                    if (enhetsregistereCustomer != null)
                    {
                        txtEnhetsregisteretUsername.Text = enhetsregistereCustomer.Username;
                        txtEnhetsregisteretPassword.Text = enhetsregistereCustomer.Password;
                    }
                    var dsfCustomer = db.DsfCustomers.SingleOrDefault(c => c.CustomerId == SessionData.ConsumerID);
                    if (dsfCustomer != null)
                    {
                        txtDsfUsername.Text = dsfCustomer.Username;
                        txtDsfPassword.Text = dsfCustomer.Password;
                        cbDsfIsTest.Checked = dsfCustomer.IsTest;
                    }
                    // Runs only on first load. It enables or disables the module-specific fields
                    // from this customer's own license.
                    SetVisibilityBasedOnLicenseInfo(consumer);
                }
                // Runs on every request so the section's visibility and the parameter button's
                // argument follow the currently selected destination system.
                ShowDestinationSystemControls(); // setting visibility on controls
            }
        }

        /// <summary>
        /// Embeds the logo directly in the page as a base64 data URI instead of linking to the
        /// file. The logo folder therefore only has to be readable by the server.
        /// </summary>
        private void ShowLogo(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename))
            {
                pnlLogoExists.Visible = false;
                return; // No logo selected yet
            }
                
            var logoFolder = ConfigurationManager.AppSettings[Constants.CONFIG_ADMIN_LOGOFOLDER];
            // Names are joined by plain concatenation, so a trailing backslash is added when
            // missing. For example, "C:\logos" and "a.png" give "C:\logos\a.png".
            if (!logoFolder.EndsWith("\\"))
                logoFolder += "\\";

            try
            {
                // Loading through System.Drawing and saving again in the image's RawFormat keeps
                // the original encoding while reading the bytes into memory.
                var bmp = System.Drawing.Image.FromFile(logoFolder + filename);
                ImageFormat rawFormat = bmp.RawFormat;

                using (var memory = new MemoryStream())
                {
                    bmp.Save(memory, rawFormat);
                    byte[] byteImage = memory.ToArray();
                    imgLogo.ImageUrl = "data:image;base64," + Convert.ToBase64String(byteImage);
                }
                bmp.Dispose();
                lblLogoError.Visible = false;
            }
            catch
            {
                // Any failure to load or encode the file, such as a file missing or unreadable on
                // disk, shows this message instead of a broken image.
                lblLogoError.Text = "Logoen mangler, vennligst last logo opp på nytt.";
                lblLogoError.Visible = true;
            }
        }

        /// <summary>
        /// Enables each module's fields only when the customer's own license lists that module. Any
        /// exception from fetching or checking the license is rethrown as an invalid-license error
        /// carrying the original message.
        /// </summary>
        private void SetVisibilityBasedOnLicenseInfo(global::eDocument.Model.Customer customer)
        {
            try
            {
                LicenseInfo licenseInfo = null;

                // Without a LicenseKey no license is fetched, so licenseInfo stays null and every
                // module below comes out disabled.
                if (customer.LicenseKey.HasValue)
                {
                    licenseInfo = ApiWrapper.GetLicenseInfo(User, customer.Id);
                }

                var hasModuleValnoTec = licenseInfo != null && licenseInfo.ContainsModule("valnotec");
                // The two credential sections get a "disabled" CSS class as well as disabled
                // inputs. The remaining modules only have their inputs disabled.
                divValnoTec.Attributes["class"] = hasModuleValnoTec ? string.Empty : "disabled";
                txtEnhetsregisteretUsername.Enabled = txtEnhetsregisteretPassword.Enabled = hasModuleValnoTec;

                var hasModuleDsf = licenseInfo != null && licenseInfo.ContainsModule("dsf");
                divDsf.Attributes["class"] = hasModuleDsf ? string.Empty : "disabled";
                txtDsfUsername.Enabled = txtDsfPassword.Enabled = hasModuleDsf;

                var hasModuleNetsEasy = licenseInfo != null && licenseInfo.ContainsModule("netsEasy");
                DibsEasyAuthKey.Enabled = DibsEasyCheckoutKey.Enabled = DibsEasyCurrency.Enabled = DibsEasyTermsUrl.Enabled = hasModuleNetsEasy;

                var hasModuleFs = licenseInfo != null && licenseInfo.ContainsModule("fs");
                txtFsUrl.Enabled = txtFsUsername.Enabled = txtFsPassword.Enabled = hasModuleFs;

                var hasModuleKsMinSide = licenseInfo != null && licenseInfo.ContainsModule("ksMinSide");
                txtFiksOrgId.Enabled = txtIntegrasjonID.Enabled = txtIntegrasjonPwd.Enabled = cbKsMinSide.Enabled = hasModuleKsMinSide;

                var hasModuleMatrikkel = licenseInfo != null && licenseInfo.ContainsModule("matrikkelen");
                txtMatrikkelUrl.Enabled = txtMatrikkelPwd.Enabled = txtMatrikkelUsername.Enabled = hasModuleMatrikkel;

                var hasModuleDpi = licenseInfo != null && licenseInfo.ContainsModule("dpi");
                txtDpiIntegrasjonspunktUrl.Enabled = txtDpiIntegrasjonspunktUsername.Enabled = txtDpiIntegrasjonspunktPassord.Enabled = hasModuleDpi;
            }
            catch (Exception exc)
            {
                throw new Exception("Ugyldig lisensnøkkel: " + exc.Message);
            }
        }

        /// <summary>
        /// Loads the customer, copies every form value onto it and its related rows, and commits
        /// once at the end. An early return during logo validation therefore skips SaveChanges, and
        /// none of the other edits are stored.
        /// </summary>
        private void Save()
        {
            using (var db = new PriroroContext())
            {
                // Get consumer
                var consumer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);

                consumer.IsPrivate = this.checkIsPrivate.Checked;

                consumer.EmailAddressAbortedProcess = txtEmailAddressAbortedProcess.Text;

                consumer.AzureAdTenantId = txtAzureADTenantId.Text;

                // Upserts the return-URL row. A new row is added to the context first and filled
                // in afterwards, which is fine because nothing is written until SaveChanges.
                var returnUrl = db.ReturnUrlOnConsumers.SingleOrDefault(x => x.ConsumerID == SessionData.ConsumerID);
                if (returnUrl == null)
                {
                    returnUrl = new ReturnUrlOnConsumer();
                    db.ReturnUrlOnConsumers.Add(returnUrl);
                }
                returnUrl.ConsumerID = SessionData.ConsumerID;
                returnUrl.AbortUrl = txtReturnUrlAbort.Text.Trim();
                returnUrl.SaveUrl = txtReturnUrlSave.Text.Trim();
                returnUrl.SendUrl = txtReturnUrlSubmit.Text.Trim();

                var selectedDestinationSystemId = rblDestinationSystem.SelectedValue;
                // The empty value belongs to the "Ingen" item. Any other value must parse as a
                // Guid, since it comes from the data-bound system ids.
                if (string.IsNullOrEmpty(selectedDestinationSystemId))
                {
                    consumer.DestinationSystemId = null;

                }
                else
                {
                    consumer.DestinationSystemId = new Guid(selectedDestinationSystemId);
                }


                try
                {
                    // The logo step runs only when a file was posted. Saving without choosing a
                    // file leaves ImageUrl unchanged.
                    if (fileUploadLogo.HasFile)
                    {
                        string fn = fileUploadLogo.FileName;
                        if (!string.IsNullOrEmpty(fn))
                        {
                            var logoFolder = ConfigurationManager.AppSettings[Constants.CONFIG_ADMIN_LOGOFOLDER];
                            if (string.IsNullOrWhiteSpace(logoFolder))
                            {
                                lblMessage.Text = string.Format("{0} is missing in admin and api web.config.", Constants.CONFIG_ADMIN_LOGOFOLDER);
                                return;
                            }

                            string fileExtension = Path.GetExtension(fn);
                            // The extension is compared case-insensitively. "LOGO.PNG" passes,
                            // while ".jpeg" or a name without an extension (GetExtension returns
                            // an empty string) is rejected.
                            if (fileExtension.ToLower() != ".png".ToLower() &&
                                fileExtension.ToLower() != ".gif".ToLower() &&
                                fileExtension.ToLower() != ".jpg".ToLower())
                            {
                                lblMessage.Text = string.Format("Du har lastet opp en ugyldig filtype: {0}. Kun png, jpg og gif støttes.", fileExtension);
                                return;
                            }

                            int fileSize = fileUploadLogo.FileBytes.Length;
                            // 2097152 bytes is 2 × 1024 × 1024, the 2MB limit named in the
                            // message. A file of exactly that size is still accepted.
                            if(fileSize > 2097152)
                            {
                                lblMessage.Text = "Filen du laster opp er for stor. Maks størrelse er 2MB.";
                                return;
                            }

                            if (!logoFolder.EndsWith("\\"))
                                logoFolder += "\\";

                            if (!Directory.Exists(logoFolder))
                                Directory.CreateDirectory(logoFolder);

                            // Logos of all customers share one folder under their upload file
                            // name. An existing file is overwritten only when it is already this
                            // customer's logo, and a same-named file belonging to anyone else
                            // stops the save.
                            if (File.Exists(logoFolder + fn) && (consumer.ImageUrl != fn))
                            {
                                //This might not work too well if the user chooses logo with same name as another consumer
                                lblMessage.Text = "Filen du laster opp finnes fra før, og er ikke registrert på din organisasjon. Forsøk å endre filnavn.";
                                return;
                            }

                            fileUploadLogo.SaveAs(logoFolder + fn);



                            // The customer row stores only the bare file name. ShowLogo and the
                            // delete handler rebuild the full path from the configured folder.
                            consumer.ImageUrl = fn;
                            lblLogo.Text = fn;

                            if (!string.IsNullOrWhiteSpace(fn))
                            {
                                pnlLogoExists.Visible = true;
                                ShowLogo(fn);
                            }
                        }
                    }

                }
                catch (Exception loadLogoException)
                {
                    // Any failure during upload is rethrown with the logo message prefixed, which
                    // ends the save with nothing committed.
                    throw new Exception("Noe gikk feil ved opplasting av logo: " + loadLogoException.Message, loadLogoException.InnerException);
                }


                // Starts from the stored document when there is one, so keys this page does not
                // edit survive a save. Otherwise it starts from an empty object.
                JObject json = new JObject();
                JObject jsonDibsEasy = null, jsonSmtp = null, jsonFs = null, jsonPdf = null, jsonTilgjengelighetsErklaring = null, jsonLinks = null;

                if (consumer.JsonProperties != null)
                {
                    json = JObject.Parse(consumer.JsonProperties);

                    // A section that is missing or is not a JSON object comes back as null from
                    // the as cast and is replaced with a fresh empty object below.
                    jsonDibsEasy = json["dibseasy"] as JObject;
                    jsonSmtp = json["smtp"] as JObject;
                    jsonFs = json["fs"] as JObject;
                    jsonPdf = json["pdf"] as JObject;
                    jsonTilgjengelighetsErklaring = json["tilgjengelighetsErklaring"] as JObject;
                    jsonLinks = json["links"] as JObject;
                }

                var selectedCulture = rblCulture.SelectedValue;
                if (!string.IsNullOrEmpty(selectedCulture))
                {
                    // Always writes a culture. With nothing selected it falls back to "nb", so the
                    // key is present after every save.
                    json["standardCulture"] = selectedCulture;
                }
                else
                {
                    json["standardCulture"] = "nb"; // Fallback
                }


                if (jsonSmtp == null)
                {
                    // Create empty object
                    jsonSmtp = new JObject();
                    json["smtp"] = jsonSmtp;
                }

                if (jsonDibsEasy == null)
                {
                    // Create empty object
                    jsonDibsEasy = new JObject();
                    json["dibseasy"] = jsonDibsEasy;
                }

                if (jsonFs == null)
                {
                    // Create empty object
                    jsonFs = new JObject();
                    json["fs"] = jsonFs;
                }

                if (jsonPdf == null)
                {
                    // Create empty object
                    jsonPdf = new JObject();
                    json["pdf"] = jsonPdf;
                }

                if (jsonTilgjengelighetsErklaring == null)
                {
                    // Create empty object
                    jsonTilgjengelighetsErklaring = new JObject();
                    json["tilgjengelighetsErklaring"] = jsonTilgjengelighetsErklaring;
                }

                if (jsonLinks == null)
                {
                    // Create empty object
                    jsonLinks = new JObject();
                    json["links"] = jsonLinks;
                }


                json["smtp"]["host"] = txtSmtp.Text.Trim();
                json["smtp"]["username"] = txtSmtpUsername.Text.Trim();
                json["smtp"]["password"] = txtSmtpPassword.Text.Trim();
                // A blank port or "25" stores "25"; any other entry is stored trimmed. For
                // example, " 587" is stored as "587", and a blank field as "25".
                if (!string.IsNullOrWhiteSpace(txtSmtpPort.Text) && txtSmtpPort.Text != "25")
                    json["smtp"]["port"] = txtSmtpPort.Text.Trim();
                else
                    json["smtp"]["port"] = "25";
                json["smtp"]["from"] = this.txtFrom.Text.Trim();
                json["smtp"]["enableSsl"] = this.chkSmtpSsl.Checked.ToString();
                json["pdf"]["preview"] = this.chkPdfPreview.Checked.ToString();

                // The whole section is dropped only when both keys are blank. A terms URL on its
                // own is discarded then, while any key being filled keeps all three values.
                if (string.IsNullOrWhiteSpace(DibsEasyAuthKey.Text) && string.IsNullOrWhiteSpace(DibsEasyCheckoutKey.Text))
                {
                    json.Remove("dibseasy");
                }
                else
                {
                    json["dibseasy"]["key"] = DibsEasyAuthKey.Text.Trim();
                    json["dibseasy"]["checkoutkey"] = DibsEasyCheckoutKey.Text.Trim();
                    json["dibseasy"]["terms"] = DibsEasyTermsUrl.Text.Trim();
                }

                json["fs"]["baseUri"] = this.txtFsUrl.Text.Trim();
                json["fs"]["username"] = this.txtFsUsername.Text.Trim();
                json["fs"]["password"] = this.txtFsPassword.Text.Trim();

                // These three sections are checked with an indexer null test rather than the as
                // cast used above, and are created on demand before their fields are written.
                if (json["ksMinSide"] == null)
                    json["ksMinSide"] = new JObject(); // Create empty object

                json["ksMinSide"]["enableKsMinSide"] = this.cbKsMinSide.Checked.ToString();
                json["ksMinSide"]["fiksOrganisasjonId"] = this.txtFiksOrgId.Text.Trim();
                json["ksMinSide"]["integrasjonsId"] = this.txtIntegrasjonID.Text.Trim();
                json["ksMinSide"]["integrasjonsPwd"] = this.txtIntegrasjonPwd.Text.Trim();

                if (json["matrikkelen"] == null)
                    json["matrikkelen"] = new JObject(); // Create empty object

                json["matrikkelen"]["matrikkelUrl"] = this.txtMatrikkelUrl.Text.Trim();
                json["matrikkelen"]["matrikkelUsername"] = this.txtMatrikkelUsername.Text.Trim();
                json["matrikkelen"]["matrikkelPwd"] = this.txtMatrikkelPwd.Text.Trim();

                if (json["dpiIntegrasjonspunkt"] == null)
                    json["dpiIntegrasjonspunkt"] = new JObject(); // Create empty object

                json["dpiIntegrasjonspunkt"]["url"] = this.txtDpiIntegrasjonspunktUrl.Text.Trim();
                json["dpiIntegrasjonspunkt"]["username"] = this.txtDpiIntegrasjonspunktUsername.Text.Trim();
                json["dpiIntegrasjonspunkt"]["password"] = this.txtDpiIntegrasjonspunktPassord.Text.Trim();

                json["tilgjengelighetsErklaring"]["url"] = this.txtTilgjengelighetsErklaring.Text.Trim();

                json["links"]["urlLogo"] = this.txtUrlLogo.Text.Trim();
                json["links"]["urlFormOverviewMenu"] = this.txtUrlFormOverviewMenu.Text.Trim();
                json["links"]["urlReceiptGotoStart"] = this.txtUrlReceiptGotoStart.Text.Trim();

                // The document is serialized back to the customer row. Nothing reaches the
                // database until the SaveChanges below, which also commits the register rows and
                // the return URLs.
                consumer.JsonProperties = json.ToString();

                // Both helpers only stage additions, edits and removals on the same context. They
                // must run before SaveChanges for their changes to be included.
                UpdateEnhetsregisteretConsumer(db);
                UpdateDsfConsumer(db);

                db.SaveChanges();

            }

        }

        /// <summary>
        /// The confirmation panel is shown once Save returns. An exception from Save skips it.
        /// </summary>
        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            Save();
            pnlConfirmSave.Visible = true;
        }

        /// <summary>
        /// Deletes the logo file and clears ImageUrl. If the file is already gone from disk,
        /// neither the database nor the labels change.
        /// </summary>
        protected void btnDeleteLogo_Click(object sender, EventArgs e)
        {
            var consumerId = SessionData.ConsumerID;
            // Get consumer
            using (var db = new PriroroContext())
            {
                var consumer = db.Customers.Single(c => c.Id == consumerId);
                if (string.IsNullOrWhiteSpace(consumer.ImageUrl))
                    return;

                var logoFolder = ConfigurationManager.AppSettings[Constants.CONFIG_ADMIN_LOGOFOLDER];
                if (string.IsNullOrWhiteSpace(logoFolder))
                {
                    lblMessage.Text = string.Format("{0} is missing in admin and api web.config.", Constants.CONFIG_ADMIN_LOGOFOLDER);
                    return;
                }

                if (!logoFolder.EndsWith("\\"))
                    logoFolder += "\\";

                if (File.Exists(logoFolder + consumer.ImageUrl))
                {
                    File.Delete(logoFolder + consumer.ImageUrl);
                    // ImageUrl becomes an empty string rather than null. Page_Load and ShowLogo
                    // test with IsNullOrWhiteSpace, so both values mean no logo.
                    consumer.ImageUrl = "";
                    db.SaveChanges();
                    lblLogo.Text = "";
                    lblMessage.Text = "Logoen er slettet.";
                    pnlLogoExists.Visible = false;
                }
            }
        }

        /// <summary>
        /// Keeps at most one register row for this customer in step with the two text fields. The
        /// section is skipped entirely when its container is not visible, which leaves any stored
        /// row untouched.
        /// </summary>
        private void UpdateEnhetsregisteretConsumer(PriroroContext db)
        {
            if (!divValnoTec.Visible)
                return;

            var enhetsregisteretCustomer = db.EnhetsregisteretCustomers.SingleOrDefault(c => c.CustomerId == SessionData.ConsumerID);
            if (enhetsregisteretCustomer != null)
            {
                // Clearing either field deletes the existing row. For example, a username with a
                // blank password removes the stored credentials.
                if (txtEnhetsregisteretUsername.Text.Trim().Length == 0 || txtEnhetsregisteretPassword.Text.Trim().Length == 0)
                {
                    db.EnhetsregisteretCustomers.Remove(enhetsregisteretCustomer);
                }
                else
                {
                    // Updates copy the text untrimmed, while new rows below store trimmed values.
                    enhetsregisteretCustomer.Username = txtEnhetsregisteretUsername.Text;
                    enhetsregisteretCustomer.Password = txtEnhetsregisteretPassword.Text;
                }
            }
            else
            {
                // A new row is created only when both fields are non-blank, and it gets a fresh
                // Guid as its key.
                if (txtEnhetsregisteretUsername.Text.Trim().Length != 0 && txtEnhetsregisteretPassword.Text.Trim().Length != 0)
                {
                    enhetsregisteretCustomer = new EnhetsregisteretCustomer();
                    db.EnhetsregisteretCustomers.Add(enhetsregisteretCustomer);
                    enhetsregisteretCustomer.Id = Guid.NewGuid();
                    enhetsregisteretCustomer.Username = txtEnhetsregisteretUsername.Text.Trim();
                    enhetsregisteretCustomer.Password = txtEnhetsregisteretPassword.Text.Trim();
                    enhetsregisteretCustomer.CustomerId = SessionData.ConsumerID;
                }
            }
        }

        /// <summary>
        /// Same add, update or remove rules as the register helper above. It also carries the
        /// IsTest flag on both update and insert.
        /// </summary>
        private void UpdateDsfConsumer(PriroroContext db)
        {
            if (!divDsf.Visible)
                return;

            var dsfCustomer = db.DsfCustomers.SingleOrDefault(c => c.CustomerId == SessionData.ConsumerID);
            if (dsfCustomer != null)
            {
                if (txtDsfUsername.Text.Trim().Length == 0 || txtDsfPassword.Text.Trim().Length == 0)
                {
                    db.DsfCustomers.Remove(dsfCustomer);
                }
                else
                {
                    dsfCustomer.Username = txtDsfUsername.Text;
                    dsfCustomer.Password = txtDsfPassword.Text;
                    dsfCustomer.IsTest = cbDsfIsTest.Checked;
                }
            }
            else
            {
                if (txtDsfUsername.Text.Trim().Length != 0 && txtDsfPassword.Text.Trim().Length != 0)
                {
                    dsfCustomer = new DsfCustomer();
                    dsfCustomer.Id = Guid.NewGuid();
                    dsfCustomer.Username = txtDsfUsername.Text.Trim();
                    dsfCustomer.Password = txtDsfPassword.Text.Trim();
                    dsfCustomer.CustomerId = SessionData.ConsumerID;
                    dsfCustomer.IsTest = cbDsfIsTest.Checked;
                    db.DsfCustomers.Add(dsfCustomer);
                }
            }
        }

        /// <summary>
        /// Changing the destination system saves the whole form straight away, not just the
        /// selection. Any other edits pending on the page are stored at the same moment.
        /// </summary>
        protected void rblDestinationSystem_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDestinationSystemControls();
            Save();
        }

        private void ShowDestinationSystemControls()
        {
            // The extra section is shown only when the selected item's text contains "360". With
            // no selection its current visibility is left as it is.
            if (rblDestinationSystem.SelectedItem != null)
            {
                divP360.Visible = (rblDestinationSystem.SelectedItem.Text.Contains("360"));
            }

            // The selected system id is passed to the parameter button, whose click handler parses
            // it as a Guid.
            btnAddSystemParamsOnCustomer.CommandArgument = rblDestinationSystem.SelectedValue;
        }

        protected void rblCulture_OnSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finds the first action of the P360 action type among the actions of the process linked
        /// to the chosen destination system, then opens the action editor in customer-parameter
        /// mode.
        /// </summary>
        protected void btnAddSystemParamsOnCustomer_Click(object sender, EventArgs e)
        {
            var systemId = new Guid((sender as LinkButton).CommandArgument);

            global::eDocument.Model.Action action = null;

            using (var db = new PriroroContext())
            {
                // Single requires exactly one process on that destination system and throws
                // otherwise.
                var processOnDestinationSystem = db.ProcessesOnDestinationSystems.Single(s => s.DestinationSystemId == systemId);
                Guid processId = processOnDestinationSystem.ProcessId;
                var actionOnProcesses = db.ActionOnProcesses.Where(actionOnProc => actionOnProc.ProcessId == processId);
                foreach (var actionOnProcess in actionOnProcesses)
                {
                    // Each action is looked up through a second context while the outer
                    // action-on-process query is still being enumerated. The loop stops at the
                    // first action of the P360 type.
                    using (var db2 = new PriroroContext())
                    {
                        var findActions = db2.Actions.Single(a => a.Id == actionOnProcess.ActionId);
                        if (findActions.ActionTypeId == Constants.ACTIONTYPEID_P360)
                        {
                            action = findActions;
                            break;
                        }
                    }
                }
            }

            // if no action was found, then this action does not support standard-params
            if (action == null)
                throw new NotImplementedException("Støtter ikke standard-parametere på dette systemet.");

            // if new system id's are added, give the door flying kick here.
            var url = string.Format("~/Action/Edit.aspx?DestinationSystemId={0}&ActionID={1}&SaveParamsOn={2}", systemId, action.Id, Action.EditProperties.SaveParamsOn.customer);
            // Redirects to the action editor with the system, the action and SaveParamsOn set to
            // customer, so the parameters are saved against this customer.
            Response.Redirect(url);
        }

        protected void btnOk_OnClick(object sender, EventArgs e)
        {
            // Follows the "return" query value only when it is non-blank and IsLocalUrl accepts
            // it. Otherwise the button just hides the confirmation panel.
            if (!string.IsNullOrWhiteSpace(Request.QueryString["return"]) && eDocumentTemplate.Restore.IsLocalUrl(Request.QueryString["return"]))
                Response.Redirect(Request.QueryString["return"]);

            pnlConfirmSave.Visible = false;
        }

        /// <summary>
        /// Shows the confirmation panel only. The actual deletion happens in
        /// btnConfirmDelete_OnClick.
        /// </summary>
        protected void btnDeleteCustomer_OnClick(object sender, EventArgs e)
        {
            pnlConfirmDelete.Visible = true;
        }

        protected void btnCancelDelete_OnClick(object sender, EventArgs e)
        {
            pnlConfirmDelete.Visible = false;
        }

        protected void btnConfirmDelete_OnClick(object sender, EventArgs e)
        {
            // 0. Check confirm text
            // 1. Move templates to the system source customer - error if there is no system source customer and there are templates
            // 2. Delete all admin users on customer
            // 3. Delete subscriptions made by customer
            // 4. Delete template catalog subscriptions
            // 5. Delete processes on customer
            // 6. Set customer as isDeleted

            using (var db = new PriroroContext())
            {
                var customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);

                // The comparison is exact and case-sensitive after trimming the typed text. A
                // mismatch stops before anything is changed.
                if (txtConfirmCustomerUsernameDelete.Text.Trim() != customer.Username)
                {
                    lblDeleteCustomerErrorMessage.Text = "Du må skrive kundens brukernavn riktig for å bekrefte sletting: '" + customer.Username + "'";
                    return;
                }

                var templatesOwnedByCustomer = db.Templates.Where(t => t.CustomerId == customer.Id);

                // SingleOrDefault throws if more than one customer is flagged as system source.
                // With none flagged, deletion is allowed only when the customer owns no templates,
                // so the loop below never dereferences a null.
                var systemSourceCustomer = db.Customers.SingleOrDefault(c => c.IsSystemSourceCustomer);
                if (systemSourceCustomer == null && templatesOwnedByCustomer.Any())
                {
                    lblDeleteCustomerErrorMessage.Text = "Kan ikke slette kunde når det ikke er definert noen 'SystemSourceCustomer', det finnes da ingen kunde å flytte skjemaene til.";
                    return;
                }

                foreach (var template in templatesOwnedByCustomer)
                {
                    template.CustomerId = systemSourceCustomer.Id;
                }

                db.AdminUserOnCustomer.RemoveRange(db.AdminUserOnCustomer.Where(u => u.CustomerId == customer.Id));

                var subscriptions = db.Subscriptions.Where(s => s.SubscribedByCustomerId == customer.Id);

                // ToArray loads the subscriptions first, so the per-subscription removal queries
                // do not run while the subscription query is still open. Their process links are
                // removed before the subscriptions themselves.
                foreach (var subscription in subscriptions.ToArray())
                {
                    db.ProcessesOnSubscriptions.RemoveRange(db.ProcessesOnSubscriptions.Where(pOnS => pOnS.SubscriptionId == subscription.Id));
                }

                db.Processes.RemoveRange(db.Processes.Where(p => p.CustomerId == customer.Id));

                db.Subscriptions.RemoveRange(subscriptions);
                db.ConsumerOnTemplateCatalog.RemoveRange(db.ConsumerOnTemplateCatalog.Where(c => c.ConsumerId == customer.Id));

                // The customer row is kept but flagged deleted and made private. Its username gets
                // a unique suffix, for example "acme" becomes "acme_<guid>_deleted", so the
                // original name can be used again.
                customer.IsDeleted = true;
                var origUsername = customer.Username;
                customer.Username = string.Format("{0}_{1}_deleted", customer.Username, Guid.NewGuid());
                customer.IsPrivate = true;

                // All the moves, removals and the rename are committed together. The vault and
                // instance clean-up below run only after this commit succeeds.
                db.SaveChanges();

                // The vault is cleaned up under the original username, kept aside before the
                // rename. DeleteInstances runs only when the checkbox is ticked and receives the
                // customer id and the renamed username.
                VaultAdmin.Util.RemoveCustomer(origUsername);
                if (checkDeleteInstances.Checked)
                    ApiAdmin.Util.DeleteInstances(customer.Id, customer.Username);

            }


            pnlConfirmDelete.Visible = false;
            pnlCustomerDeleted.Visible = true;

            // Clears both the session's current consumer and the stored customer id, so the page
            // no longer points at the deleted customer.
            SessionData.CurrentConsumer = null;
            HttpContext.Current.Session["customerId"] = null;
        }
    }
}
