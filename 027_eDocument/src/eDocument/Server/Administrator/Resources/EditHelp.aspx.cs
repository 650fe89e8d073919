/*
 * Lets an administrator edit a help text, made of a title, an ingress and a JSON list of sections,
 * for one text category and one language at a time. Page_Load checks access and input, fills the
 * language list on first load, and calls GetData on every request, so the fields set there are
 * ready before any control event runs. BindControls shows the customer's texts, or the shared base
 * texts when the customer has none. Each event first calls Save, which writes the customer's
 * values for the culture stored in lblCurrentCulture, and then reloads and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brevity;
using eDocument.Model;

namespace eDocument.Server.Administrator.Resources
{
    public partial class EditHelp : Page
    {
        /// <summary>
        /// Key names looked up in ResourceKey.Key within the category; Save needs each of them to
        /// occur exactly once.
        /// </summary>
        private static string _title = "Title";
        private static string _ingress = "Ingress";
        private static string _sections = "Sections";

        private Customer _customer;
        private AdminUser _adminUser;
        private IQueryable<ResourceCulture> _resourceCultures;
        private ResourceCategory _resourceCategory;
        private string _resourceCategoryId;
        private List<ResourceKeyValue> _baseValues;
        private List<ResourceKeyValue> _customerValues;      

        protected Label lblMessage;
        protected RadioButtonList rblCultures;
        protected Label lblCurrentCulture;
        protected TextBox txtTitle;
        protected TextBox txtIngress;
        protected Repeater repeaterHelpSections;
        protected Button btnSave;


        protected void Page_Load(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                // Response.Redirect with one argument ends the response, so nothing below runs for
                // unauthorized users.
                if (!Authorizor.IsAuthorized(false, false)) Response.Redirect("~/Forbidden.aspx");

                // Without a category id the page only shows a message, and GetData is never
                // called.
                _resourceCategoryId = Request.QueryString["ResourceCategoryId"];
                if(string.IsNullOrWhiteSpace(_resourceCategoryId))
                {
                    lblMessage.Text = "Vennligst velg en tekst-kategori du vil redigere.";
                    return;
                }

                _resourceCultures = db.ResourceCulture.Select(rc => rc);
                if(!_resourceCultures.Any())
                {
                    lblMessage.Text = "Språk må registreres i databasen.";
                    return;
                }
                // A culture whose Value is "nb" must exist, or the page stops with a message.
                var onlyDefault = _resourceCultures.FirstOrDefault(x => x.Value == "nb");
                if (onlyDefault == null)
                {
                    lblMessage.Text = "Norsk bokmål (nb) må registreres i databasen.";
                    return;
                }

                // Single throws when the session customer or the logged-in admin user has no row.
                _customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);

                _adminUser = db.AdminUsers.Single(u => u.Username == this.User.Identity.Name);

                // The language items are created only on the first load; on postbacks the list
                // restores them from view state along with the user's choice.
                if (!IsPostBack)
                {
                    var i = 0;
                    foreach (var culture in _resourceCultures)
                    {
                        rblCultures.Items.Insert(i, new ListItem(culture.Caption, culture.Id.ToString()));
                        i++;
                    }

                    // A fresh list has SelectedIndex -1, so the first culture becomes the default.
                    rblCultures.SelectedIndex = rblCultures.SelectedIndex < 0 ? 0 : rblCultures.SelectedIndex;

                    rblCultures.DataBind();
                }

                // Data is reloaded on every request, but controls are bound only on the first
                // load, so that on postback the posted text boxes are not overwritten before Save
                // reads them.
                GetData();
                if (!IsPostBack)
                    BindControls(false);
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
                var categoryId = new Guid(_resourceCategoryId);
                var cultureId = new Guid(rblCultures.SelectedValue);
                // AsNoTracking keeps these reads separate from the tracked entities that Save
                // loads in its own context.
                _customer = db.Customers.AsNoTracking().Single(c => c.Id == SessionData.ConsumerID);
                var customerId = _customer.Id;
                var category = db.ResourceCategory.AsNoTracking().Single(c => c.Id == categoryId);
                // Keeps a detached copy holding only Id, Name and Caption.
                _resourceCategory = new ResourceCategory { Id = category.Id, Name = category.Name, Caption = category.Caption };
                var values = from key in db.ResourceKey.AsNoTracking()
                             join value in db.ResourceValue.AsNoTracking() on key.Id equals value.ResourceKeyId
                             where key.ResourceCategoryId == categoryId
                             select new { key.Key, value };
                // Shared base texts of the category in the selected culture.
                _baseValues = values
                    .Where(x => x.value.IsBaseValue && x.value.ResourceCultureId == cultureId)
                    .Select(x => new ResourceKeyValue { Key = x.Key, Value = x.value.Value })
                    .ToList();
                // The customer's texts in the selected culture, plus rows whose culture is
                // Guid.Empty, which count as language-independent and appear for every culture.
                _customerValues = values
                    .Where(x => !x.value.IsBaseValue && x.value.CustomerId == customerId
                                && (x.value.ResourceCultureId == cultureId || x.value.ResourceCultureId == Guid.Empty))
                    .Select(x => new ResourceKeyValue { Key = x.Key, Value = x.value.Value })
                    .ToList();
            }
        }

        /// <summary>
        /// Binds controls
        /// </summary>
        private void BindControls(bool addExtraRow)
        {
            // Records which culture is shown; Save parses this id later, so edits are written to
            // the culture they were made in even after the radio selection has changed.
            lblCurrentCulture.Text = rblCultures.SelectedValue;

            //Use base value if customer value is empty.
            bool useBaseValue = string.IsNullOrWhiteSpace(_customerValues.FirstOrDefault(x => x.Key == _title)?.Value)
                && string.IsNullOrWhiteSpace(_customerValues.FirstOrDefault(x => x.Key == _ingress)?.Value)
                && new[] { "", "[]" }.Contains((_customerValues.FirstOrDefault(x => x.Key == _sections)?.Value ?? "").Trim());
            // The shared base values are shown only when the customer's title, ingress and
            // sections are all empty.
            if (useBaseValue)
            {
                // When base values are shown, saving writes them into the customer's rows, since
                // Save copies whatever the text boxes hold.
                txtTitle.Text = !string.IsNullOrWhiteSpace(_baseValues.FirstOrDefault(x => x.Key == _title)?.Value) ? _baseValues.FirstOrDefault(x => x.Key == _title)?.Value : "";
                txtIngress.Text = !string.IsNullOrWhiteSpace(_baseValues.FirstOrDefault(x => x.Key == _ingress)?.Value) ? _baseValues.FirstOrDefault(x => x.Key == _ingress)?.Value : "";

                var sections = _baseValues.FirstOrDefault(x => x.Key == _sections);
                var sectionsToShow = new JArray();
                if (sections != null && !string.IsNullOrWhiteSpace(sections.Value))
                    sectionsToShow = JArray.Parse(sections.Value);

                // Adds a blank row when there are no sections, or when the caller asks for one, so
                // the repeater always has at least one editable row.
                if (sectionsToShow.Count == 0 || addExtraRow)
                {
                    sectionsToShow.Add(new JObject(new JProperty("SectionTitle", ""), new JProperty("SectionBody", "")));
                }

                repeaterHelpSections.DataSource = sectionsToShow;
                repeaterHelpSections.DataBind();
            }
            else
            {

                txtTitle.Text = !string.IsNullOrWhiteSpace(_customerValues.FirstOrDefault(x => x.Key == _title)?.Value) ? _customerValues.FirstOrDefault(x => x.Key == _title)?.Value : "";
                txtIngress.Text = !string.IsNullOrWhiteSpace(_customerValues.FirstOrDefault(x => x.Key == _ingress)?.Value) ? _customerValues.FirstOrDefault(x => x.Key == _ingress)?.Value : "";

                var sections = _customerValues.FirstOrDefault(x => x.Key == _sections);
                var sectionsToShow = new JArray();
                if (sections != null && !string.IsNullOrWhiteSpace(sections.Value))
                    sectionsToShow = JArray.Parse(sections.Value);

                if (sectionsToShow.Count == 0 || addExtraRow)
                {
                    sectionsToShow.Add(new JObject(new JProperty("SectionTitle", ""), new JProperty("SectionBody", "")));
                }

                repeaterHelpSections.DataSource = sectionsToShow;
                repeaterHelpSections.DataBind();
            }
        }

        /// <summary>
        /// Save runs first, against the culture still stored in lblCurrentCulture. GetData then
        /// loads the newly selected culture. Example: editing "nb" and switching to "en" saves the
        /// "nb" text and then shows "en".
        /// </summary>
        protected void rblCultures_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Save(null);
            GetData();
            BindControls(false);
        }

        /// <summary>
        /// Saves without rebinding, so the posted values stay on screen.
        /// </summary>
        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            Save(null);
        }


        /// <summary>
        /// Inserts or updates the customer's title, ingress and sections rows for the displayed
        /// culture and commits them together. excludeRowId names a repeater row to leave out, which
        /// is how a section is deleted.
        /// </summary>
        protected void Save(string excludeRowId)
        {
            using (var db = new PriroroContext())
            {
                var cultureId = new Guid(lblCurrentCulture.Text);

                // Single below throws unless the category has exactly one key for each of the
                // three names.
                var resourceKeys = db.ResourceKey.Where(rk => rk.ResourceCategoryId == new Guid(_resourceCategoryId)).AsNoTracking().ToList();
                var keyTitle = resourceKeys.Single(x => x.Key == _title);
                var keyIngress = resourceKeys.Single(x => x.Key == _ingress);
                var keySections = resourceKeys.Single(x => x.Key == _sections);

                // Rows found here are tracked by this context, so assigning Value is enough for
                // SaveChanges to update them.
                var rvTitle = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyTitle.Id
                                                                    && x.ResourceCultureId == cultureId
                                                                    && x.CustomerId == _customer.Id
                                                                    && x.IsBaseValue == false);

                var newTitle = txtTitle.Text;
                if (rvTitle != null)
                    rvTitle.Value = newTitle;
                else
                {
                    rvTitle = CreateNewResourceValue(newTitle, false, cultureId, keyTitle.Id, _customer.Id);
                    db.ResourceValue.Add(rvTitle);
                }

                var newIngress = txtIngress.Text;
                var rvIngress = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyIngress.Id
                                                                      && x.ResourceCultureId == cultureId
                                                                      && x.CustomerId == _customer.Id
                                                                      && x.IsBaseValue == false);

                if (rvIngress != null)
                    rvIngress.Value = newIngress;
                else
                {
                    rvIngress = CreateNewResourceValue(newIngress, false, cultureId, keyIngress.Id, _customer.Id);
                    db.ResourceValue.Add(rvIngress);
                }


                //Sections
                var sections = new JArray();
                foreach (RepeaterItem item in repeaterHelpSections.Items)
                {
                    var rowsId = ((Label)item.FindControl("lblRowId")).Text;
                    // Skips the row being deleted; its id comes from the lblRowId value set when
                    // the repeater was last bound.
                    if (!string.IsNullOrWhiteSpace(excludeRowId) && rowsId == excludeRowId)
                        continue;

                    var title = ((TextBox)item.FindControl("txtSectionTitle")).Text.Trim();
                    var body = ((TextBox)item.FindControl("txtSectionBody")).Text.Trim();

                    // Sections whose title and body are both blank after trimming are dropped, so
                    // an unused blank row vanishes on save.
                    if (!string.IsNullOrWhiteSpace(title) || !string.IsNullOrWhiteSpace(body))
                    {
                        var section = new JObject(new JProperty("SectionTitle", title), new JProperty("SectionBody", body));
                        sections.Add(section);
                    }
                }
                var rvSections = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keySections.Id
                                                                       && x.ResourceCultureId == cultureId
                                                                       && x.CustomerId == _customer.Id
                                                                       && x.IsBaseValue == false);

                // Stores the sections as JSON text; with no sections this is an empty array, which
                // BindControls treats as "no customer sections".
                var newSections = sections.ToString();
                if (rvSections != null)
                    rvSections.Value = newSections;
                else
                {
                    rvSections = CreateNewResourceValue(newSections, false, cultureId, keySections.Id, _customer.Id);
                    db.ResourceValue.Add(rvSections);
                }


                // A single SaveChanges writes all three rows in one call.
                db.SaveChanges();
            }
        }


        /// <summary>
        /// Builds an unsaved ResourceValue with a new random Id; the caller must add it to the
        /// context.
        /// </summary>
        private ResourceValue CreateNewResourceValue(string newValue, bool isBaseValue, Guid cultureId, Guid resourceKeyId, Guid customerId)
        {
            ResourceValue newResourceValue = new ResourceValue
            {
                Id = Guid.NewGuid(),
                Value = newValue,
                IsBaseValue = isBaseValue,
                ResourceCultureId = cultureId,
                ResourceKeyId = resourceKeyId,
                CustomerId = customerId
            };
            return newResourceValue;
        }

        protected void repeaterHelpSections_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data rows get an id; header, footer and separator items are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var lblRowId = (Label)e.Item.FindControl("lblRowId");
                // A new random id is assigned on every bind, so a row id only identifies that row
                // within the current page render.
                lblRowId.Text = Guid.NewGuid().ToString();
            }
        }

        protected void repeaterHelpSections_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                // Save drops this row, and GetData and BindControls then show the remaining
                // sections. Example: deleting the second of three sections leaves two.
                var rowId = ((Label)e.Item.FindControl("lblRowId")).Text;
                Save(rowId);
                GetData();
                BindControls(false);
            }
            else if (e.CommandName == "Add")
            {
                // Saves first so the edits are kept, then rebinds with one extra blank section
                // row.
                Save(null);
                GetData();
                BindControls(true);
            }


        }
    }
}
