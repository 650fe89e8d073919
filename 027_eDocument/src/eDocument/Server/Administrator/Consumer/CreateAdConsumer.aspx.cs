/*
 * Creates a new customer along with its first administrator, an AD user. The page is usable only
 * while no admin user has an AD account set. On submit, the handler checks that the username is
 * free, fills a Customer from the form, and queues several entities on one context: optional
 * Enhetsregisteret and DSF credentials, an AD admin user linked with the Super role, and the
 * customer's base data. A single SaveChanges writes them together, and the user is then sent to
 * the customer list.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Administrator.FormBox;
using eDocument.Server.Administrator.User;
using eDocument.Server.Administrator.VaultAdmin;
using eDocument.Server.Administrator.VapourClients;

namespace eDocument.Server.Administrator.Consumer
{
    using Util = global::eDocument.Server.Administrator.VaultAdmin.Util;
    public partial class CreateAdConsumer : System.Web.UI.Page
    {
        #region Form'en
        protected void Page_Load(object sender, EventArgs e)
        {

            //Kan bare gjøres dersom ingen brukere kan logge inn med AD
            using (var db = new PriroroContext())
            {
                // b is true only when every admin user has a null or empty AdUser. Page_Load also
                // runs on postback, so once any AD admin exists, the create button cannot be
                // reached either.
                bool b = !db.AdminUsers.Any(u => u.AdUser != null && !u.AdUser.Equals(""));

                if (!b)
                {
                    throw new Exception("Only first user accessing system via AD can access this page. Delete AdminUser where AD is set to access this page.");
                }
            }

        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            var c = new Customer();

            c.Id = Guid.NewGuid();
            c.Username = txtUsername.Text;
            // The password is a random GUID string and does not come from the form.
            c.Password = Guid.NewGuid().ToString();

            // Checking if username exists
            using (var db = new PriroroContext())
            {
                // The name must be unused by both admin users and customers. On a match the
                // handler returns before anything is added, so nothing is saved.
                if (db.AdminUsers.Any(u => u.Username == txtUsername.Text) || db.Customers.Any(u => u.Username == txtUsername.Text))
                {
                    lblMessage.Text = "Brukernavnet er opptatt";
                    return;
                }
            }

            // Save who created the Consumer
            var customerId = (Guid?)HttpContext.Current.Session["customerId"];
            // A missing session key casts to a null Guid?, which leaves CreatedByCustomerId at its
            // default.
            if (customerId.HasValue)
                c.CreatedByCustomerId = customerId.Value;

            c.Name = txtName.Text;
            c.OrgNo = txtOrgNo.Text.Trim();
            c.Address1 = txtAddress1.Text;
            c.Address2 = txtAddress2.Text;
            c.Zip = txtZip.Text;
            c.City = txtCity.Text;
            c.Telephone = txtTelephone.Text;
            c.Telefax = string.Empty;
            c.EmailAddress = txtEmailAddress.Text;
            c.Url = txtUrl.Text;
            c.Frontpage = txtFrontPage.Text;
            c.ImageUrl = string.Empty;
            c.CssUrl = string.Empty;
            c.IsTest = false;
            c.CreatedOn = DateTime.Now;
            c.Comment = txtComment.Text;
            c.InstallationTypeCode = 0;
            c.AdditionalModules = string.Empty;
            c.AvailableCultures = string.Empty;
            c.OperationModel = 0;

            // This builds a pipe-terminated list: checking values A and B gives "A|B|". A value
            // already contained in the text built so far is not appended again.
            foreach (ListItem item in additionalModules.Items)
            {
                if (item.Selected && !c.AdditionalModules.Contains(item.Value))
                    c.AdditionalModules = c.AdditionalModules + item.Value + "|";
            }

            using (var db = new PriroroContext())
            {
                db.Customers.Add(c);

                // Each credential pair is stored only when both trimmed fields are non-empty. A
                // username without a password is ignored.
                if (txtEnhetsregisteretUsername.Text.Trim().Length > 0 && txtEnhetsregisteretPassword.Text.Trim().Length > 0)
                {
                    var ec = new EnhetsregisteretCustomer();
                    ec.Id = Guid.NewGuid();
                    ec.Username = txtEnhetsregisteretUsername.Text.Trim();
                    ec.Password = txtEnhetsregisteretPassword.Text.Trim();
                    ec.CustomerId = c.Id;
                    db.EnhetsregisteretCustomers.Add(ec);
                }

                if (txtDsfUsername.Text.Trim().Length > 0 && txtDsfPassword.Text.Trim().Length > 0)
                {
                    var dsfCustomer = new DsfCustomer();
                    dsfCustomer.Id = Guid.NewGuid();
                    dsfCustomer.Username = txtDsfUsername.Text.Trim();
                    dsfCustomer.Password = txtDsfPassword.Text.Trim();
                    dsfCustomer.CustomerId = c.Id;
                    dsfCustomer.IsTest = cbDsfIsTest.Checked;
                    db.DsfCustomers.Add(dsfCustomer);
                }

                // The returned user's Id links this admin to the new customer with the Super role.
                var adminUser = UserUtil.CreateAdUser(db, true);
                var adminUser2Customer = new AdminUserOnCustomer();
                adminUser2Customer.AdminUserId = adminUser.Id;
                adminUser2Customer.CustomerId = c.Id;
                adminUser2Customer.Roles = UserRoles.Super;
                db.AdminUserOnCustomer.Add(adminUser2Customer);

                // Grunndata
                CreateCommonObjects(db, c, HttpContext.Current.User.Identity.Name);

                // Customer, credentials, admin link, client, box and category are all written in
                // this one call. An exception earlier in the handler leaves the database
                // unchanged.
                db.SaveChanges();

                Response.Redirect("~/Consumer/List2.aspx");
            }
        }
        #endregion

        /// <summary>
        /// Adds base data to the context without saving it, so the caller must call SaveChanges.
        /// When the vault is configured, it creates a client and a form box, both titled "Mottak
        /// 1". The category is always added.
        /// </summary>
        internal static void CreateCommonObjects(PriroroContext db, Customer customer, string username)
        {
            if (Util.IsVaultConfigured)
            {
                string Title = "Mottak 1";
                VapourClient client = VapourClients.Create.CreateClient(db, customer, Title, username);

                Guid NewBoxId = FormBoxUtil.CreateBox(db, Title, client, customer, username);
            }

            CreateCategory(db, customer);
        }

        /// <summary>
        /// Adds a top-level "Skjema" category for the customer, with no linked category. It is
        /// saved only by the caller.
        /// </summary>
        static void CreateCategory(PriroroContext db, Customer customer)
        {
            var parentCategory = new Category
            {
                Name = "Skjema",
                Id = Guid.NewGuid(),
                CustomerId = customer.Id,
                Description = string.Empty,
                CreatedOn = DateTime.Now,
                Caption = "Skjema",
                Code = "Skjema",
                ImageUrl = string.Empty,
                LinkedCategoryId = null
            };

            db.Category.Add(parentCategory);
        }
    }
}
