/*
 * Code-behind for a super-admin page that edits one customer's licence settings, catalog
 * memberships and single-template subscriptions. Each request checks access, then GetData loads
 * the system source customer, the customer's catalog links, the subscribable templates and the
 * customer's subscriptions into fields that the binding and save handlers read. The first load
 * binds the grids and fills the form from the database. Saving writes the licence fields, then
 * adds or removes catalog links and the subscriptions of the templates in those catalogs. A
 * warning step comes first when an unchecked catalog that is stored and has templates would be
 * removed.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Model;
using System.Data;
using eDocument.Core.Web;

namespace eDocument.Server.Administrator.Consumer
{
    using Subscription = global::eDocument.Model.Subscription;
    public partial class CustomerAdministration : Page
    {
        /// <summary>
        /// Catalog links stored for the edited customer, loaded by GetData; row binding ticks
        /// matching catalogs, and the save paths compare grid rows against it to tell new links
        /// from stored ones.
        /// </summary>
        private List<ConsumerOnTemplateCatalog> _consumerOnCatalogs;
        /// <summary>
        /// Templates of the system source customer offered for single subscription, one entry per
        /// joined row, ordered by category caption then template name.
        /// </summary>
        private List<TemplateWithCategory> _singleTemplates;
        /// <summary>
        /// Subscriptions made by the system source customer for the edited customer, loaded
        /// untracked; BindGrid uses them to pick which single templates to list.
        /// </summary>
        private List<Subscription> _allCustomerSubscriptions;
        /// <summary>
        /// The one customer flagged as the system source, owner of the catalogs and templates
        /// offered here; set on every request by GetData.
        /// </summary>
        private Customer _aldefenOrg = null;

        /// <summary>
        /// Access is checked twice: first by Authorizor, then by requiring the signed-in admin user
        /// to be a super admin.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so the rest of the handler
            // does not run for a refused user.
            if (!Authorizor.IsAuthorized(false, false))
                Response.Redirect("~/Forbidden.aspx");

            // These panels start hidden on every request; they show only when a handler later in
            // the same request makes them visible.
            lblMessage.Visible = false;
            pnlAddTemplatesModalPopup.Visible = false;
            pnlWarn.Visible = false;

            using (var db = new PriroroContext())
            {
                // Single throws when no admin user, or more than one, has the signed-in name.
                var adminUser = db.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);

                if (!adminUser.IsSuperAdmin)
                    Response.Redirect("~/Forbidden.aspx");
            }

            // This runs on every request, postbacks included, because the save handlers and
            // row-bound handlers read these fields, and _aldefenOrg appears in their queries.
            GetData();

            // Catalogs are bound only on the first load; on postback the grid rows, with their ids
            // and checkboxes, come back from view state.
            gvCatalogList.Visible = true;

            if (!IsPostBack)
            {
                BindGrid();
                GetInfo();
            }
           
            // The second designer limit is shown only while the designer module is ticked, and a
            // stored 0 is raised to 1 so an enabled module never starts with a zero limit.
            divMaxDesigners2.Visible = false;
            foreach (ListItem item in additionalModules.Items)
            {
                if (item.Value.ToLower() == "designer")
                {
                    if (item.Selected)
                    {
                        divMaxDesigners2.Visible = true;
                        txtLicenseMaxDesigner2AdminUserCount.Text =
                          txtLicenseMaxDesigner2AdminUserCount.Text == "0"
                            ? "1"
                            : txtLicenseMaxDesigner2AdminUserCount.Text;
                    }
                }
            }
        }
        /// <summary>
        /// Fills the form from the stored customer; called only on the first load, so later
        /// postbacks keep what the user typed.
        /// </summary>
        private void GetInfo()
        {
            using (var db = new PriroroContext())
            {
                var customerId = GetConsumerId();
                var selectedCustomer = db.Customers.Single(c => c.Id == customerId);

                lblCustomerName.Text = selectedCustomer.Name;

                checkIsActiveLicense.Checked = selectedCustomer.IsLicenseActive;

                LicenseInfo licenseInfo = null;
                // Licence info is fetched only when a key exists; without it licenseInfo stays
                // null and every module checkbox is cleared below.
                if (selectedCustomer.LicenseKey != null)
                {
                    licenseInfo = ApiWrapper.GetLicenseInfo(this.User, selectedCustomer.Id);
                }

                foreach (ListItem item in additionalModules.Items)
                {
                    item.Selected = licenseInfo != null && licenseInfo.ContainsModule(item.Value);
                }

                txtMachineName.Text = selectedCustomer.LicenseKeyActivatedOnMachineName;

                btnClearLicenseMachineName.Enabled =
                    !string.IsNullOrWhiteSpace(selectedCustomer.LicenseKeyActivatedOnMachineName);

                // Only these two operation models set the radio list; any other model leaves its
                // selection and the key and machine-name blocks as declared in the markup.
                if (selectedCustomer.OperationModel == OperationModels.WebServiceV3)
                {
                    rblInstallationType.SelectedValue = "cloud";
                    divLicenseKey.Visible = false;
                    divMachineName.Visible = false;
                }
                else if (selectedCustomer.OperationModel == OperationModels.SkjemaRouting)
                {
                    rblInstallationType.SelectedValue = "onprem";
                    divLicenseKey.Visible = true;
                    divMachineName.Visible = true;
                }

                txtLicenseKey.Text = selectedCustomer.LicenseKey?.ToString();

                txtLicenseMaxActiveFormsCount.Text = selectedCustomer.LicenseMaxActiveFormsCount.ToString();

                txtLicenseMaxPriroroCaseAdminUserCount.Text = selectedCustomer.LicenseMaxPriroroCaseAdminUserCount.ToString();

                txtLicenseMaxAdminUserCount.Text = selectedCustomer.LicenseMaxAdminUserCount.ToString();

                txtLicenseMaxOrganizationCount.Text = selectedCustomer.LicenseMaxCustomerCount.ToString();

                txtLicenseMaxDesignerAdminUserCount.Text = selectedCustomer.LicenseMaxDesignerAdminUserCount.ToString();

                txtLicenseMaxDesigner2AdminUserCount.Text = selectedCustomer.LicenseMaxDesigner2AdminUserCount.ToString();

                CultureChooser1.SelectedCultures = selectedCustomer.AvailableCultures;
                
                checkIsPrivate.Checked = selectedCustomer.IsPrivate;
            }
        }

        /// <summary>
        /// Reloads the shared fields; the save and delete handlers call it again after writing so
        /// the rebinding sees the new state.
        /// </summary>
        private void GetData()
        {
            var customerId = GetConsumerId();

            using (var db = new PriroroContext())
            {
                // SingleOrDefault throws if more than one customer has the flag; with none, the
                // user is sent to the Forbidden page with a reason.
                _aldefenOrg = db.Customers.SingleOrDefault(c => c.IsSystemSourceCustomer);

                if (_aldefenOrg == null) Response.Redirect("~/Forbidden.aspx?reason=mustSetIsSystemSourceCustomer");

                _consumerOnCatalogs = db.ConsumerOnTemplateCatalog.Where(cOnCatalog => cOnCatalog.ConsumerId == customerId).ToList();

                _singleTemplates = GetTemplatesWithCategories(db);

                // AsNoTracking gives read-only copies; these are used only for lookups, never
                // saved.
                _allCustomerSubscriptions = db.Subscriptions.AsNoTracking().Where(s => s.CreatedByCustomerId == _aldefenOrg.Id && s.SubscribedByCustomerId == customerId).ToList();
            }
        }

        /// <summary>
        /// The templates of the system source customer that single subscriptions can be made to,
        /// by category and name.
        /// </summary>
        private List<TemplateWithCategory> GetTemplatesWithCategories(PriroroContext db)
        {
            var ownerId = _aldefenOrg.Id;
            // Left join on category: a subscription with no category, or a category id that
            // matches nothing, yields an empty caption, so those templates sort first. A template
            // appears once for each of the owner's own subscriptions to it, and deleted templates
            // are left out.
            return (from template in db.Templates.AsNoTracking()
                    join subscription in db.Subscriptions.AsNoTracking() on template.Id equals subscription.TemplateId
                    join category in db.Category.AsNoTracking() on subscription.CategoryId equals (Guid?)category.Id into categories
                    from category in categories.DefaultIfEmpty()
                    where template.CustomerId == ownerId && subscription.SubscribedByCustomerId == ownerId && !template.IsDeleted
                    orderby (category == null ? string.Empty : category.Caption), template.Name
                    select new TemplateWithCategory
                    {
                        templateId = template.Id,
                        templateName = template.Name,
                        categoryName = category == null ? string.Empty : category.Caption,
                        formId = template.FormId
                    }).ToList();
        }

        /// <summary>
        /// Binds the catalog grid and the list of single subscriptions from the fields GetData
        /// filled, so GetData must run first.
        /// </summary>
        private void BindGrid()
        {
            using (var db = new PriroroContext())
            {
                var customerId = GetConsumerId();
                // Only catalogs created by the system source customer are listed; the inner join
                // with Customers drops any catalog whose creator row does not exist.
                var catalogs = db.TemplateCatalog.AsNoTracking().Join(db.Customers, templateCatalog => templateCatalog.CreatedByConsumerId, customer => customer.Id, (templateCatalog, customer) => new { templateCatalog, customer })
                    .Where(x => x.templateCatalog.CreatedByConsumerId == _aldefenOrg.Id)
                    .OrderBy(x => x.templateCatalog.Name)
                    .Select(x => new TemplateCatalog
                    {
                        Id = x.templateCatalog.Id,
                        Name = x.templateCatalog.Name,
                        CreatedByConsumerId = x.templateCatalog.CreatedByConsumerId
                    });

                gvCatalogList.DataSource = catalogs.AsNoTracking().ToArray();
                gvCatalogList.DataBind();

                // The repeater lists each offered template the customer subscribes to; e.g.
                // offered templates A, B, C with customer subscriptions for A and C give rows A
                // and C, in the offered order.
                if (_singleTemplates != null)
                {
                    var subscriptions = new List<TemplateWithCategory>();

                    foreach (var templateWithCategory in _singleTemplates)
                    {
                        if (_allCustomerSubscriptions.Any(s => s.TemplateId == templateWithCategory.templateId ))
                        {
                            subscriptions.Add(templateWithCategory);
                        }
                    }

                    repeaterSingleSubscriptions.DataSource = subscriptions;
                    repeaterSingleSubscriptions.DataBind();
                }
            }
        }

        /// <summary>
        /// Ticks the checkbox of each catalog already linked to the customer, so the grid reflects
        /// stored state when first shown.
        /// </summary>
        protected void gvCatalogList_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
                return;

            TemplateCatalog catalog = (TemplateCatalog)e.Row.DataItem;

            if (_consumerOnCatalogs != null && _consumerOnCatalogs.Any(x => x.CatalogId == catalog.Id))
            {
                CheckBox chkRow = (CheckBox)e.Row.FindControl("chkRow");
                chkRow.Checked = true;
            }
        }

        /// <summary>
        /// If the save would remove a stored catalog that holds templates, the warning panel is
        /// shown and the save waits for its confirm button; otherwise the confirm handler runs at
        /// once.
        /// </summary>
        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            if (IsCatalogRemoved())
            {
                pnlWarn.Visible = true;
            }
            else
            {
                btnConfirmSave_OnClick(null, null);
            }
        }
        /// <summary>
        /// Overwrites the customer's licence fields from the form and refreshes the session copy of
        /// the customer afterwards.
        /// </summary>
        private void SaveCustomerInfo()
        {
            using (var db = new PriroroContext())
            {
                var customerId = GetConsumerId();
                var selectedCustomer = db.Customers.Single(c => c.Id == customerId);

                // Modules are stored as values each followed by a pipe, e.g. designer and case
                // give "designer|case|"; the Contains check skips a value already in the string.
                selectedCustomer.AdditionalModules = string.Empty;
                foreach (ListItem item in additionalModules.Items)
                {
                    if (item.Selected && !selectedCustomer.AdditionalModules.Contains(item.Value))
                        selectedCustomer.AdditionalModules = selectedCustomer.AdditionalModules + item.Value + "|";
                }

                var isCloudService = rblInstallationType.SelectedValue == "cloud";
                if (isCloudService)
                    selectedCustomer.OperationModel = OperationModels.WebServiceV3;
                else
                    selectedCustomer.OperationModel = OperationModels.SkjemaRouting;

                // int.Parse throws FormatException on empty or non-numeric text, and the save
                // stops before SaveChanges.
                selectedCustomer.LicenseMaxActiveFormsCount = int.Parse(txtLicenseMaxActiveFormsCount.Text);

                selectedCustomer.LicenseMaxAdminUserCount = int.Parse(txtLicenseMaxAdminUserCount.Text);

                selectedCustomer.LicenseMaxDesignerAdminUserCount =
                    int.Parse(txtLicenseMaxDesignerAdminUserCount.Text);

                selectedCustomer.LicenseMaxDesigner2AdminUserCount = int.Parse(txtLicenseMaxDesigner2AdminUserCount.Text);

                selectedCustomer.LicenseMaxPriroroCaseAdminUserCount = int.Parse(txtLicenseMaxPriroroCaseAdminUserCount.Text);

                selectedCustomer.LicenseMaxCustomerCount = int.Parse(txtLicenseMaxOrganizationCount.Text);

                selectedCustomer.IsLicenseActive = checkIsActiveLicense.Checked;

                selectedCustomer.IsPrivate = checkIsPrivate.Checked;

                selectedCustomer.AvailableCultures = CultureChooser1.SelectedCultures;

                db.SaveChanges();

                // An untracked reload keeps the session copy detached from the disposed context.
                SessionData.CurrentConsumer = db.Customers.AsNoTracking().Single(c => c.Id == customerId);
            }
        }

        /// <summary>
        /// Customer info is saved before the catalog setup, each in its own context, and the
        /// confirmation panel replaces the warning.
        /// </summary>
        protected void btnConfirmSave_OnClick(object sender, EventArgs e)
        {
            SaveCustomerInfo();
            SaveCatalogSetup();
            pnlWarn.Visible = false;
            pnlConfirmSave.Visible = true;
        }

        /// <summary>
        /// Returns true for the first grid row whose checkbox is cleared, whose catalog is in the
        /// stored links and whose catalog holds at least one template; the loop returns on its
        /// first template. The context is disposed without SaveChanges, so only the returned value
        /// matters.
        /// </summary>
        private bool IsCatalogRemoved()
        {
            Guid selectedConsumer = GetConsumerId();
            using (PriroroContext db = new PriroroContext())
            {
                var selectedCustomer = db.Customers.Single(c => c.Id == selectedConsumer);
                var allCustomerSubscriptions = db.Subscriptions.Where(s => s.SubscribedByCustomerId == selectedConsumer);


                foreach (GridViewRow row in gvCatalogList.Rows)
                {
                    if (row.RowType != DataControlRowType.DataRow) continue;

                    // The first cell holds the catalog id as text; new Guid throws if it is not a
                    // GUID.
                    var catalogIdGuid = new Guid(row.Cells[0].Text);
                    var checkBox = row.Cells[0].FindControl("chkRow") as CheckBox;
                    var catalogInDb = _consumerOnCatalogs.Any(x => x.CatalogId == catalogIdGuid);

                    if (checkBox != null && checkBox.Checked)
                    {
                        // Do nothing
                    }
                    else
                    {
                        if (catalogInDb)
                        {
                            db.ConsumerOnTemplateCatalog.Remove(db.ConsumerOnTemplateCatalog.Single(t => t.CatalogId == catalogIdGuid && t.ConsumerId == selectedConsumer));

                            var templatesInCatalog = db.TemplateOnTemplateCatalog.Where(tOnCatalog => tOnCatalog.TemplateCatalogId == catalogIdGuid).ToList();

                            foreach (var templateOnCatalog in templatesInCatalog)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// For each catalog row: a newly ticked catalog gets a stored link and a subscription for
        /// each of its templates the customer lacks; a cleared catalog that was stored loses its
        /// link and the customer's subscriptions to its templates.
        /// </summary>
        private void SaveCatalogSetup()
        {
            Guid selectedConsumer = GetConsumerId();
            using (PriroroContext db = new PriroroContext())
            {
                var selectedCustomer = db.Customers.Single(c => c.Id == selectedConsumer);
                var allCustomerSubscriptions = db.Subscriptions.Where(s => s.SubscribedByCustomerId == selectedConsumer);

                foreach (GridViewRow row in gvCatalogList.Rows)
                {
                    if (row.RowType != DataControlRowType.DataRow) continue;

                    var catalogIdGuid = new Guid(row.Cells[0].Text);
                    var checkBox = row.Cells[0].FindControl("chkRow") as CheckBox;
                    var catalogInDb = _consumerOnCatalogs.Any(x => x.CatalogId == catalogIdGuid);

                    if (checkBox != null && checkBox.Checked)
                    {
                        if (_consumerOnCatalogs == null || !catalogInDb)
                        {
                            var consumerOnTemplateCatalog = new ConsumerOnTemplateCatalog();
                            consumerOnTemplateCatalog.CatalogId = catalogIdGuid;
                            consumerOnTemplateCatalog.ConsumerId = selectedConsumer;

                            db.ConsumerOnTemplateCatalog.Add(consumerOnTemplateCatalog);

                            // The link is saved before subscriptions are made; CreateSubscription
                            // also saves, so each new subscription is stored at once.
                            db.SaveChanges();

                            var templatesInCatalog = db.TemplateOnTemplateCatalog.Where(tOnCatalog => tOnCatalog.TemplateCatalogId == catalogIdGuid).ToList();

                            foreach (var template in templatesInCatalog)
                            {
                                // allCustomerSubscriptions is a query run anew on each Any, so
                                // subscriptions saved earlier in this loop are seen and a template
                                // listed twice is subscribed only once.
                                if (!allCustomerSubscriptions.Any(s => s.TemplateId == template.TemplateId))
                                    CreateSubscription(db, template.TemplateId, selectedCustomer);
                            }
                        }
                    }

                    else
                    {
                        if (catalogInDb)
                        {
                            db.ConsumerOnTemplateCatalog.Remove(db.ConsumerOnTemplateCatalog.Single(t => t.CatalogId == catalogIdGuid && t.ConsumerId == selectedConsumer));

                            var templatesInCatalog = db.TemplateOnTemplateCatalog.Where(tOnCatalog => tOnCatalog.TemplateCatalogId == catalogIdGuid).ToList();

                            foreach (var template in templatesInCatalog)
                            {
                                // Single requires exactly one subscription per template for this
                                // customer and throws otherwise; subscriptions are removed
                                // whichever catalog or single choice created them.
                                if (allCustomerSubscriptions.Any(s => s.TemplateId == template.TemplateId))
                                    db.Subscriptions.Remove(db.Subscriptions.Single(s => s.TemplateId == template.TemplateId && s.SubscribedByCustomerId == selectedConsumer));
                            }

                            db.SaveChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds and saves one subscription of the customer to a template, created by the system
        /// source customer and not yet active on the subscriber side.
        /// </summary>
        private void CreateSubscription(PriroroContext db, Guid templateId, Customer customer)
        {
            Guid? formBoxId = null;

            var formboxes = db.FormBoxes.Where(box => box.CustomerId == customer.Id);

            // A form box is set only when the customer has exactly one; with none or several the
            // subscription gets no form box.
            if (formboxes.Count() == 1)
                formBoxId = formboxes.Single().Id;

            // A default mail receipt is attached when one exists; with none, MailReceiptId is left
            // unset.
            var defaultMailReceipt = GetDefaultMailReceipt(customer.Id, db);

            var subscription = new Subscription
            {
                Id = Guid.NewGuid(),
                SubscribedByCustomerId = customer.Id,
                CreatedOn = DateTime.Now,
                TemplateId = templateId,
                DestinationSystemId = customer.DestinationSystemId,
                CreatedByCustomerId = _aldefenOrg.Id,
                SubscriberIsActive = false,
                PublisherIsActive = true,
                Comment = "",
                DifiSign = false,
                PropertyBag = "",
                AvailableCultures = "",
                ProcessMode = ProcessMode.Manually,
                SignMode = SignMode.Manually,
                SignObject = SignObject.Form,
                FormBoxId = formBoxId
            };

            if (defaultMailReceipt != null)
                subscription.MailReceiptId = defaultMailReceipt.Id;

            db.Subscriptions.Add(subscription);

            db.SaveChanges();
        }

        /// <summary>
        /// Returns the customer's first mail receipt marked default, or null when none is; with
        /// several defaults there is no ordering, so any one of them may come back.
        /// </summary>
        public static MailReceipt GetDefaultMailReceipt(Guid customerId, PriroroContext db)
        {
            return db.MailReceipts.AsNoTracking().FirstOrDefault(m => m.CustomerId == customerId && m.IsDefault);
        }

        // pnlAddTemplatesModalPopup
        protected void btnEditSingleTemplates_Click(object sender, EventArgs e)
        {
            // Opens the popup listing every offered template; row binding ticks those already
            // subscribed.
            var customerId = GetConsumerId();

            pnlAddTemplatesModalPopup.Visible = true;

            gvTemplateListPopup.DataSource = _singleTemplates;
            gvTemplateListPopup.DataBind();
        }

        /// <summary>
        /// Syncs single subscriptions with the popup checkboxes: ticked templates get a
        /// subscription if missing, cleared ones lose every subscription the system source made for
        /// this customer to that template.
        /// </summary>
        protected void btnAddTemplatesSave_OnClick(object sender, EventArgs e)
        {
            var customerId = GetConsumerId();

            using (var db = new PriroroContext())
            {
                var selectedCustomer = db.Customers.Single(c => c.Id == customerId);

                var allCustomerSubscriptions = db.Subscriptions.Where(s => s.CreatedByCustomerId == _aldefenOrg.Id && s.SubscribedByCustomerId == customerId);

                foreach (GridViewRow row in gvTemplateListPopup.Rows)
                {
                    Guid templateId;
                    // Rows whose first cell is not a GUID are skipped.
                    if (!Guid.TryParse(row.Cells[0].Text, out templateId))
                        continue;

                    var checkBox = row.Cells[0].FindControl("chkRow") as CheckBox;
                    if (checkBox != null && checkBox.Checked)
                    {
                        if (!allCustomerSubscriptions.Any(x => x.TemplateId == templateId))
                        {
                            // CreateSubscription saves immediately, so the query above sees the
                            // new row on later Any checks.
                            CreateSubscription(db, templateId, selectedCustomer);
                        }
                    }
                    else
                    {
                        if (checkBox != null && !checkBox.Checked)
                        {
                            db.Subscriptions.RemoveRange(allCustomerSubscriptions.Where(s => s.TemplateId == templateId).ToList());
                        }
                    }
                }
                db.SaveChanges();
            }

            pnlAddTemplatesModalPopup.Visible = false;

            // Page_Load ran GetData before this change, so the fields are reloaded and the grids
            // rebound to show it.
            GetData();

            BindGrid();
        }

        /// <summary>
        /// Opens a context and queries once per row to tick templates the customer subscribes to
        /// through the system source customer.
        /// </summary>
        protected void gvTemplateListPopup_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
                return;

            var customerId = GetConsumerId();

            TemplateWithCategory template = ((TemplateWithCategory)e.Row.DataItem);

            using (var db = new PriroroContext())
            {
                var allCustomerSubscriptions = db.Subscriptions.Where(s => s.CreatedByCustomerId == _aldefenOrg.Id && s.SubscribedByCustomerId == customerId);

                if (allCustomerSubscriptions.Any(x => x.TemplateId == template.templateId))
                {
                    CheckBox chkRow = (CheckBox)e.Row.FindControl("chkRow");
                    chkRow.Checked = true;
                }
            }
        }

        protected void btnDeleteSubscription_OnClick(object sender, EventArgs e)
        {
            var selectedConsumer = GetConsumerId();

            // The link button's CommandArgument carries the template id; Single throws unless the
            // customer has exactly one subscription to it.
            var templateId = new Guid((sender as LinkButton).CommandArgument);

            using (PriroroContext db = new PriroroContext())
            {
                db.Subscriptions.Remove(db.Subscriptions.Single(s => s.TemplateId == templateId && s.SubscribedByCustomerId == selectedConsumer));
                db.SaveChanges();
            }

            GetData();

            BindGrid();
        }

        /// <summary>
        /// Before output, groups the popup rows by category: a header row with an arrow, the
        /// caption and a counter is inserted before the first row of each new category, and every
        /// template row is hidden and tagged with its category. Grouping works because the
        /// templates are sorted by category.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (gvTemplateListPopup.Controls != null && gvTemplateListPopup.Controls.Count > 0)
            {
                string category = String.Empty;

                var table = (System.Web.UI.WebControls.Table)gvTemplateListPopup.Controls[0];

                foreach (GridViewRow row in gvTemplateListPopup.Rows)
                {
                    var categoryValue = (row.FindControl("category") as HiddenField);
                    // Each row carries its category in a hidden field; category starts empty, so
                    // rows with no category get no header.
                    string nextCategory = categoryValue.Value;

                    if (category.CompareTo(nextCategory) != 0)
                    {
                        int columnsCount = gvTemplateListPopup.Columns.Count;
                        int rowIndex = table.Rows.GetRowIndex(row);

                        var newRow = new GridViewRow(rowIndex, rowIndex, DataControlRowType.DataRow, DataControlRowState.Normal);
                        newRow.Attributes.Add("data-jscomponent", "toggleRow");

                        var arrowCell = new TableCell();
                        // This evaluates to 1; with 6 columns, the arrow spans 1 column and the
                        // caption and counter cells span 6 - 4 = 2 each.
                        arrowCell.ColumnSpan = columnsCount - (columnsCount - 1);
                        arrowCell.Text = "<div class='skjema-admin__table__list-td skjema-admin__table__list-td--thin'><span class='budicon budicon-chevron-right skjema-admin__icon__big-and-bold'></span></div>";

                        var categoryCell = new TableCell();
                        categoryCell.ColumnSpan = columnsCount - 4;
                        categoryCell.Text = "<div class='skjema-admin__table__list-td skjema-admin__table__list-td--thin skjema-admin__nbr skjema-admin__nbl'>" + HttpUtility.HtmlEncode(nextCategory) + "</div>";
                        categoryCell.CssClass = "";

                        var nextCell = new TableCell();
                        nextCell.ColumnSpan = columnsCount - 4;
                        // Whitespace is removed to make the matching key, e.g. "Health Forms"
                        // becomes "HealthForms", the same value the rows get below.
                        nextCell.Text = "<div class='skjema-admin__table__list-td skjema-admin__table__list-td--thin'><div class='skjema-admin__table__row-counter' data-counterForCategory=\""+HttpUtility.HtmlAttributeEncode(Regex.Replace(nextCategory, @"\s+", ""))+"\"></div></div>";
                        nextCell.CssClass = "";

                        newRow.Cells.Add(arrowCell);
                        newRow.Cells.Add(categoryCell);
                        newRow.Cells.Add(nextCell);

                        // The index is taken after earlier insertions, so each header lands just
                        // above the row that starts its category.
                        table.Controls.AddAt(rowIndex, newRow);

                        category = nextCategory;
                    }

                    row.CssClass = "d-none";
                    row.Attributes.Add("data-belongsToCategory", Regex.Replace(nextCategory, @"\s+", ""));
                }
            }

            base.Render(writer);
        }

        /// <summary>
        /// A non-blank ConsumerID in the query string wins over the session value; new Guid throws
        /// FormatException if it is not a valid GUID.
        /// </summary>
        private Guid GetConsumerId()
        {
            Guid id;
            if (!string.IsNullOrWhiteSpace(Request.QueryString["ConsumerID"]))
                id = new Guid(Request.QueryString["ConsumerID"]);
            else id = SessionData.ConsumerID;

            return id;
        }

        /// <summary>
        /// Shows the licence key and machine name only for on-premises installation; this changes
        /// visibility only, and nothing is saved until the save button.
        /// </summary>
        protected void rblInstallationType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblInstallationType.SelectedValue == "onprem")
            {
                divLicenseKey.Visible = true;
                divMachineName.Visible = true;
            }
            else
            {
                divLicenseKey.Visible = false;
                divMachineName.Visible = false;
            }
        }

        /// <summary>
        /// Clears where and by whom the licence key was activated, saving straight away and
        /// disabling the button since there is nothing left to clear.
        /// </summary>
        protected void btnClearLicenseMachineName_OnClick(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var customerId = GetConsumerId();
                var selectedCustomer = db.Customers.Single(c => c.Id == customerId);

                selectedCustomer.LicenseKeyActivatedOnMachineName = null;
                selectedCustomer.LicenseKeyActivatedByAdminUserEmail = null;
                selectedCustomer.LicenseKeyActivatedOn = null;

                btnClearLicenseMachineName.Enabled = false;
                txtMachineName.Text = null;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Closes the confirmation panel shown after a save.
        /// </summary>
        protected void btnOk_OnClick(object sender, EventArgs e)
        {
            pnlConfirmSave.Visible = false;
        }

        /// <summary>
        /// Closes the warning without saving; the catalog checkboxes keep what the user set.
        /// </summary>
        protected void btnAbortSave_OnClick(object sender, EventArgs e)
        {
            pnlWarn.Visible = false;
        }
    }
}
