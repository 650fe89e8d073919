/*
 * Lets an administrator edit the privacy text's title, ingress and body for one text category and
 * one language, or switch the customer to an external privacy link instead. Page_Load checks
 * access, the category id in the query string and the registered languages. It fills the language
 * list on first load, then calls GetData on every request, so the customer and text lists are
 * ready before any event handler runs. BindControls shows the customer's own text where it is
 * non-blank and falls back to the shared base text. Save writes every field back as
 * customer-specific rows, updating existing ones and inserting missing ones in one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.Resources
{
    public partial class EditPrivacy : System.Web.UI.Page
    {
        /// <summary>
        /// Key names that Save requires in the category; Save's Single calls throw if any of these
        /// five keys is missing or appears twice among the category's keys.
        /// </summary>
        private static string _privacy_Title = "Privacy_Title";
        private static string _privacy_Ingress = "Privacy_Ingress";
        private static string _privacy_Body = "Privacy_Body";
        private static string _Privacy_External_Url = "Privacy_External_Url";
        private static string _Privacy_Use_External_Url = "Privacy_Use_External_Url";
        /// <summary>
        /// Set by GetData, which Page_Load calls on every request; Save reads its Id, so Save
        /// depends on Page_Load having reached GetData.
        /// </summary>
        private Customer _customer;
        /// <summary>
        /// A deferred query: each Any, FirstOrDefault and foreach on it goes back to the database,
        /// all while Page_Load's context is still open.
        /// </summary>
        private IQueryable<ResourceCulture> _resourceCultures;
        private global::eDocument.Model.ResourceCategory _resourceCategory;
        private string _resourceCategoryId;
        /// <summary>
        /// Filled by GetData for the selected language; BindControls picks values from these lists
        /// by key.
        /// </summary>
        private List<ResourceKeyValue> _baseValues;
        private List<ResourceKeyValue> _customerValues;

        protected void Page_Load(object sender, EventArgs e)
        {
            pnlConfirmSave.Visible = false;

            using (PriroroContext db = new PriroroContext())
            {
                // Checked on every request, postbacks included.
                if (!Authorizor.IsAuthorized(false, false))
                    Response.Redirect("~/Forbidden.aspx");

                // Every later step depends on this id; without it the page shows only the message
                // and GetData never runs.
                _resourceCategoryId = Request.QueryString["ResourceCategoryId"];
                if (string.IsNullOrWhiteSpace(_resourceCategoryId))
                {
                    lblMessage.Text = "Vennligst velg en tekst-kategori du vil redigere.";
                    return;
                }

                // Hent språk og kontroller at utgangsspråket er registrert i databasen
                _resourceCultures = db.ResourceCulture.Select(rc => rc);
                if (!_resourceCultures.Any())
                {
                    lblMessage.Text = "Språk må registreres i databasen.";
                    return;
                }

                var resourceCulture_Bokmål = _resourceCultures.FirstOrDefault(x => x.Value == "nb"); // Bokmål må være registrert som "nb" i tabellen ResourceCultures
                if (resourceCulture_Bokmål == null)
                {
                    lblMessage.Text = "Norsk bokmål (nb) må registreres i databasen (tabell ResourceCultures).";
                    return;
                }

                // Languages are inserted only on first load; on postbacks the list's items and
                // selection come back from view state and the posted form.
                if (!IsPostBack)
                {
                    int index = 0;
                    foreach (var rc in _resourceCultures)
                    {
                        rblCultures.Items.Insert(index, new ListItem(rc.Caption, rc.Id.ToString())); // id må være eksakt samme som i database.
                        index++;
                    }
                    // Picks the first language when nothing is selected, so GetData has a
                    // SelectedValue to parse as a Guid; the Any check above means the list is not
                    // empty.
                    rblCultures.SelectedIndex = rblCultures.SelectedIndex < 0 ? 0 : rblCultures.SelectedIndex;
                    rblCultures.DataBind();
                }

                // Runs before control events, with the language already taken from the posted
                // form, so handlers such as rblCultures_OnSelectedIndexChanged find data for the
                // new language loaded.
                GetData();

                // On postbacks the text boxes keep what the user typed; only the handlers rebind
                // them.
                if (!IsPostBack)
                    BindControls();
            }
        }

        /// <summary>
        /// Loads the text category and, for the selected language, its shared base texts and the
        /// customer's own texts (the language-independent ones too, such as the external-link flag).
        /// </summary>
        private void GetData()
        {
            using (var db = new PriroroContext())
            {
                // new Guid throws a FormatException if the query-string id or the selected value
                // is not a valid Guid.
                var categoryId = new Guid(_resourceCategoryId);
                var cultureId = new Guid(rblCultures.SelectedValue);
                // Single throws when the session's customer or the category does not exist.
                _customer = db.Customers.AsNoTracking().Single(c => c.Id == SessionData.ConsumerID);
                var customerId = _customer.Id;
                _resourceCategory = db.ResourceCategory.AsNoTracking().Single(c => c.Id == categoryId);
                // The join is only composed here; each ToList below sends its own query, so the
                // two lists come from two round trips.
                var values = from key in db.ResourceKey.AsNoTracking()
                             join value in db.ResourceValue.AsNoTracking() on key.Id equals value.ResourceKeyId
                             where key.ResourceCategoryId == categoryId
                             select new { key.Key, value };
                _baseValues = values
                    .Where(x => x.value.IsBaseValue && x.value.ResourceCultureId == cultureId)
                    .Select(x => new ResourceKeyValue { Key = x.Key, Value = x.value.Value })
                    .ToList();
                // The customer's rows for this language plus those stored with Guid.Empty as
                // culture, which is how Save stores the language-independent link flag. Example: a
                // customer row for Privacy_Use_External_Url with culture Guid.Empty and value "1"
                // is included whichever language is selected.
                _customerValues = values
                    .Where(x => !x.value.IsBaseValue && x.value.CustomerId == customerId
                                && (x.value.ResourceCultureId == cultureId || x.value.ResourceCultureId == Guid.Empty))
                    .Select(x => new ResourceKeyValue { Key = x.Key, Value = x.value.Value })
                    .ToList();
            }
        }

        /// <summary>
        /// For title, ingress and body a customer value wins when it is not null or whitespace;
        /// otherwise the base value is shown, or null if neither exists. The link type uses only
        /// the customer's flag: "1" shows the URL panel and hides the editor, while any other value
        /// or no row shows the editor.
        /// </summary>
        private void BindControls()
        {
            lblHeader.Text = _resourceCategory.Caption ?? "";

            // Title
            if (!string.IsNullOrWhiteSpace(_customerValues.FirstOrDefault(x => x.Key == _privacy_Title)?.Value))
                txtTitle.Text = _customerValues.FirstOrDefault(x => x.Key == _privacy_Title)?.Value; // Customer value
            else
                txtTitle.Text = _baseValues.FirstOrDefault(x => x.Key == _privacy_Title)?.Value; // Base value

            // Ingress
            if (!string.IsNullOrWhiteSpace(_customerValues.FirstOrDefault(x => x.Key == _privacy_Ingress)?.Value))
                txtIngress.Text = _customerValues.FirstOrDefault(x => x.Key == _privacy_Ingress)?.Value; // Customer value
            else
                txtIngress.Text = _baseValues.FirstOrDefault(x => x.Key == _privacy_Ingress)?.Value; // Base value

            // Body
            if (!string.IsNullOrWhiteSpace(_customerValues.FirstOrDefault(x => x.Key == _privacy_Body)?.Value))
                txtBody.Text = _customerValues.FirstOrDefault(x => x.Key == _privacy_Body)?.Value; // Customer value
            else
                txtBody.Text = _baseValues.FirstOrDefault(x => x.Key == _privacy_Body)?.Value; // Base value
            
            // External Url
            if (_customerValues.FirstOrDefault(x => x.Key == _Privacy_Use_External_Url)?.Value == "1")
            {
                // Set only on first load; on postbacks the list keeps the user's posted choice.
                if (!IsPostBack) // rblChangeLinkType
                    rblChangeLinkType.SelectedIndex = 1;
                
                // Only the customer's URL is shown; base values for this key are never used.
                txtExternalUrl.Text = _customerValues.FirstOrDefault(x => x.Key == _Privacy_External_Url)?.Value;
                pnlExternalUrl.Visible = true;
                pnlEditor.Visible = false;
            }
            else
            {
                if (!IsPostBack) // rblChangeLinkType
                    rblChangeLinkType.SelectedIndex = 0;

                pnlExternalUrl.Visible = false;
                pnlEditor.Visible = true;
            }
        }

        /// <summary>
        /// GetData already reloaded the data for the newly chosen language in Page_Load, so only
        /// the controls need rebinding; text typed but not saved is replaced.
        /// </summary>
        protected void rblCultures_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            BindControls();
        }

        /// <summary>
        /// Saves first so the new link type is stored, then reloads and rebinds so the panels
        /// follow the stored flag. Example: choosing index 1 writes "1", GetData reads it back and
        /// BindControls shows pnlExternalUrl.
        /// </summary>
        protected void rblChangeLinkType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Save();
            GetData();
            BindControls();
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// All five fields are saved together, including those in the hidden panel, each as a
        /// customer-specific row (IsBaseValue false).
        /// </summary>
        private void Save()
        {
            using (PriroroContext db = new PriroroContext())
            {
                string newTitle = txtTitle.Text;
                string newIngress = txtIngress.Text;
                string newBody = txtBody.Text;
                // The link type is stored as the selected index itself, so 0 is written as "0" and
                // 1 as "1", the value BindControls compares against.
                int useExternalUrl = rblChangeLinkType.SelectedIndex;
                string newExternalUrl = txtExternalUrl.Text;
                Guid cultureId = new Guid(rblCultures.SelectedValue);

                // Loads the category's keys once so the five lookups below run in memory.
                var rkQ = db.ResourceKey.Where(rk => rk.ResourceCategoryId == new Guid(_resourceCategoryId));
                List<ResourceKey> keys = rkQ.ToList();

                ResourceKey keyTitle = keys.Single(x => x.Key == _privacy_Title);
                ResourceKey keyIngress = keys.Single(x => x.Key == _privacy_Ingress);
                ResourceKey keyBody = keys.Single(x => x.Key == _privacy_Body);
                ResourceKey keyUseExternalUrl = keys.Single(x => x.Key == _Privacy_Use_External_Url);
                ResourceKey keyExternalUrl = keys.Single(x => x.Key == _Privacy_External_Url);

                // SingleOrDefault throws if more than one customer row exists for this key,
                // customer and culture; an existing row is tracked, so assigning Value is enough
                // for SaveChanges to update it.
                var valueTitleDB = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyTitle.Id 
                                                                      && x.CustomerId == _customer.Id 
                                                                      && x.ResourceCultureId == cultureId
                                                                      && x.IsBaseValue == false);
                if (valueTitleDB != null)
                    valueTitleDB.Value = newTitle;
                else
                {
                    valueTitleDB = CreateNewResourceValue(newTitle, cultureId, keyTitle.Id, _customer.Id);
                    db.ResourceValue.Add(valueTitleDB);
                }

                var valueIngressDB = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyIngress.Id 
                                                                        && x.CustomerId == _customer.Id 
                                                                        && x.ResourceCultureId == cultureId
                                                                        && x.IsBaseValue == false);
                if (valueIngressDB != null)
                    valueIngressDB.Value = newIngress;
                else
                {
                    valueIngressDB = CreateNewResourceValue(newIngress, cultureId, keyIngress.Id, _customer.Id);
                    db.ResourceValue.Add(valueIngressDB);
                }

                var valueBodyDB = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyBody.Id 
                                                                     && x.CustomerId == _customer.Id
                                                                     && x.ResourceCultureId == cultureId
                                                                     && x.IsBaseValue == false);
                if (valueBodyDB != null)
                    valueBodyDB.Value = newBody;
                else
                {
                    valueBodyDB = CreateNewResourceValue(newBody, cultureId, keyBody.Id, _customer.Id);
                    db.ResourceValue.Add(valueBodyDB);
                }

                // No culture filter: the flag is one row per customer shared by all languages,
                // created below with Guid.Empty as culture.
                var valueUseExternalUrlDB = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyUseExternalUrl.Id 
                                                                               && x.CustomerId == _customer.Id
                                                                               && x.IsBaseValue == false);
                if (valueUseExternalUrlDB != null)
                    valueUseExternalUrlDB.Value = useExternalUrl.ToString();
                else
                {
                    valueUseExternalUrlDB = CreateNewResourceValue(useExternalUrl.ToString(), Guid.Empty, keyUseExternalUrl.Id, _customer.Id);
                    db.ResourceValue.Add(valueUseExternalUrlDB);
                }
                
                var valueExternalUrlDB = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyExternalUrl.Id 
                                                                            && x.CustomerId == _customer.Id 
                                                                            && x.ResourceCultureId == cultureId
                                                                            && x.IsBaseValue == false);
                if (valueExternalUrlDB != null)
                    valueExternalUrlDB.Value = newExternalUrl;
                else
                {
                    valueExternalUrlDB = CreateNewResourceValue(newExternalUrl, cultureId, keyExternalUrl.Id, _customer.Id);
                    db.ResourceValue.Add(valueExternalUrlDB);
                }

                // Writes all updates and inserts in one call.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Builds a customer-specific row with a fresh Id; the first parameter carries the text for
        /// whichever key is being saved, not only the title.
        /// </summary>
        private ResourceValue CreateNewResourceValue(string newTitle, Guid cultureId, Guid resourceKeyId, Guid customerId)
        {
            ResourceValue customerValueRow = new ResourceValue
            {
                Id = Guid.NewGuid(),
                Value = newTitle,
                IsBaseValue = false,
                ResourceCultureId = cultureId, 
                ResourceKeyId = resourceKeyId,
                CustomerId = customerId
            };
            return customerValueRow;
        }
    }

    /// <summary>
    /// Key-and-text pair held in the base and customer lists that BindControls searches.
    /// </summary>
    class ResourceKeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
