/*
 * Lets a super administrator of the system source customer edit three plain-text base values
 * (title, ingress and body) of one privacy category in one language. Page_Load checks access,
 * fills the language list on the first request and calls GetData on every request that passes its
 * checks, so _baseValues holds the texts of the language selected in the posted form. BindControls
 * shows them. btnSave_OnClick writes the three boxes back to that language, updating existing base
 * values or creating them for the current customer. Changing language only rebinds, so edits not
 * yet saved are replaced by the stored texts.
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
    public partial class SystemTextEditPrivacy : Page
    {
        private Customer _customer;
        private AdminUser _adminUser;
        private IQueryable<ResourceCulture> _resourceCultures;
        private global::eDocument.Model.ResourceCategory _resourceCategory;
        private string _resourceCategoryId;
        /// <summary>
        /// Base texts of the category in the selected language, filled by GetData and read by
        /// BindControls.
        /// </summary>
        private List<ResKeyValue> _baseValues;

        /// <summary>
        /// Key names the category must contain; saving looks each up with Single and throws if one
        /// is missing.
        /// </summary>
        private static String _privacy_Title = "Privacy_Title";
        private static String _privacy_Ingress = "Privacy_Ingress";
        private static String _privacy_Body = "Privacy_Body";


        protected void Page_Load(object sender, EventArgs e)
        {
            // Hidden at the start of every request.
            pnlConfirmSave.Visible = false;
            using (var ctx = new PriroroContext())
            {

                // Response.Redirect ends the response, so an unauthorized request goes no further.
                if (!Authorizor.IsAuthorized(false, false))
                    Response.Redirect("~/Forbidden.aspx");


                _resourceCategoryId = Request.QueryString["ResourceCategoryId"];

                if (String.IsNullOrWhiteSpace(_resourceCategoryId))
                {
                    lblMessage.Text = "Vennligst velg en tekst-kategori du vil redigere.";
                    return;
                }


                _resourceCultures = ctx.ResourceCulture.Select(rc => rc);

                if (!_resourceCultures.Any())
                {
                    lblMessage.Text = "Språk må registreres i databasen (tabell ResourceCultures).";
                    return;
                }

                // Only the presence of the nb culture is checked; its value is not used
                // afterwards.
                ResourceCulture nb = _resourceCultures.FirstOrDefault(x => x.Value == "nb");

                if (nb == null)
                {
                    lblMessage.Text = "Norsk bokmål (nb) må registreres i databasen (tabell ResourceCultures).";
                    return;
                }

                // Single throws if the session customer or the signed-in user has no matching row.
                _customer = ctx.Customers.Single(c => c.Id == SessionData.ConsumerID);

                _adminUser = ctx.AdminUsers.Single(u => u.Username == this.User.Identity.Name);

                if (!_customer.IsSystemSourceCustomer || !_adminUser.IsSuperAdmin)
                    Response.Redirect("~/Forbidden.aspx");

                // Languages are added once; on postbacks the list and its selection come back from
                // view state.
                if (!IsPostBack)
                {
                    int i = 0;
                    foreach (ResourceCulture rc in _resourceCultures)
                    {
                        this.rblCultures.Items.Insert(i, new ListItem(rc.Caption, rc.Id.ToString()));
                        i++;
                    }
                    rblCultures.SelectedIndex = rblCultures.SelectedIndex < 0 ? 0 : rblCultures.SelectedIndex;
                    rblCultures.DataBind();
                }


                // Runs before the event handlers, so a language change is already loaded when its
                // handler rebinds.
                GetData();

                // Binding only on the first request keeps posted edits in the boxes on later
                // postbacks.
                if (!IsPostBack)
                    BindControls();
            }
        }

        /// <summary>
        /// Loads the text category and its shared base texts in the selected language.
        /// </summary>
        private void GetData()
        {
            using (var db = new PriroroContext())
            {
                var categoryId = new Guid(_resourceCategoryId);
                var cultureId = new Guid(rblCultures.SelectedValue);
                _resourceCategory = db.ResourceCategory.AsNoTracking().Single(c => c.Id == categoryId);
                // Keeps only base values of this category in the chosen language; keys without one
                // show as empty.
                _baseValues = (from key in db.ResourceKey.AsNoTracking()
                               join value in db.ResourceValue.AsNoTracking() on key.Id equals value.ResourceKeyId
                               where key.ResourceCategoryId == categoryId && value.IsBaseValue && value.ResourceCultureId == cultureId
                               select new ResKeyValue { Key = key.Key, Value = value.Value })
                    .ToList();
            }
        }

        private void BindControls()
        {
            // The header shows the category caption, or nothing when the caption is null.
            lblHeader.Text = _resourceCategory.Caption ?? "";

            if (_customer.IsSystemSourceCustomer && _adminUser.IsSuperAdmin)
            {
                // A missing or blank value becomes empty text.
                if (!String.IsNullOrWhiteSpace(_baseValues.FirstOrDefault(x => x.Key == _privacy_Title)?.Value))
                    txtTitle.Text = _baseValues.FirstOrDefault(x => x.Key == _privacy_Title)?.Value;
                else
                    txtTitle.Text = "";

                if (!String.IsNullOrWhiteSpace(_baseValues.FirstOrDefault(x => x.Key == _privacy_Ingress)?.Value))
                    txtIngress.Text = _baseValues.FirstOrDefault(x => x.Key == _privacy_Ingress)?.Value;
                else
                    txtIngress.Text = "";

                if (!String.IsNullOrWhiteSpace(_baseValues.FirstOrDefault(x => x.Key == _privacy_Body)?.Value))
                    txtBody.Text = _baseValues.FirstOrDefault(x => x.Key == _privacy_Body)?.Value;
                else
                    txtBody.Text = "";
            }

        }

        protected void rblCultures_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // GetData already ran in Page_Load with the new selection, so rebinding alone shows
            // the new language.
            BindControls();
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            using (var ctx = new PriroroContext())
            {
                string txtOfTitle = txtTitle.Text;
                string txtOfIngress = txtIngress.Text;
                string txtOfBody = txtBody.Text;

                // Saves to the language currently selected in the list.
                Guid cultureId = new Guid(rblCultures.SelectedValue);

                IQueryable<ResourceKey> resourceKeys = ctx.ResourceKey.Where(rk => rk.ResourceCategoryId == new Guid(_resourceCategoryId));
                List<ResourceKey> originalList = resourceKeys.ToList();
                ResourceKey keyTitle = originalList.Single(x => x.Key == _privacy_Title);
                ResourceKey keyIngress = originalList.Single(x => x.Key == _privacy_Ingress);
                ResourceKey keyBody = originalList.Single(x => x.Key == _privacy_Body);

                // Writes happen only for a super admin of the system source customer; otherwise
                // SaveChanges finds nothing to save.
                if (_customer.IsSystemSourceCustomer && _adminUser.IsSuperAdmin)
                {
                    // An existing base value for this key and language is updated in place;
                    // otherwise a new one is added.
                    var titleValue = ctx.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyTitle.Id && x.ResourceCultureId == cultureId && x.IsBaseValue);
                    if (titleValue != null)
                        titleValue.Value = txtOfTitle;
                    else
                    {
                        titleValue = CreateNewResourceValue(txtOfTitle, true, cultureId, keyTitle.Id, _customer.Id);
                        ctx.ResourceValue.Add(titleValue);
                    }

                    var ingressValue = ctx.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyIngress.Id && x.ResourceCultureId == cultureId && x.IsBaseValue);
                    if (ingressValue != null)
                        ingressValue.Value = txtOfIngress;
                    else
                    {
                        ingressValue = CreateNewResourceValue(txtOfIngress, true, cultureId, keyIngress.Id, _customer.Id);
                        ctx.ResourceValue.Add(ingressValue);
                    }

                    var bodyValue = ctx.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == keyBody.Id && x.ResourceCultureId == cultureId && x.IsBaseValue);
                    if (bodyValue != null)
                        bodyValue.Value = txtOfBody;
                    else
                    {
                        bodyValue = CreateNewResourceValue(txtOfBody, true, cultureId, keyBody.Id, _customer.Id);
                        ctx.ResourceValue.Add(bodyValue);
                    }
                }
                // A single SaveChanges commits all three values together.
                ctx.SaveChanges();
            }

        }



        /// <summary>
        /// Builds an unsaved value row with a fresh id; the caller adds it to the context.
        /// </summary>
        private ResourceValue CreateNewResourceValue(string newTitle, bool isBaseValue, Guid cultureId, Guid resourceKeyId, Guid customerId)
        {
            var result = new ResourceValue()
            {
                Id = Guid.NewGuid(),
                Value = newTitle,
                IsBaseValue = isBaseValue,
                ResourceCultureId = cultureId,
                ResourceKeyId = resourceKeyId,
                CustomerId = customerId
            };

            return result;
        }
    }
}
