/*
 * Lets a super administrator of the system source customer edit the base texts of one help
 * category in one language: a title, an ingress and a list of sections stored together as one JSON
 * array. Page_Load checks access, fills the language list on the first request and calls GetData
 * on every request that passes its checks, so _baseValues matches the selected language before any
 * event handler runs. BindControls copies those values into the text boxes and the section
 * repeater. Save writes the boxes and rows back to the language held in lblCurrentCulture.
 * Changing language, adding a row and deleting a row each save first, then reload and rebind.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.Administrator.Resources
{
    public partial class SystemTextEditHelp : Page
    {
        private Customer _customer;
        private AdminUser _adminUser;
        /// <summary>
        /// Deferred query over all languages; Page_Load enumerates it only inside its own context.
        /// </summary>
        private IQueryable<ResourceCulture> _resourceCultures;
        private global::eDocument.Model.ResourceCategory _resourceCategory;
        private string _resourceCategoryId;
        /// <summary>
        /// Base texts of the category in the selected language, filled by GetData and read by
        /// BindControls.
        /// </summary>
        private List<ResourceKeyValue> _baseValues;

        /// <summary>
        /// Key names the category must contain; Save looks each up with Single, so a category
        /// missing any of the three throws there.
        /// </summary>
        private static String _title = "Title";
        private static String _ingress = "Ingress";
        private static String _sections = "Sections";

        protected void Page_Load(object sender, EventArgs e)
        {
            using (var ctx = new PriroroContext())
            {
                // Response.Redirect ends the response, so an unauthorized request goes no further.
                if (!Authorizor.IsAuthorized(false, false))
                    Response.Redirect("~/Forbidden.aspx");

                _resourceCategoryId = Request.QueryString["ResourceCategoryId"];

                // Without a category id nothing is loaded or bound; only the message is shown.
                if (String.IsNullOrWhiteSpace(_resourceCategoryId))
                {
                    lblMessage.Text = "Vennligst velg en tekst-kategori du vil redigere.";
                    return;
                }

                _resourceCultures = ctx.ResourceCulture.Select(rc => rc);

                if (!_resourceCultures.Any())
                {
                    lblMessage.Text = "Språk må registreres i databasen.";
                    return;
                }

                // Only the presence of the nb culture is checked; its value is not used
                // afterwards.
                ResourceCulture nb = _resourceCultures.FirstOrDefault(x => x.Value == "nb");
                if (nb == null)
                {
                    lblMessage.Text = "Norsk bokmål (nb) må registreres i databasen.";
                    return;
                }

                // Single throws if the session customer or the signed-in user has no matching row.
                _customer = ctx.Customers.Single(c => c.Id == SessionData.ConsumerID);
                _adminUser = ctx.AdminUsers.Single(u => u.Username == this.User.Identity.Name);

                if (!_customer.IsSystemSourceCustomer || !_adminUser.IsSuperAdmin)
                    Response.Redirect("~/Forbidden.aspx");


                // Languages are added only on the first request; on postbacks the list and its
                // selection come back from view state.
                if (!IsPostBack)
                {
                    int i = 0;
                    foreach (ResourceCulture rc in _resourceCultures)
                    {
                        this.rblCultures.Items.Insert(i, new ListItem(rc.Caption, rc.Id.ToString()));
                        i++;
                    }
                    // Selects the first language when none is selected yet.
                    rblCultures.SelectedIndex = rblCultures.SelectedIndex < 0 ? 0 : rblCultures.SelectedIndex;
                    rblCultures.DataBind();
                }


                // Runs on postbacks too, before the event handlers, so they see the texts of the
                // language now selected.
                GetData();

                // Binding only on the first request keeps the posted edits in place on postbacks.
                if (!IsPostBack)
                    BindControls(false);
            }

        }

        /// <summary>
        /// Loads the text category and its shared base texts in the selected language.
        /// </summary>
        private void GetData()
        {
            using (var db = new PriroroContext())
            {
                // new Guid throws a FormatException if the query string value is not a valid id.
                var categoryId = new Guid(_resourceCategoryId);
                var cultureId = new Guid(rblCultures.SelectedValue);
                _resourceCategory = db.ResourceCategory.AsNoTracking().Single(c => c.Id == categoryId);
                // Keeps only base values of this category in the chosen language; a key with no
                // such value is absent from the list, and BindControls then shows it as empty.
                _baseValues = (from key in db.ResourceKey.AsNoTracking()
                               join value in db.ResourceValue.AsNoTracking() on key.Id equals value.ResourceKeyId
                               where key.ResourceCategoryId == categoryId && value.IsBaseValue && value.ResourceCultureId == cultureId
                               select new ResourceKeyValue { Key = key.Key, Value = value.Value })
                    .ToList();
            }
        }

        private void BindControls(bool addExtraRow)
        {
            // Records which language the boxes now show; Save writes to this one, not to the radio
            // list's current selection.
            lblCurrentCulture.Text = rblCultures.SelectedValue;

            if (_customer.IsSystemSourceCustomer && _adminUser.IsSuperAdmin)
            {
                // A missing or blank value becomes empty text.
                if (!String.IsNullOrWhiteSpace(_baseValues.FirstOrDefault(x => x.Key == _title)?.Value))
                    txtTitle.Text = _baseValues.FirstOrDefault(x => x.Key == _title)?.Value;
                else
                    txtTitle.Text = "";

                if (!String.IsNullOrWhiteSpace(_baseValues.FirstOrDefault(x => x.Key == _ingress)?.Value))
                    txtIngress.Text = _baseValues.FirstOrDefault(x => x.Key == _ingress)?.Value;
                else
                    txtIngress.Text = "";

                var sectionValues = _baseValues.FirstOrDefault(x => x.Key == _sections);
                JArray data = new JArray();


                // JArray.Parse throws if the stored text is not a JSON array.
                if (sectionValues != null && !string.IsNullOrWhiteSpace(sectionValues.Value))
                    data = JArray.Parse(sectionValues.Value);

                // Adds one blank row when there are no sections or when Add was clicked; two
                // stored sections plus Add give three rows.
                if (data.Count == 0 | addExtraRow)
                    data.Add(new JObject(new JProperty("SectionTitle", ""), new JProperty("SectionBody", "")));

                repeaterHelpSections.DataSource = data;
                repeaterHelpSections.DataBind();
            }
        }

        protected void rblCultures_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the boxes to the previous language, still held in lblCurrentCulture, then
            // reloads and binds the newly selected one, which also updates lblCurrentCulture.
            Save(null);
            GetData();
            BindControls(false);
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            Save(null);
        }

        /// <summary>
        /// Updates or creates the title, ingress and sections base values for the language in
        /// lblCurrentCulture. excludeRowId names one repeater row to leave out, so that row
        /// disappears from the stored array.
        /// </summary>
        protected void Save(string excludeRowId)
        {
            using (var ctx = new PriroroContext())
            {
                Guid cultureId = new Guid(this.lblCurrentCulture.Text);

                IQueryable<ResourceKey> resourceKeys = ctx.ResourceKey.Where(rk => rk.ResourceCategoryId == new Guid(_resourceCategoryId));
                List<ResourceKey> originalList = resourceKeys.AsNoTracking().ToList();
                ResourceKey keyTitle = originalList.Single(x => x.Key == _title);
                ResourceKey keyIngress = originalList.Single(x => x.Key == _ingress);
                ResourceKey keySections = originalList.Single(x => x.Key == _sections);

                // Nothing is written unless the customer is the system source customer and the
                // user is a super admin.
                if (!_customer.IsSystemSourceCustomer || !_adminUser.IsSuperAdmin)
                    return;

                // An existing base value for this key and language is updated in place; otherwise
                // a new one is created for the current customer.
                var titleValue = ctx.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyTitle.Id && x.ResourceCultureId == cultureId && x.IsBaseValue);
                string txtOfTitle = txtTitle.Text;
                if (titleValue != null)
                    titleValue.Value = txtOfTitle;
                else
                {
                    titleValue = CreateNewResourceValue(txtOfTitle, true, cultureId, keyTitle.Id, _customer.Id);
                    ctx.ResourceValue.Add(titleValue);
                }

                var ingressValue = ctx.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyIngress.Id && x.ResourceCultureId == cultureId && x.IsBaseValue);
                string txtOfIngress = txtIngress.Text;
                if (ingressValue != null)
                    ingressValue.Value = txtOfIngress;
                else
                {
                    ingressValue = CreateNewResourceValue(txtOfIngress, true, cultureId, keyIngress.Id, _customer.Id);
                    ctx.ResourceValue.Add(ingressValue);
                }

                var jsonObjects = new JArray();

                foreach (RepeaterItem item in repeaterHelpSections.Items)
                {
                    // The row id was set when the repeater was bound and comes back with the
                    // postback, so it identifies the row whose Delete was clicked.
                    var rowId = ((Label)item.FindControl("lblRowId")).Text;
                    if (!string.IsNullOrWhiteSpace(excludeRowId) && rowId == excludeRowId)
                        continue;

                    var sectionTitle = ((TextBox)item.FindControl("txtSectionTitle")).Text.Trim();
                    var sectionBody = ((TextBox)item.FindControl("txtSectionBody")).Text.Trim();
                    // Rows whose title and body are both blank after trimming are dropped, so an
                    // added row left empty is gone after the next save.
                    if (string.IsNullOrWhiteSpace(sectionTitle) && string.IsNullOrWhiteSpace(sectionBody))
                        continue;

                    var jsonObject = new JObject(new JProperty("SectionTitle", sectionTitle), new JProperty("SectionBody", sectionBody));
                    jsonObjects.Add(jsonObject);
                }

                var sectionsValue = ctx.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keySections.Id && x.ResourceCultureId == cultureId && x.IsBaseValue);
                // The whole list is stored as one value, e.g.
                // [{"SectionTitle":"A","SectionBody":"B"}]; with no rows it is [], which
                // BindControls shows as one blank row.
                string txtOfSection = jsonObjects.ToString();
                if (sectionsValue != null)
                    sectionsValue.Value = txtOfSection;
                else
                {
                    sectionsValue = CreateNewResourceValue(txtOfSection, true, cultureId, keySections.Id, _customer.Id);
                    ctx.ResourceValue.Add(sectionsValue);
                }

                // A single SaveChanges commits all three values together.
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Builds an unsaved value row with a fresh id; the caller adds it to the context.
        /// </summary>
        private ResourceValue CreateNewResourceValue(string newValue, bool isBaseValue, Guid cultureId, Guid resourceKeyId, Guid customerId)
        {
            var result = new ResourceValue()
            {
                Id = Guid.NewGuid(),
                Value = newValue,
                IsBaseValue = isBaseValue,
                ResourceCultureId = cultureId,
                ResourceKeyId = resourceKeyId,
                CustomerId = customerId
            };

            return result;
        }

        protected void repeaterHelpSections_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data rows contain lblRowId; header, footer and separator rows are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Label lblRowId = (Label)e.Item.FindControl("lblRowId");
                // A new id on every bind; it only has to be unique among the rows of one
                // rendering.
                lblRowId.Text = Guid.NewGuid().ToString();
            }
        }


        protected void repeaterHelpSections_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // Saves every row except this one, then reloads and rebinds, so the deleted row no
            // longer appears.
            if (e.CommandName == "Delete")
            {
                string rowId = ((Label)e.Item.FindControl("lblRowId")).Text;
                Save(rowId);
                GetData();
                BindControls(false);
            }
            // Saves first so typed edits survive, then rebinds with one extra blank row.
            if (e.CommandName == "Add")
            {
                Save(null);
                GetData();
                BindControls(true);
            }
        }
    }
}
