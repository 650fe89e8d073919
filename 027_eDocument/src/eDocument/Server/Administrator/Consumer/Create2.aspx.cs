/*
 * Creates a new customer (organisation) from an admin page form. Page_Load sends anonymous users
 * to the login page and runs an authorization check for admins tied to a customer. It also shows
 * the license-key input only when the installation is not Cloud. btnCreate_Click checks the
 * license (on premise only) and that the username is free, then fills a Customer with either
 * default cloud limits or the entered key. It links a non-super-admin creator to the customer,
 * mails super-admins about cloud user creations, and queues default objects through
 * CreateCommonObjects. One SaveChanges then commits all of it before the redirect.
 */
using eDocument.Core.Web;
using eDocument.Model;
using System;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.FormBox;
using eDocument.Server.Administrator.VaultAdmin;
using eDocument.Server.Administrator.User;
using Common.Logging;
using eDocument.Server.Administrator.VapourClients;

namespace eDocument.Server.Administrator.Consumer
{
    using MailAddress = System.Net.Mail.MailAddress;
    using Util = global::eDocument.Server.Administrator.VaultAdmin.Util;
    public partial class Create2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // An empty or whitespace name means there is no signed-in user, so the request is sent
            // to the login page.
            if (string.IsNullOrWhiteSpace(User.Identity.Name))
                Response.Redirect("~/User/LogIn.aspx");

            if (User.Identity.Name != string.Empty)
            {
                using (var db = new global::eDocument.Model.PriroroContext())
                {
                    var user = db.AdminUsers.Single(u => u.Username == User.Identity.Name);

                    // An admin with any AdminUserOnCustomer row is scoped to customers and must
                    // pass Authorizor; one with no row counts as admin of all customers and skips
                    // that check.
                    var userIsCustomerUser = db.AdminUserOnCustomer.Any(userOnCustomer => userOnCustomer.AdminUserId == user.Id);

                    if (!userIsCustomerUser)
                    {
                        // admin of all customers is allowed to create new customers
                    }
                    else
                    {
                        // admin of the customer can also create new customers
                        if (!Authorizor.IsAuthorized(false, true))
                            return;
                    }

                }
            }

