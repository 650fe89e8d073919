/*
 * Lets a super administrator of the system-source customer view and edit the shared base texts of
 * one text category. Page_Load checks rights, the category id and the registered languages, and
 * fills the language list on first load. On every request it rebinds the grid with each key's
 * Bokmål text and its text in the chosen language. Single texts are edited through the static
 * SetValue page method, which repeats the rights checks because it runs without the page life
 * cycle. btnSetNewText_OnClick adds a new key with a Bokmål base text to the category and rebinds
 * the grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Model;

namespace eDocument.Server.Administrator.Resources
{
    public partial class SystemTextEdit : System.Web.UI.Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SystemTextEdit).FullName);

        protected void Page_Load(object sender, EventArgs e)
        {
            // Unauthorized users get an empty page; the stricter check follows.
            if (!Authorizor.IsAuthorized(false, false))
                return;

            using (PriroroContext db = new PriroroContext())
            {
                // Single throws if the session's customer, or an admin user with the signed-in
                // name, does not exist.
                Customer customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);
                AdminUser adminUser = db.AdminUsers.Single(u => u.Username == this.User.Identity.Name);

                // Both conditions are required, so a super admin of any other customer is
                // redirected too.
                if (!customer.IsSystemSourceCustomer || !adminUser.IsSuperAdmin)
                    Response.Redirect("~/Forbidden.aspx");

                // Velg en kategori i index-siden, ellers returner med beskjed om at kategori må velges. Oftest blir denne siden åpnet fra index-siden.
                string resourceCategoryId = Request.QueryString["ResourceCategoryId"];
                if (string.IsNullOrWhiteSpace(resourceCategoryId))
                {
                    lblMessage.Text = "Vennligst velg en tekst-kategori du vil redigere.";
                    return;
                }

                // Hent språk og kontroller at utgangsspråket er registrert i databasen
                var resourceCultures = db.ResourceCulture.Select(rc => rc);
                if (!resourceCultures.Any())
                {
                    lblMessage.Text = "Språk må registreres i databasen (tabell ResourceCultures).";
                    return;
                }

                // Languages are inserted once; on postbacks the list comes back from view state
                // with the user's selection.
                if (!IsPostBack)
                {
                    int index = 0;
                    foreach (var rc in resourceCultures)
                    {
                        ddlCultures.Items.Insert(index, new ListItem(rc.Caption, rc.Id.ToString())); // id må være eksakt samme som i database.
                        index++;
                    }
                    ddlCultures.SelectedIndex = 0;
                    ddlCultures.DataBind();
                }

                // new Guid throws on a malformed id and Single throws when no category has it; the
                // header is set before the Bokmål check, so it still shows when that check stops
                // the page.
                global::eDocument.Model.ResourceCategory resourceCategory = db.ResourceCategory.AsNoTracking().Single(p => p.Id == new Guid(resourceCategoryId));

                // Vis header med kategorinavn.
                lblHeader.Text = resourceCategory.Caption ?? "";

                var resourceCulture_Bokmål = resourceCultures.FirstOrDefault(x => x.Value == "nb"); // Bokmål må være registrert som "nb" i tabellen ResourceCultures
                if (resourceCulture_Bokmål == null)
                {
                    lblMessage.Text = "Norsk bokmål (nb) må registreres i databasen (tabell ResourceCultures).";
                    return;
                }

                // Rebinding on every request, after the posted selection is restored, is what
                // makes a language change show without code in ddlCultures_OnSelectedIndexChanged.
                BindControls(resourceCategory, db, resourceCulture_Bokmål);

                // The new-text area is shown only when the request's host equals one fixed name
                // and the category is not PRIVACY, HELP or CATEGORY; otherwise it keeps its markup
                // default.
                if (Request.Url.Host == "texts.portal.example")
                    if (resourceCategory.Name != "PRIVACY" && resourceCategory.Name != "HELP" && resourceCategory.Name != "CATEGORY")
                        divNewText.Visible = true;
            }
        }
        
        /// <summary>
        /// Lists the category's texts: each key with its shared Bokmål text and its shared text in
        /// the language chosen in ddlCultures, which SetValue edits.
        /// </summary>
        private void BindControls(global::eDocument.Model.ResourceCategory resourceCategory, PriroroContext db, ResourceCulture resourceCultureBokmål)
        {
            var cultureId = new Guid(ddlCultures.SelectedValue);
            var bokmålId = resourceCultureBokmål.Id;
            // Keys ordered by Key give the grid's row order.
            var keys = db.ResourceKey.AsNoTracking()
                .Where(k => k.ResourceCategoryId == resourceCategory.Id)
                .OrderBy(k => k.Key)
                .ToList();
            var keyIds = keys.Select(k => k.Id).ToList();
            // One query fetches base values in both languages, the key-id Contains becoming an IN
            // filter. If the chosen language is Bokmål both columns show the same text; a key with
            // no value in a language gets null there.
            var baseValues = db.ResourceValue.AsNoTracking()
                .Where(v => keyIds.Contains(v.ResourceKeyId) && v.IsBaseValue && (v.ResourceCultureId == bokmålId || v.ResourceCultureId == cultureId))
                .ToList();
            gvResourceKeys.DataSource = keys.Select(k => new SystemTextValue
            {
                ResourceKeyId = k.Id.ToString(),
                Key = k.Key,
                BaseValue = baseValues.FirstOrDefault(v => v.ResourceKeyId == k.Id && v.ResourceCultureId == bokmålId)?.Value,
                CultureValue = baseValues.FirstOrDefault(v => v.ResourceKeyId == k.Id && v.ResourceCultureId == cultureId)?.Value
            }).ToList();
            gvResourceKeys.DataBind();
        }

        /// <summary>
        /// Empty: Page_Load has already rebound the grid for the new selection before control
        /// events run.
        /// </summary>
        protected void ddlCultures_OnSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Called from client script without a page instance, so Page_Load's checks do not apply
        /// and are repeated here, with failures reported by throwing.
        /// </summary>
        [WebMethod]
        public static void SetValue(string keyId, string editBaseValue, string cultureId)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                throw new Exception("Bruker er ikke autorisert, vennligst logg inn på nytt.");
            }
            
            using (PriroroContext db = new PriroroContext())
            {
                AdminUser adminUser = db.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                Customer customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);
                if (!customer.IsSystemSourceCustomer || !adminUser.IsSuperAdmin)
                    throw new Exception("Ikke rettigheter, vennligst logg inn på nytt.");

                // Checked after the rights checks; an empty editBaseValue is allowed and stores an
                // empty string.
                if(string.IsNullOrEmpty(keyId) || string.IsNullOrEmpty(cultureId))
                    throw new ArgumentNullException("Obligatorisk parameter er null. KeyId: " + keyId + " CultureId: " + cultureId);

                ResourceKey resourceKey = db.ResourceKey.Single(x => x.Id == new Guid(keyId));

                // Updates the base row for this key and culture if one exists, else inserts one
                // tagged with the current customer's id; the text is trimmed either way.
                // SingleOrDefault throws if several base rows match.
                ResourceValue valueBaseDB = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == resourceKey.Id && x.ResourceCultureId == new Guid(cultureId) && x.IsBaseValue == true);
                if (valueBaseDB != null)
                {
                    valueBaseDB.Value = editBaseValue.Trim();
                }
                else
                {
                    valueBaseDB = new ResourceValue
                    {
                        Id = Guid.NewGuid(),
                        Value = editBaseValue.Trim(),
                        IsBaseValue = true,
                        ResourceCultureId = new Guid(cultureId),
                        ResourceKeyId = resourceKey.Id,
                        CustomerId = customer.Id
                    };
                    db.ResourceValue.Add(valueBaseDB);
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Resets the new-text form and opens its panel.
        /// </summary>
        protected void btnOpenModalNewText_Click(object sender, EventArgs e)
        {
            txtResourceKey.Text = "";
            txtResourceValue.Text = "";
            lblNewTextInfo.Visible = false;
            pnlNewText.Visible = true;
        }

        protected void btnSetNewText_OnClick(object sender, EventArgs e)
        {
            string newKey = txtResourceKey.Text;
            string newValueUsedInBaseCultureBokmål = txtResourceValue.Text;

            // Blank input returns with the panel still open and no message.
            if (string.IsNullOrWhiteSpace(newKey) ||
                string.IsNullOrWhiteSpace(newValueUsedInBaseCultureBokmål))
                return;

            using (PriroroContext db = new PriroroContext())
            {
                AdminUser adminUser = db.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                Customer customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);
                // Same rights as Page_Load, but failure throws instead of redirecting.
                if (!customer.IsSystemSourceCustomer || 
                    !adminUser.IsSuperAdmin ||
                    !Authorizor.IsAuthorized(false, false))
                    throw new Exception("Bruker har ikke tilgang, logg inn på nytt.");

                var resourceCulture_Bokmål = db.ResourceCulture.FirstOrDefault(x => x.Value == "nb"); // Bokmål må være registrert som "nb" i tabellen ResourceCultures

                // Key names must be unique across all categories, not just this one: a matching
                // key anywhere stops the insert with a message.
                var resourceKey = db.ResourceKey.FirstOrDefault(x => x.Key == newKey);
                if (resourceKey != null)
                {
                    lblNewTextInfo.Text = "Nøkkel finnes fra før, skriv inn en unik nøkkel.";
                    lblNewTextInfo.Visible = true;
                    return;
                }

                string resourceCategoryId = Request.QueryString["ResourceCategoryId"];
                if (string.IsNullOrWhiteSpace(resourceCategoryId))
                {
                    lblNewTextInfo.Text = "Vennligst velg en tekst-kategori du vil redigere.";
                    lblNewTextInfo.Visible = true;
                    return;
                }

                var resourceCategory = db.ResourceCategory.SingleOrDefault(p => p.Id == new Guid(resourceCategoryId));
                if (resourceCategory == null)
                {
                    lblNewTextInfo.Text = "Kategorien finnes ikke, forsøk på nytt.";
                    lblNewTextInfo.Visible = true;
                    return;
                }

                // The key belongs to no customer; its only value is a Bokmål base text with
                // Guid.Empty as customer, shared by all customers.
                resourceKey = new ResourceKey
                {
                    Id = Guid.NewGuid(),
                    Key = newKey,
                    Description = null,
                    ResourceCategoryId = resourceCategory.Id,
                    CustomerId = null
                };                
                db.ResourceKey.Add(resourceKey);

                ResourceValue resourceValue = new ResourceValue
                {
                    Id = Guid.NewGuid(),
                    ResourceKeyId = resourceKey.Id,
                    Value = newValueUsedInBaseCultureBokmål,
                    CustomerId = Guid.Empty, // Er base verdi for alle
                    ResourceCultureId = resourceCulture_Bokmål.Id,
                    IsBaseValue = true
                };
                db.ResourceValue.Add(resourceValue);

                // Key and value are saved in one call, so neither is stored without the other.
                db.SaveChanges();

                BindControls(resourceCategory, db, resourceCulture_Bokmål);
            }

            // Reached only after a successful save; every early return above leaves the panel
            // open.
            pnlNewText.Visible = false;
        }
    }

    /// <summary>
    /// Row shape for gvResourceKeys, with the key id kept as a string.
    /// </summary>
    class SystemTextValue
    {
        public string ResourceKeyId { get; set; }
        public string Key { get; set; }
        public string BaseValue { get; set; }
        public string CultureValue { get; set; }
    }
}
