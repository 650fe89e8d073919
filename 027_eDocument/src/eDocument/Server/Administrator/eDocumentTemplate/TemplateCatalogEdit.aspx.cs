/*
 * Lets a super administrator edit one template catalogue: its name, its shared flag and which of
 * the current customer's templates belong to it. Page_Load checks access and reloads the catalogue
 * and its template links on every request. The grid is bound only on first load and after a save,
 * so on postback the ticked boxes come from view state. On save, each grid row is compared with
 * the links loaded at the start of the request. Newly ticked templates are linked, and ticked
 * templates get subscriptions for the catalogue's consumers that lack one. Unticked templates lose
 * their link and the subscriptions the current customer created for those consumers, and Render
 * groups the rows under collapsible category header rows.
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
using eDocument.Server.Administrator.Consumer;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    using Subscription = global::eDocument.Model.Subscription;
    using TemplateCatalog = global::eDocument.Model.TemplateCatalog;
    public partial class TemplateCatalogEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Parsed from the templateCatalogId query string on every request; new Guid throws if the
        /// value is absent or malformed.
        /// </summary>
        private Guid _templateCatalogId;
        private TemplateCatalog _catalog;
        /// <summary>
        /// Read by GetData before any click handler runs, so inside btnSave_OnClick it describes
        /// the links as they stood when the request began, not the edits being saved.
        /// </summary>
        private IEnumerable<TemplateOnTemplateCatalog> _templatesOnCatalog;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the request, so the later steps run only
            // for users who pass this check and the super-admin check below.
            if(!Authorizor.IsAuthorized(false, false))
                Response.Redirect("~/Forbidden.aspx");
            _templateCatalogId = new Guid(Request.QueryString["templateCatalogId"]);
            using(var ctx = new PriroroContext()) {
                // Single throws if the signed-in name matches no admin user, or more than one.
                var adminUser = ctx.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                if(!adminUser.IsSuperAdmin)
                    Response.Redirect("~/Forbidden.aspx");
            }
            // Runs on postbacks too, so row binding and the save handler see current data; binding
            // only on first load keeps the posted text and checkbox values from being overwritten.
            GetData();
            if(!IsPostBack) {
                BindControls();
            }
        }

        private void GetData()
        {
            using(var ctx = new PriroroContext()) {
                // Single throws when the id names no catalogue; ToList materializes the links so
                // they stay usable after the context is disposed.
                _catalog = ctx.TemplateCatalog.Single(tc => tc.Id == _templateCatalogId);
                _templatesOnCatalog = ctx.TemplateOnTemplateCatalog.Where(tOnCatalog => tOnCatalog.TemplateCatalogId == _catalog.Id).ToList();
            }
        }

        /// <summary>
        /// Shows the catalogue's name and sharing, and lists the customer's templates by category
        /// (the order Render relies on), checked where the template is on the catalogue.
        /// </summary>
        private void BindControls()
        {
            txtTemplateCatalogName.Text = _catalog.Name;
            checkIsSharedWithSeveral.Checked = _catalog.IsSharedWithSeveral;
            using(var ctx = new PriroroContext()) {
                var customerId = SessionData.ConsumerID;
                // Keeps only non-deleted templates that the current customer owns and also
                // subscribes to. The left join keeps templates without a category and gives them
                // an empty caption, which sorts before every named category.
                var templates = (from template in ctx.Templates.AsNoTracking()
                                 join subscription in ctx.Subscriptions.AsNoTracking() on template.Id equals subscription.TemplateId
                                 join category in ctx.Category.AsNoTracking() on subscription.CategoryId equals (Guid?)category.Id into categories
                                 from category in categories.DefaultIfEmpty()
                                 where template.CustomerId == customerId && subscription.SubscribedByCustomerId == customerId && !template.IsDeleted
                                 orderby (category == null ? string.Empty : category.Caption), template.Name
                                 select new TemplateWithCategory {
                                     templateId = template.Id,
                                     templateName = template.Name,
                                     categoryName = category == null ? string.Empty : category.Caption,
                                     formId = template.FormId
                                 }).ToList();
                gvTemplatesOnCatalog.DataSource = templates;
                gvTemplatesOnCatalog.DataBind();
            }
        }

        protected void gvTemplatesOnCatalog_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows carry no data item.
            if(e.Row.RowType != DataControlRowType.DataRow)
                return;
            var template = (TemplateWithCategory)e.Row.DataItem;
            // Ticks the row when the template is already linked to the catalogue; other rows stay
            // as the markup renders them.
            if(_templatesOnCatalog.Any(x => x.TemplateId == template.templateId)) {
                var checkBox = (CheckBox)e.Row.FindControl("chkRow");
                checkBox.Checked = true;
            }
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            using(var ctx = new PriroroContext()) {
                // Reloaded in this context so that the edits are tracked; the copy from GetData
                // came from a context already disposed.
                _catalog = ctx.TemplateCatalog.Single(tc => tc.Id == _templateCatalogId);
                if(txtTemplateCatalogName.Text != _catalog.Name) {
                    _catalog.Name = txtTemplateCatalogName.Text;
                }
                _catalog.IsSharedWithSeveral = checkIsSharedWithSeveral.Checked;
                ctx.SaveChanges();
                // The consumers linked to the catalogue, read once and reused for every row.
                var consumersOnCatalog = ctx.ConsumerOnTemplateCatalog.Where(cOnCatalog => cOnCatalog.CatalogId == _catalog.Id).Select(x => new {consumerId = x.ConsumerId}).ToList();
                foreach(GridViewRow row in gvTemplatesOnCatalog.Rows) {
                    if(row.RowType != DataControlRowType.DataRow)
                        continue;
                    // The first cell's text holds the template id and must parse as a Guid.
                    var templateId = new Guid(row.Cells[0].Text);
                    var chkRow = (row.Cells[0].FindControl("chkRow")) as CheckBox;
                    // True when the template was linked at the start of the request.
                    var templateOnCatalog = _templatesOnCatalog.Any(x => x.TemplateId == templateId);
                    if(chkRow != null && chkRow.Checked) {
                        // Adding only when absent avoids a duplicate link; each new link is saved
                        // at once.
                        if(!templateOnCatalog) {
                            var origin = new TemplateOnTemplateCatalog();
                            origin.TemplateCatalogId = _catalog.Id;
                            origin.TemplateId = templateId;
                            ctx.TemplateOnTemplateCatalog.Add(origin);
                            ctx.SaveChanges();
                        }
                        // Hvis mapperingen ble opprettet i forbindelse med tilgangsopprettelse så etableres tilgang automatisk for knyttede selskaper
                        foreach(var customerOnCatalog in consumersOnCatalog) {
                            // Runs for every ticked row, not just new ones, so consumers added to
                            // the catalogue later still get subscriptions. The existence check
                            // looks only at subscriptions created by the current customer or by
                            // that consumer.
                            var subscription = ctx.Subscriptions.Where(s => s.CreatedByCustomerId == SessionData.ConsumerID || s.CreatedByCustomerId == customerOnCatalog.consumerId);
                            if(!subscription.Any(s => s.SubscribedByCustomerId == customerOnCatalog.consumerId && s.TemplateId == templateId)) {                                
                                Guid? formBoxId = default(Guid?);
                                var formboxes = ctx.FormBoxes.Where(box => box.CustomerId == customerOnCatalog.consumerId);
                                // A form box is set only when the consumer has exactly one; with
                                // none or with two it stays null.
                                if(formboxes.Count() == 1)
                                    formBoxId = formboxes.Single().Id;
                                var customer = ctx.Customers.SingleOrDefault(c => c.Id == customerOnCatalog.consumerId);
                                // A consumer id with no customer record is skipped for this
                                // template.
                                if(customer == null) continue;
                                // The subscription starts active for the publisher and inactive
                                // for the subscriber.
                                var subscr = new Subscription() {
                                    Id = Guid.NewGuid(),
                                    SubscribedByCustomerId = customerOnCatalog.consumerId,
                                    CreatedOn = DateTime.Now,
                                    TemplateId = templateId,
                                    DestinationSystemId = customer.DestinationSystemId,
                                    CreatedByCustomerId = SessionData.ConsumerID,
                                    SubscriberIsActive = false,
                                    PublisherIsActive = true,
                                    Comment = "",
                                    DifiSign = false,
                                    PropertyBag = "",
                                    AvailableCultures = "",
                                    ProcessMode = ProcessMode.ProsessModeAllVersions,
                                    SignMode = SignMode.None,
                                    SignObject = SignObject.OriginalFile,
                                    FormBoxId = formBoxId
                                };
                                // The consumer's default mail receipt is attached when one exists.
                                var defaultReceipt = CustomerAdministration.GetDefaultMailReceipt(customer.Id, ctx);
                                if(defaultReceipt != null)
                                    subscr.MailReceiptId = defaultReceipt.Id;
                                ctx.Subscriptions.Add(subscr);
                                ctx.SaveChanges();
                            }

                        }
                    } else {
                        if(templateOnCatalog) {
                            // Single throws if the link is missing or duplicated, which stops the
                            // loop with earlier rows already saved.
                            ctx.TemplateOnTemplateCatalog.Remove(ctx.TemplateOnTemplateCatalog.Single(t => t.TemplateId == templateId && t.TemplateCatalogId == _templateCatalogId));
                            // Only subscriptions created by the current customer are removed; ones
                            // the consumers created themselves remain.
                            var subscriptions = ctx.Subscriptions.Where(s => s.CreatedByCustomerId == SessionData.ConsumerID);
                            foreach(var customerOnCatalog in consumersOnCatalog) {
                                ctx.Subscriptions.RemoveRange(subscriptions.Where(s => s.SubscribedByCustomerId == customerOnCatalog.consumerId && s.TemplateId == templateId).ToList());
                            }
                            // The link removal and the subscription removals are saved together.
                            ctx.SaveChanges();
                        }
                    }
                }
            }
            // Reloading and rebinding makes the grid show the saved state instead of the state
            // from the start of the request.
            GetData();
            BindControls();
        }

        /// <summary>
        /// Inserts a header row before the first row of each category, relying on the category
        /// order from BindControls, and hides every data row under it. categoryName starts empty,
        /// so rows without a category get no header. Each row is tagged with its category key,
        /// whitespace removed, matching the counter attribute on its header.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            var categoryName = string.Empty;
            // The GridView's first child control is its table. Rows inserted here go into that
            // table, not into the Rows collection, so the loop below is not disturbed.
            var table = (Table)gvTemplatesOnCatalog.Controls[0];
            foreach(GridViewRow row in gvTemplatesOnCatalog.Rows) {
                var hidden = (row.FindControl("category") as HiddenField);
                var newCategory = hidden.Value;
                // With categories "", "", "Tax", "Tax Forms", the first two rows get no header,
                // and headers go before "Tax" and "Tax Forms" with keys "Tax" and "TaxForms".
                if(categoryName.CompareTo(newCategory) != 0) {
                    var columnCount = gvTemplatesOnCatalog.Columns.Count;
                    // The position counts the grid's own header row and headers inserted earlier,
                    // so AddAt puts the new row directly above the current one.
                    var index = table.Rows.GetRowIndex(row);
                    var gridViewRow = new GridViewRow(index, index, DataControlRowType.DataRow, DataControlRowState.Normal);
                    gridViewRow.Attributes.Add("data-jscomponent", "toggleRow");
                    var c0 = new TableCell();
                    var remainingColumnSpan = columnCount - 1;
                    // c0 always spans one column; with six columns, c1 and c2 each span two.
                    c0.ColumnSpan = columnCount - remainingColumnSpan;
                    c0.Text = "<div class='skjema-admin__table__list-td'><span class='budicon budicon-chevron-bottom skjema-admin__icon__big-and-bold'></span></div>";
                    
                    var cellCols = 4;
                    var c1 = new TableCell();
                    c1.ColumnSpan = columnCount - cellCols;
                    c1.Text = "<div class='skjema-admin__table__list-td skjema-admin__nbr skjema-admin__nbl'>" + HttpUtility.HtmlEncode(newCategory) + "</div>";
                    c1.CssClass = string.Empty;

                    var c2 = new TableCell();
                    c2.ColumnSpan = columnCount - 4;
                    // The caption is HTML-encoded above and the key is attribute-encoded here,
                    // because both come from stored category names.
                    c2.Text = "<div class='skjema-admin__table__list-td'><div class='skjema-admin__table__row-counter' data-counterForCategory=\"" + HttpUtility.HtmlAttributeEncode(Regex.Replace(newCategory, @"\s+", "")) + "\"></div></div>";
                    c2.CssClass = string.Empty;
                    gridViewRow.Cells.Add(c0);
                    gridViewRow.Cells.Add(c1);
                    gridViewRow.Cells.Add(c2);
                    table.Controls.AddAt(index, gridViewRow);
                    categoryName = newCategory;
                }
                // Data rows start hidden and are shown through their category header.
                row.CssClass = "d-none";
                var rgx = new Regex(@"\s+");
                row.Attributes.Add("data-belongsToCategory", rgx.Replace(newCategory, ""));
            }
            base.Render(writer);
        }
    }
}