            // Visibility is set only on the first request; view state keeps it across postbacks.
            if (!IsPostBack)
            {
                var installationType = ApiWrapper.GetInstallationType();

                // Cloud installations get a generated key in btnCreate_Click, so the key input is
                // hidden there; every other type must enter one.
                if (ApiWrapper.GetInstallationType() == ApiWrapper.InstallationType.Cloud)
                    divOnPremiseLicenseKey.Visible = false;
                else
                    divOnPremiseLicenseKey.Visible = true;
            }
           
            
        }
        protected void btnCreate_Click(object sender, EventArgs e)
        {

            var installationType = ApiWrapper.GetInstallationType();
            // Only on-premise installations check the entered key before anything is built; a
            // false result has already set lblMessage, so the handler just returns.
            if (installationType == ApiWrapper.InstallationType.OnPremise)
            {
                if (!VerifyLicense())
                    return;
            }

            using (var db = new global::eDocument.Model.PriroroContext())
            {
                var customer = new Customer();
                customer.Id = Guid.NewGuid();
                customer.Username = txtUsername.Text;
                // The password comes from a random GUID string, not from the form.
                customer.Password = Guid.NewGuid().ToString();

                // A username taken by either an admin user or a customer stops the create with a
                // message, before anything is added to the context.
                if (db.AdminUsers.Any(u => u.Username == txtUsername.Text) ||
                    db.Customers.Any(u => u.Username == txtUsername.Text))
                {
                    lblMessage.Text = "Brukernavnet er opptatt";
                    return;
                }

                // The cast yields null when the session has no customerId entry, which leaves
                // CreatedByCustomerId at its default.
                var customerId = (Guid?) HttpContext.Current.Session["customerId"];
                if (customerId.HasValue)
                    customer.CreatedByCustomerId = customerId.Value;

                if (installationType == ApiWrapper.InstallationType.Cloud)
                {
                    var currentUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
                    customer.IsCreatedBySuperAdmin = currentUser.IsSuperAdmin;

                    // In cloud, a customer made by a non-super-admin is flagged as awaiting
                    // super-admin verification and records the creator's id and email.
                    if (!customer.IsCreatedBySuperAdmin)
                    {
                        customer.NeedsSuperAdminVerification = true;
                        customer.IsVerifiedBySuperAdmin = false;

                        customer.CreatedByAdminUserId = currentUser.Id;
                        customer.CreatedByAdminUserEmail = currentUser.Email;
                    }

                    // Cloud customers start with an active license, a fresh key and a limit of 1
                    // on every count; NotifySuperAdmins lists these values in its mail.
                    customer.IsLicenseActive = true;
                    customer.LicenseKey = Guid.NewGuid();
                    customer.LicenseType = 0;
                    customer.LicenseMaxActiveFormsCount = 1;
                    customer.LicenseMaxAdminUserCount = 1;
                    customer.LicenseMaxDesignerAdminUserCount = 1;
                    customer.LicenseMaxPriroroCaseAdminUserCount = 1;
                    customer.LicenseMaxCustomerCount = 1;
                    customer.OperationModel = 0;
                }
                else
                {
                    // The Guid constructor throws FormatException for text that is not in a GUID
                    // format.
                    customer.LicenseKey = new Guid(txtLicenseKey.Text);
                }

                
                customer.Name = txtName.Text;
                // Only the organisation number is trimmed; the other fields are stored as typed.
                customer.OrgNo = txtOrgNo.Text.Trim();
                customer.Address1 = txtAddress1.Text;
                customer.Address2 = txtAddress2.Text;
                customer.Zip = txtZip.Text;
                customer.City = txtCity.Text;
                customer.Telephone = txtTelephone.Text;
                customer.Telefax = string.Empty;
                customer.EmailAddress = txtEmailAddress.Text;
                customer.Url = txtUrl.Text;
                customer.Frontpage = string.Empty;
                customer.CssUrl = string.Empty;
                customer.IsTest = false;
                customer.CreatedOn = DateTime.Now;
                customer.InstallationTypeCode = 0;
                customer.AdditionalModules = string.Empty;
                customer.AvailableCultures = string.Empty;
                customer.HttpPostUrl = string.Empty;
                customer.PropertyBag = string.Empty;
                customer.ImageUrl = string.Empty;

                // Module names are pipe-terminated, so with a vault configured the list becomes
                // "priroro-vault|", which the check further down matches.
                if (Util.IsVaultConfigured)
                {
                    customer.AdditionalModules += "priroro-vault|";
                }
            
                // Single throws if the signed-in name has no admin row; this user supplies the
                // vault email, the link row and the redirect choice.
                var user = db.AdminUsers.Single(u => u.Username == this.Page.User.Identity.Name);

            

                if (!string.IsNullOrWhiteSpace(customer.AdditionalModules) && customer.AdditionalModules.Contains("priroro-vault"))
                {
                    // Vault setup takes the admin's password from Session["pwd"]; when it is
                    // blank, Authorizor.IsAuthorized is called first.
                    var pwd = Session["pwd"] as string;
                    if (string.IsNullOrWhiteSpace(pwd))
                        Authorizor.IsAuthorized(false, true);

                    Util.CreateInitialCustomerAndUser(customer.Username, customer.Name, user.Email, user.Username, pwd);
                }


                db.Customers.Add(customer);


                // Super admins get no link row; other creators are linked with UserRoles.ALL so
                // they can administer the customer they made.
                if (!user.IsSuperAdmin)
                {
                    var auoc = new AdminUserOnCustomer();

                    auoc.AdminUserId = user.Id;
                    auoc.CustomerId = customer.Id;
                    auoc.Roles = UserRoles.ALL;

                    db.AdminUserOnCustomer.Add(auoc);
                }

                // The mail goes out before SaveChanges, so super-admins can be notified even when
                // the later save throws.
                if (!customer.IsCreatedBySuperAdmin && installationType == ApiWrapper.InstallationType.Cloud)
                {
                    NotifySuperAdmins(user, customer);
                }

                CreateCommonObjects(db, customer, HttpContext.Current.User.Identity.Name);


                // This single save commits the customer, the link row and every object queued by
                // CreateCommonObjects together.
                db.SaveChanges();

                // Super admins go to customer administration. Other users first trigger a template
                // sync when on premise, then go to the settings page with a return URL.
                // Response.Redirect ends the request in both cases.
                if (user.IsSuperAdmin)
                {
                    SelectCustomer.SelectCustomerHelper(customer.Id);
                    Response.Redirect("~/Consumer/CustomerAdministration.aspx");
                }
                else
                {
                    if (installationType == ApiWrapper.InstallationType.OnPremise)
                    {
                        var priroroService = ServiceLocator.GetService();
                        priroroService.SyncTemplateRepository(customer.Id);
                    }
                    SelectCustomer.SelectCustomerHelper(customer.Id);
                    Response.Redirect("~/Consumer/SettingsAndOptions.aspx?return=~/User/Home.aspx");
                }
            
            }
        }

   

        private static void NotifySuperAdmins(AdminUser user, Customer customer)
        {
            try
            {
                using (var db = new PriroroContext())
                {
                    // The query is deferred, so Any and the foreach each run it against the
                    // database.
                    var adminUsers = db.AdminUsers.Where(u => u.IsSuperAdmin);

                    if (!adminUsers.Any())
                        return;

                    // Notify super-admins:
                    var message = new MailMessage();

                    message.From = MailUtil.GetFromAddress();
                    message.IsBodyHtml = true;
                    message.Subject = "Ny organisasjon '" + customer.Name + "' opprettet av bruker";

                    foreach (var adminUser in adminUsers)
                    {
                        // Admins without an email are skipped; if none has one, To stays empty and
                        // SmtpClient.Send throws, which the catch below only logs.
                        if (!string.IsNullOrWhiteSpace(adminUser.Email))
                            message.To.Add(new MailAddress(adminUser.Email));
                    }

                    var baseUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
                    var link = baseUrl + HttpContext.Current.Request.ApplicationPath + $"/Consumer/Update.aspx?ConsumerID={customer.Id}";

                    // The body is HTML, so user-supplied names and emails are HTML-encoded and the
                    // link is attribute-encoded.
                    message.Body =
                        "Du mottar denne e-posten fordi du er en 'SuperAdmin' i formportal.example-løsningen<br/><br/>" +
                        "'" + HttpUtility.HtmlEncode(user.DisplayName) + "' (epost-adresse '" +  HttpUtility.HtmlEncode(user.Email) + "') har opprettet organisasjonen '" + HttpUtility.HtmlEncode(customer.Name) + "' - '" + HttpUtility.HtmlEncode(customer.Username) + "'.<br/><br/>" +
                        "Denne ny-opprettede organisasjonen har fått følgende standard lisens-betingelser: " +
                        "<br/>" +
                        "<ul>" +
                           $"<li>Moduler: {customer.AdditionalModules}</li>" +
                           $"<li>Maks antall skjema: {customer.LicenseMaxActiveFormsCount}</li>" +
                           $"<li>Maks antall admin-brukere: {customer.LicenseMaxAdminUserCount}</li>" +
                           $"<li>Maks antall brukere med rollen saksbehandlere: {customer.LicenseMaxPriroroCaseAdminUserCount}</li>" +
                           $"<li>Maks antall brukere med rollen skjema-designer: {customer.LicenseMaxDesignerAdminUserCount}</li>" +
                        "</ul>" +
                            // Link to endre-consumer-side .
                        $"<a href='{HttpUtility.HtmlAttributeEncode(link)}'>Klikk her for å endre organisasjons lisens-detaljer og tillegsmoduler.</a>";

                    var smtpClient = MailUtil.ConfigureSmtpClient();

                    smtpClient.Send(message);
                }

            }
            catch (Exception ex)
            {
                // Failures are logged only, so a mail problem never stops the customer from being
                // created.
                Log.Error(ex.Message, ex);
            }
        }

        private static ILog Log = LogManager.GetLogger<Create2>();

        bool VerifyLicense()
        {

            // A blank key throws before the try block, so it does not become a lblMessage text.
            var license = txtLicenseKey.Text.Trim();
            if (string.IsNullOrWhiteSpace(license))
                throw new Exception("license is required");

            try
            {
                using (var db = new global::eDocument.Model.PriroroContext())
                {
                    var adminUser = db.AdminUsers.Single(u => u.Username == this.User.Identity.Name);

                    // Any exception here, including Single finding no admin row, is shown to the
                    // user as an invalid license key with the exception message.
                    var licenseInfo = ApiWrapper.GetLicenseInfo(license, adminUser.Email);

                    if (licenseInfo.HasReachedMaxCustomersCount())
                    {
                        lblMessage.Text = $"Denne lisensen gir rettighet til å opprette {licenseInfo.MaxCustomerCount} organisasjoner. Du har nådd denne grensen.";
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {

                lblMessage.Text = "Ugyldig lisensnøkkel: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Only adds the default objects to the given context; the caller must call SaveChanges for
        /// them to persist.
        /// </summary>
        internal static void CreateCommonObjects(PriroroContext db, Customer customer, string username)
        {

            // A reception client and box are created only when a vault is configured; the
            // category, mail receipt and optional viewer are always queued.
            CreateMottak(db, customer, username);

            CreateCategory(db, customer.Id);
            CreateViewer(db, customer.Id);
            CreateMailReceipt(db, customer.Id);
        }

        static void CreateMailReceipt(PriroroContext db, Guid customerId)
        {
            var mailReceipt = new MailReceipt()
            {
                Id = Guid.NewGuid(),
                Name = "Standard kvittering",
                CustomerId = customerId,
                IsReceipt = true,
                IsFromCustomer = true,
                IsHtml = true,
                IsDefault = true
            };

            db.MailReceipts.Add(mailReceipt);

            var content = new MailReceiptContent()
            {
                Id = Guid.NewGuid()
            };

            // Culture is empty, and the {ref}, {form} and {customer} markers are stored as literal
            // text.
            content.MailReceiptId = mailReceipt.Id;
            content.Culture = string.Empty;
            content.Subject = "Kvittering for innsendt skjema {ref} - {form}";
            content.Body = "Dette er en bekreftelse på at du har sendt inn skjema {form} til {customer}. Din referanse for innsendingen er {ref}.";

            db.MailReceiptContents.Add(content);
        }

        static void CreateCategory(PriroroContext db, Guid customerId)
        {
            var category = new Category()
            {
                Name = "Skjema",
                Id = Guid.NewGuid(),
                CustomerId = customerId,
                Description = string.Empty,
                CreatedOn = System.DateTime.Now,
                Caption = "Skjema",
                Code = "Skjema",
                ImageUrl = string.Empty,
                LinkedCategoryId = null
            };

            db.Category.Add(category);
        }

        private static void CreateViewer(PriroroContext db, Guid customerId)
        {
            // Without this app setting no viewer is created. A value of "viewer" becomes
            // "viewer/{customer}/{id}?preview", and a trailing slash is never doubled.
            var viewerUrl = System.Configuration.ConfigurationManager.AppSettings["belbeVex.Server.Administrator.ViewerUrl"];

            if (string.IsNullOrEmpty(viewerUrl))
                return;

            if (!viewerUrl.EndsWith("/"))
                viewerUrl += "/";

            viewerUrl += "{customer}/{id}?preview";

            var viewer = new Viewer()
            {
                Name = "Viewer",
                Id = Guid.NewGuid(),
                CustomerId = customerId,
                Url = viewerUrl,
                Comment = string.Empty,
                CreatedOn = System.DateTime.Now
            };

            db.Viewers.Add(viewer);
        }

        static void CreateMottak(PriroroContext db, Customer customer, string adminUsername)
        {
            if (Util.IsVaultConfigured)
            {
                var mottakName = "Mottak 1";
                // The client is created first because the form box is built with it; both receive
                // the same context and customer as the rest of the create.
                var client = VapourClients.Create.CreateClient(db, customer, mottakName, adminUsername);
                var boxId = FormBoxUtil.CreateBox(db, mottakName, client, customer, adminUsername);
            }
        }
    }
}
