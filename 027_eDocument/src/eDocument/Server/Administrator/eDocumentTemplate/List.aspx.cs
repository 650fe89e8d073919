/*
 * Lists the current consumer's templates in a grid, with a status filter, a catalogue filter, a
 * per-row menu and bulk timed publishing. Page_Load checks authorization and loads the customer.
 * On the first request it also fills the three drop-down lists from the choices kept in session,
 * then calls BindMyTemplatesGrid; the filter handlers store their choices in session and rebind.
 * While a row binds, gvMyTemplates_OnRowDataBound builds its menu and UpdateStatus collects error
 * messages from MissingProcessing and MissingFieldRelationValues into one StringBuilder. Timed
 * publishing takes two steps: the bulk drop-down or a row's calendar link opens pnlSetDate, then
 * btnSetDate writes FromDate and ToDate to the checked rows and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Model;
using System.Configuration;
using eDocument.Server.Administrator.Common;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    using Subscription = global::eDocument.Model.Subscription;
    public partial class List : System.Web.UI.Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(priroro_designer.Index).FullName);
        /// <summary>
        /// Set in Page_Load on every request and read by UpdateStatus while rows bind, so any
        /// rebind must happen after Page_Load has run.
        /// </summary>
        private Customer _customer;
		public string CustomerUsername;

        protected DropDownList ddlFilterStatus;
        protected DropDownList ddlFilterKatalog;
        protected DropDownList ddlBulkChange;
        protected GridView gvMyTemplates;
        protected Label lblMessage;
        protected Panel pnlSetDate;
        protected Label lblInfo;
        protected Label lblFromDate;
        protected TextBox txtFromDate;
        protected CompareValidator CompareValidatorFromDate;
        protected Label lblToDate;
        protected TextBox txtToDate;
        protected CompareValidator CompareValidatorToDate;
        protected Button btnSetDate;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on every request; event handlers run after Page_Load and set the message and
            // the date panel again when they need them.
            lblMessage.Text = "";
            pnlSetDate.Visible = false;

            // Unauthorized users are sent away; Response.Redirect with only a URL ends the
            // response, so nothing below runs for them.
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }

            using (var entities = new PriroroContext())
            {
                // Single throws when no customer matches SessionData.ConsumerID, so a session
                // without a valid consumer fails here.
                _customer = entities.Customers.Single(c => c.Id == SessionData.ConsumerID);
                CustomerUsername = _customer.Username;
            }

			// Lists and grid are built only on the first request; on postbacks the handlers below
			// rebind when they change the data or the filters.
			if (!IsPostBack)
			{
                string statusSelection = StatusSelection.All.ToString();
                string katalogSelection = CatalogSelection.All.ToString();

                // These session keys are written by the two filter handlers, so the last chosen
                // filters come back when the page is opened again in the same session.
                if (HttpContext.Current.Session["templateListStatus"] != null)
                    statusSelection = HttpContext.Current.Session["templateListStatus"].ToString();
                if (HttpContext.Current.Session["templateListKatalog"] != null)
                    katalogSelection = HttpContext.Current.Session["templateListKatalog"].ToString();

                ddlFilterStatus.Items.Add(new ListItem("Alle", StatusSelection.All.ToString()));
                ddlFilterStatus.Items.Add(new ListItem("Aktiv", StatusSelection.Active.ToString()));
                ddlFilterStatus.Items.Add(new ListItem("Inaktiv", StatusSelection.InActive.ToString()));
                ddlFilterStatus.Items.Add(new ListItem("I arbeid", StatusSelection.InProcess.ToString()));
                ddlFilterStatus.Items.Add(new ListItem("Endret", StatusSelection.Changed.ToString()));
                ddlFilterStatus.Items.Add(new ListItem("Tidsbestemt", StatusSelection.IsTimed.ToString()));
                ddlFilterStatus.SelectedValue = statusSelection;

                ddlFilterKatalog.Items.Add(new ListItem("Alle", CatalogSelection.All.ToString()));
                ddlFilterKatalog.Items.Add(new ListItem("Egen organisasjon", CatalogSelection.My.ToString()));
                ddlFilterKatalog.Items.Add(new ListItem("Skjemakatalog", CatalogSelection.Others.ToString()));
                // The shared option is offered only when AdditionalModules contains
                // "templatesShare|" as a substring, pipe included.
                if (!string.IsNullOrWhiteSpace(SessionData.CurrentConsumer.AdditionalModules) &&
                    SessionData.CurrentConsumer.AdditionalModules.Contains("templatesShare|"))
                    ddlFilterKatalog.Items.Add(new ListItem("Delte skjema", CatalogSelection.MyShared.ToString()));
                ddlFilterKatalog.SelectedValue = katalogSelection;

                // The empty-valued first item is a placeholder. The bulk handler resets to it
                // after every action, so picking the same action again still changes the selection
                // and raises the event.
                ddlBulkChange.Items.Add(new ListItem("Velg handling", ""));
                ddlBulkChange.Items.Add(new ListItem("Aktiver", BulkChangeSelection.Activate.ToString()));
                ddlBulkChange.Items.Add(new ListItem("Deaktiver", BulkChangeSelection.Deactivate.ToString()));
                ddlBulkChange.Items.Add(new ListItem("Tidsbestemt publisering", BulkChangeSelection.Date.ToString()));
                BindMyTemplatesGrid(statusSelection, katalogSelection);
            }

        }

        /// <summary>
        /// Binds the customer's templates that pass the two filters: the catalogue (own templates,
        /// those from catalogues, own shared ones, or all, own first) and the status, where a
        /// template's activity also follows its publishing dates.
        /// </summary>
        private void BindMyTemplatesGrid(string statusSelection, string catalogSelection)
        {
            using (var db = new PriroroContext())
            {
                // Both sets are loaded whatever the catalogue choice; IsSuperAdmin opens its own
                // context to decide what the catalogue query returns.
                var own = priroro_designer.DesignerHelper.GetTemplatesWithSubscription(db, SessionData.ConsumerID);
                var fromCatalogs = priroro_designer.DesignerHelper.GetTemplatesFromCatalogs(db, SessionData.ConsumerID, IsSuperAdmin());

                IEnumerable<TemplateWithSubscription> templates;
                // Choices are compared with enum names as strings; any value that matches none of
                // the three named cases, such as "All", falls through to the merged set.
                if (catalogSelection == CatalogSelection.My.ToString())
                    templates = own;
                else if (catalogSelection == CatalogSelection.Others.ToString())
                    templates = fromCatalogs;
                else if (catalogSelection == CatalogSelection.MyShared.ToString())
                    templates = own.Where(t => t.Visibility != eDocumentTemplateVisibility.Private);
                else
                    templates = own.Concat(fromCatalogs).GroupBy(t => t.TemplateId).Select(g => g.First());

                // Materialized once, so the values the loop assigns are the ones the status filter
                // and the grid read.
                var rows = templates.ToList();
                foreach (var template in rows)
                {
                    // The stored flag is replaced by the date-derived one from IsActive, so
                    // Status, the filter and the menu attributes all see the effective state.
                    // hasDraft and IsFirstVersion are called per row, so the cost grows with the
                    // number of templates.
                    template.IsActive = IsActive(template);
                    template.Status = priroro_designer.DesignerHelper.GetStatus(template.IsActive,
                        priroro_designer.DesignerHelper.hasDraft(template.TemplateId),
                        priroro_designer.DesignerHelper.IsFirstVersion(db, template.TemplateId));
                }

                // "All" or any unmatched value keeps every row. The IsTimed choice reads the
                // template's IsTimed flag directly rather than its Status.
                if (statusSelection == StatusSelection.Active.ToString())
                    rows = rows.Where(t => t.Status == priroro_designer.DesignerHelper.STATUS_ACTIVE).ToList();
                else if (statusSelection == StatusSelection.InActive.ToString())
                    rows = rows.Where(t => t.Status == priroro_designer.DesignerHelper.STATUS_INACTIVE).ToList();
                else if (statusSelection == StatusSelection.InProcess.ToString())
                    rows = rows.Where(t => t.Status == priroro_designer.DesignerHelper.STATUS_INPROGRESS).ToList();
                else if (statusSelection == StatusSelection.Changed.ToString())
                    rows = rows.Where(t => t.Status == priroro_designer.DesignerHelper.STATUS_CHANGED).ToList();
                else if (statusSelection == StatusSelection.IsTimed.ToString())
                    rows = rows.Where(t => t.IsTimed).ToList();

                // Sorting by Name happens after filtering, on the final list.
                gvMyTemplates.DataSource = rows.OrderBy(t => t.Name).ToList();
                gvMyTemplates.DataBind();
            }
        }

        /// <summary>
        /// Finds the admin user by the logged-in name with Single, which throws when zero or
        /// several match. It then reloads that user by Id without tracking and returns its
        /// IsSuperAdmin flag, or false when the reload finds nothing.
        /// </summary>
        private bool IsSuperAdmin()
        {
            using (var entities = new PriroroContext())
            {
                var apiUser = entities.AdminUsers.Single(u => u.Username == User.Identity.Name);
                if (apiUser == null)
                    return false;

                var adminUser = entities.AdminUsers.AsNoTracking().SingleOrDefault(u => u.Id == apiUser.Id);

                return adminUser?.IsSuperAdmin ?? false;
            }
        }

        /// <summary>
        /// Member names are used as drop-down values and as session strings, so renaming one stops
        /// older session values and the string comparisons in BindMyTemplatesGrid from matching.
        /// </summary>
        private enum StatusSelection
        {
            All,
            Active,
            InActive,
            InProcess,
            Changed,
            IsTimed
        }

        private enum CatalogSelection
        {
            Others,
            My,
            MyShared,
            All
        }

        private enum BulkChangeSelection
        {
            Activate,
            Deactivate,
            Date
        }

        private enum MoreChoicesSelection
        {
            Activate,
            DeActivate,
            Details,
            Preview,
            Links,
            FieldValues,
            Parameters,
            Delete
        }

        /// <summary>
        /// Either date, when present, overrides the stored IsActive flag, and both bounds are
        /// inclusive against today's date at midnight. Example: IsActive false, FromDate yesterday,
        /// ToDate null gives true; FromDate tomorrow gives false whatever the flag says. Only when
        /// both dates are null does the stored flag decide.
        /// </summary>
        private static bool IsActive(TemplateWithSubscription subscription)
        {
            bool isActive = false;
            var fromDate = subscription.FromDate;
            var toDate = subscription.ToDate;
            if (fromDate == null && toDate == null)
                isActive = subscription.IsActive;
            else if (fromDate != null && toDate != null)
                isActive = (DateTime.Now.Date >= fromDate && DateTime.Now.Date <= toDate);
            else if (fromDate != null)
                isActive = (DateTime.Now.Date >= fromDate);
            else if (toDate != null)
                isActive = (DateTime.Now.Date <= toDate);
            return isActive;
        }

 		public string ApiUrl { get { return Common.ConfigurationSettings.Instance.ApiUrl; } }

         
        /// <summary>
        /// Returns the configured viewer URL with a trailing slash added, e.g. "viewer" becomes
        /// "viewer/". A null or whitespace setting is returned unchanged.
        /// </summary>
        public static string GetViewerUrl()
        {
            var viewerUrl = ConfigurationManager.AppSettings[Constants.CONFIG_ADMIN_VIEWERURL];
            if (!string.IsNullOrWhiteSpace(viewerUrl))
                if (!viewerUrl.EndsWith("/")) viewerUrl += "/";
            return viewerUrl;
        }


        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }
        #endregion

        protected void gvMyTemplates_OnRowDataBound(object sender, GridViewRowEventArgs e)
		{
		    // Header, footer and pager rows carry no template and are skipped.
		    if (e.Row.RowType != DataControlRowType.DataRow)
		        return;
            var templateWithSubscription = (TemplateWithSubscription)e.Row.DataItem;
		    // Cell and control indexes are tied to the column layout in the page markup;
		    // reordering columns or their contents changes what these lines hide.
		    e.Row.Cells[5].Controls[1].Visible = templateWithSubscription.IsTimed;
		    e.Row.Cells[7].Controls[0].Visible = templateWithSubscription.HasFieldRelation;

            //context menu - rad 1
		    var containerDiv = e.Row.FindControl("panelOfToggles") as Panel;
		    // Every row's menu container is tagged with the same data-jsid value, so rows are told
		    // apart by the data attributes on the buttons inside.
		    containerDiv.Attributes.Add("data-jsid", "contextMenuContainer"); 

            var editButton = new LinkButton();
            var previewButton = new LinkButton();
            var linksButton = new LinkButton();
            var activateButton = new LinkButton();
            var deActivateButton = new LinkButton();
            var deleteButton = new LinkButton();
            //rad 1
            activateButton.Text = "Aktiver";
            activateButton.ID = "activeButton";
            activateButton.CssClass = "skjema-admin__designer__popup-choice skjema-admin__mb-10";


            activateButton.Attributes["data-status"] = templateWithSubscription.Status;
            // With a draft, activation would publish the next version. For example, HighestVersion
            // 3 with a draft puts "4" in data-version, and without a draft it puts "3".
            var hasDraft = priroro_designer.DesignerHelper.hasDraft(templateWithSubscription.TemplateId);
            if (hasDraft) {
                activateButton.Attributes["data-hasDraft"] = "True";
                activateButton.Attributes["data-version"] = (templateWithSubscription.HighestVersion + 1).ToString();
            }
            else {
                activateButton.Attributes["data-hasDraft"] = "False";
                activateButton.Attributes["data-version"] = templateWithSubscription.HighestVersion.ToString();
            }
            activateButton.Attributes["data-title"] = templateWithSubscription.Name;

            activateButton.Attributes["data-templateid"] = templateWithSubscription.TemplateId.ToString();
            activateButton.Attributes["data-isformactive"] = templateWithSubscription.IsActive.ToString();
            activateButton.Attributes["data-templateversionid"] = templateWithSubscription.TemplateVersionId;
            activateButton.Attributes["data-formid"] = templateWithSubscription.FormId;
            activateButton.Attributes["data-jsid"] = "activateButton";

            //rad 2
            deActivateButton.Text = "Deaktiver";
            deActivateButton.CssClass = "skjema-admin__designer__popup-choice skjema-admin__mb-10";
            deActivateButton.ID = "inactiveButton";

            deActivateButton.Attributes["data-status"] = templateWithSubscription.Status;
            deActivateButton.Attributes["data-templateid"] = templateWithSubscription.TemplateId.ToString();
            deActivateButton.Attributes["data-isformactive"] = templateWithSubscription.IsActive.ToString();
            deActivateButton.Attributes["data-templateversionid"] = templateWithSubscription.TemplateVersionId;
            deActivateButton.Attributes["data-formid"] = templateWithSubscription.FormId;
            deActivateButton.Attributes["data-jsid"] = "deactivateButton";

            //bearbeid skjema
            editButton.Text = "Rediger";
            editButton.Attributes["Href"] = "Edit.aspx?eDocumentTemplateID=" + templateWithSubscription.TemplateId;
            editButton.CssClass = "skjema-admin__designer__popup-choice skjema-admin__mb-10";

            //forhåndsvisning
            previewButton.Text = "Forh&aring;ndsvisning";
            // The preview link is ViewerUrl, then CustomerUsername, a slash and FormId. It opens
            // in a new window.
            previewButton.Attributes["Href"] = templateWithSubscription.ViewerUrl + templateWithSubscription.CustomerUsername + "/" + templateWithSubscription.FormId;
            previewButton.Attributes["Target"] = "_blank";
            previewButton.CssClass = "skjema-admin__designer__popup-choice skjema-admin__mb-10";

            //lenker
            linksButton.Text = "Lenker";
            linksButton.Attributes["Href"] = string.Format("../Solnozo.Administrator/ReadMore.aspx?eDocumentTemplateID={0}&SubscriptionID={1}&Name={2}", templateWithSubscription.TemplateId, templateWithSubscription.SubscriptionId, templateWithSubscription.Name);
            linksButton.CssClass = "skjema-admin__designer__popup-choice skjema-admin__mb-10";

            //slett utvikling skjema
            deleteButton.Text = "Slett";
            deleteButton.CssClass = "skjema-admin__designer__popup-choice";
            deleteButton.Attributes["data-jsid"] = "deleteTemplate";
            deleteButton.Attributes["data-templateid"] = templateWithSubscription.TemplateId.ToString();
            deleteButton.ID = "DeleteButton";
            
            // These lists are matched against the Status text from DesignerHelper.GetStatus.
            // "Endret" is in both lists, so a changed template shows both Aktiver and Deaktiver.
            string[] arrayOfActive = { "Inaktiv", "Endret", "I arbeid" };
            string[] arrayOffDeActive = { "Aktiv", "Endret" };

            var statusToCheck = templateWithSubscription.Status;

            var addActivationButton = arrayOfActive.Contains(statusToCheck);
            var adddeActivationButton = arrayOffDeActive.Contains(statusToCheck);

            // rad 1
            if (addActivationButton)
                containerDiv.Controls.Add(activateButton);

            if (adddeActivationButton)
                containerDiv.Controls.Add(deActivateButton);
            //rad 2
            containerDiv.Controls.Add(editButton);
            containerDiv.Controls.Add(previewButton);
            //rad 3
            containerDiv.Controls.Add(linksButton);
            containerDiv.Controls.Add(deleteButton);
            // Runs after the menu is built; it needs _customer, which Page_Load loaded.
            UpdateStatus(e, templateWithSubscription);

        }

        /// <summary>
        /// Shows the status text and swaps the active icon for the error icon when any check fails.
        /// The icon's tooltip joins every failing check's message in order: missing reception,
        /// missing processing, then missing field values.
        /// </summary>
        private void UpdateStatus(GridViewRowEventArgs e, TemplateWithSubscription templateWithSubscription)
        {
            var activeIcon = (Panel)e.Row.FindControl("activeIcon");
            var lblStatus = (Label)e.Row.FindControl("lblStatus");
            lblStatus.Text = templateWithSubscription.Status;
            var showErrorIcon = false;
            // A missing reception (FormBoxId) is flagged only for customers whose
            // AdditionalModules contains "priroro-vault"; this is a substring match.
            var hasPriroroVaultModule = !string.IsNullOrWhiteSpace(_customer.AdditionalModules) && _customer.AdditionalModules.Contains("priroro-vault");
            var hasNoFormBox = !templateWithSubscription.FormBoxId.HasValue;
            var statusText = new StringBuilder();
            if (hasPriroroVaultModule && hasNoFormBox)
            {
                showErrorIcon = true;
                statusText.Append("Mangler mottak. ");
            }

            // The call is on the left of || so it always runs and appends its message, even when
            // the reception check already set the flag.
            showErrorIcon = MissingProcessing(templateWithSubscription.Subscription, statusText) || showErrorIcon;

            if (templateWithSubscription.HasFieldRelation)
            {
                showErrorIcon = MissingFieldRelationValues(templateWithSubscription.Subscription, statusText) || showErrorIcon;
            }

            if (showErrorIcon)
            {
                var errorIcon = (Panel)e.Row.FindControl("errorIcon");
                errorIcon.Visible = true;
                errorIcon.ToolTip = statusText.ToString();
                activeIcon.Visible = false;
            }

        }

        /// <summary>
        /// Returns true and appends a message only when the subscription has no FlowProcessId, no
        /// DestinationSystemId and no ProcessesOnSubscriptions row with a ProcessId. The local
        /// showErrorIcon holds whether any of those exists. Opens its own context, so it costs one
        /// query per row.
        /// </summary>
        public static bool MissingProcessing(Subscription subscription, StringBuilder statusText)
        {
            var result = false;
            var showErrorIcon = false;
            bool hasDestinationSystemId = subscription.DestinationSystemId != null;
            bool hasFlowProcessId = subscription.FlowProcessId != null;

            using (var entities = new PriroroContext())
            {
                var hasProcessOnSubscription = entities.ProcessesOnSubscriptions.AsNoTracking().Any(p => p.SubscriptionId == subscription.Id && p.ProcessId != null);
                showErrorIcon = hasFlowProcessId || hasDestinationSystemId || hasProcessOnSubscription;

                if (!showErrorIcon)
                {
                    result = true;
                    statusText.Append("Mangler forsendelse. ");
                }
            }
            return result;
        }

        /// <summary>
        /// Counts the template's required field relations that have neither a KeyValue nor an
        /// XmlIntegrationDataAdapter for this subscription, matched by relation name. Example:
        /// three required, one with a key value, one with an XML adapter and one with neither gives
        /// true and "1 felt mangler verdier. ". No required relations gives false.
        /// </summary>
        public static bool MissingFieldRelationValues(Subscription subscription, StringBuilder statusText)
        {
            bool result = false;
            using (var entities = new PriroroContext())
            {
                var errorCount = 0;
                var requiredFieldRelations = entities.FieldRelations.AsNoTracking().Where(f => f.TemplateId == subscription.TemplateId && f.IsRequired).ToList();
                if (requiredFieldRelations.Any())
                {

                    foreach (var requiredFieldRelation in requiredFieldRelations)
                    {
                        // Two queries per required relation, per row.
                        var hasKeyValue = entities.KeyValues.AsNoTracking().Any(v => v.SubscriptionID == subscription.Id && v.FieldRelationName == requiredFieldRelation.Name);
                        var hasXmlIntegrationData = entities.XmlIntegrationDataAdapters.AsNoTracking().Any(a => a.SubscriptionID == subscription.Id && a.FieldRelationName == requiredFieldRelation.Name);
                        var hasFieldRelation = hasKeyValue || hasXmlIntegrationData;

                        if (!hasFieldRelation)
                        {
                            errorCount = errorCount + 1;
                        }
                    }

                    if (errorCount > 0)
                    {
                        result = true;
                        statusText.Append($"{errorCount} felt mangler verdier. ");
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Both values are saved together because the next first-request load restores them as a
        /// pair.
        /// </summary>
        protected void ddlFilterStatus_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            HttpContext.Current.Session["templateListStatus"] = ddlFilterStatus.SelectedValue;
            HttpContext.Current.Session["templateListKatalog"] = ddlFilterKatalog.SelectedValue;
            BindMyTemplatesGrid(ddlFilterStatus.SelectedValue, ddlFilterKatalog.SelectedValue);
        }

        protected void ddlFilterKatalog_SelectedIndexChanged(object sender, EventArgs e)
        {
            HttpContext.Current.Session["templateListStatus"] = ddlFilterStatus.SelectedValue;
            HttpContext.Current.Session["templateListKatalog"] = ddlFilterKatalog.SelectedValue;
            BindMyTemplatesGrid(ddlFilterStatus.SelectedValue, ddlFilterKatalog.SelectedValue);
        }

        protected void ddlBulkChange_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            pnlSetDate.Visible = false;
            // Activate and Deactivate only rebind the grid with the current filters here.
            if (ddlBulkChange.SelectedValue == BulkChangeSelection.Activate.ToString() ||
                ddlBulkChange.SelectedValue == BulkChangeSelection.Deactivate.ToString())
            {
                BindMyTemplatesGrid(ddlFilterStatus.SelectedValue, ddlFilterKatalog.SelectedValue);
            }
            else if (ddlBulkChange.SelectedValue == BulkChangeSelection.Date.ToString())
            {
                int countDateSelectedTemplates = 0;
                // Counts checked data rows. The info label is set even when the count is zero, but
                // the date panel opens only when at least one row is checked.
                foreach (GridViewRow row in gvMyTemplates.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        var chkRow = row.Cells[0].FindControl("gvMyTemplates_chkRow") as CheckBox;
                        if (chkRow != null && chkRow.Checked) countDateSelectedTemplates += 1;
                    }
                }
                lblInfo.Text = string.Format("Du har markert <b>{0}</b> skjema for tidsbestemt publisering.", countDateSelectedTemplates);
                // Boxes start empty for a bulk change, so leaving one empty clears that bound on
                // every checked row.
                txtFromDate.Text = "";
                txtToDate.Text = "";
                if (countDateSelectedTemplates > 0)
                {
                    pnlSetDate.Visible = true;
                }
            }
            ddlBulkChange.SelectedIndex = 0;
        }

        protected void gvMyTemplates_toggleActivate_OnClickChanged(object sender, EventArgs e)
        {
            BindMyTemplatesGrid(ddlFilterStatus.SelectedValue, ddlFilterKatalog.SelectedValue);
        }

        protected void btnSync_OnClick(object sender, EventArgs e)
        {
            var service = ServiceLocator.GetService();
            service.SyncTemplateRepository(SessionData.ConsumerID);
            // Reruns the page-load steps. On a button postback IsPostBack is true, so this repeats
            // the message reset, the authorization check and the customer reload, not the list
            // setup.
            Page_Load(null, null);
        }

        protected void btnSetDate_OnClick(object sender, EventArgs e)
        {
            DateTime? fromDate;
            DateTime? toDate;
            fromDate = null;
            toDate = null;
            // An empty box gives null, which removes that bound; IsActive then falls back to the
            // other date or to the stored flag.
            if (!string.IsNullOrWhiteSpace(txtFromDate.Text))
                fromDate = Convert.ToDateTime(txtFromDate.Text);
            if (!string.IsNullOrWhiteSpace(txtToDate.Text))
                toDate = Convert.ToDateTime(txtToDate.Text);

            foreach (GridViewRow row in gvMyTemplates.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    var chkRow = row.Cells[0].FindControl("gvMyTemplates_chkRow") as CheckBox;
                    // The second cell's text is parsed as a Guid for every data row, checked or
                    // not. Text that is not a Guid throws FormatException. The parsed value is
                    // passed as the subscriptionId argument.
                    var templateId = row.Cells[1].Text;
                    var templateGuid = new Guid(templateId);
                    if (chkRow != null && chkRow.Checked)
                        SetDatesOnSubscription(templateGuid, fromDate, toDate);
                }
            }

            // Rebinding afterwards recomputes IsActive from the new dates, so statuses and filters
            // reflect the change at once.
            BindMyTemplatesGrid(ddlFilterStatus.SelectedValue, ddlFilterKatalog.SelectedValue);
            pnlSetDate.Visible = false;
            txtFromDate.Text = "";
            txtToDate.Text = "";
            ddlBulkChange.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes both bounds, nulls included, to the subscription with this Id, but only if it
        /// belongs to the current consumer; no match changes nothing. A Guid.Empty id returns at
        /// once. Errors are caught per call, so one failing row does not stop the others, and each
        /// failure overwrites lblMessage.
        /// </summary>
        private void SetDatesOnSubscription(Guid subscriptionId, DateTime? fromDate, DateTime? toDate)
        {
            if (subscriptionId == Guid.Empty) return;
            try
            {
                using (var entities = new PriroroContext())
                {
                    var utilitySubscription =
                        entities.Subscriptions.SingleOrDefault(
                            s => s.Id == subscriptionId && s.SubscribedByCustomerId == SessionData.ConsumerID);

                    if (utilitySubscription != null)
                    {
                        utilitySubscription.FromDate = fromDate;
                        utilitySubscription.ToDate = toDate;
                    }

                    entities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Feil ved tidsbestemming av skjema: " + ex.Message;
            }
        }

        protected void gvMyTemplates_calendar_onClick(object sender, EventArgs e)
        {
            // Every box is unchecked first so that btnSetDate later applies the dates to this one
            // row only.
            foreach (GridViewRow row in gvMyTemplates.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    var chkRow = row.Cells[0].FindControl("gvMyTemplates_chkRow") as CheckBox;
                    if (chkRow != null && chkRow.Checked)
                        chkRow.Checked = false;
                }
            }
            var button = sender as LinkButton;
            var gridViewRow = (GridViewRow)button.NamingContainer;
            var checkBox = gridViewRow.Cells[0].FindControl("gvMyTemplates_chkRow") as CheckBox;
            if (checkBox != null) checkBox.Checked = true;
            // The first cell's text is parsed as the template Guid; Single below throws when no
            // template has that Id.
            var templateId = gridViewRow.Cells[0].Text;
            var templateIdGuid = new Guid(templateId);
            using (var entities = new PriroroContext())
            {
                var template = entities.Templates.Single(t => t.Id == templateIdGuid);
                var subscription = entities.Subscriptions.SingleOrDefault(s => s.TemplateId == templateIdGuid && s.SubscribedByCustomerId == SessionData.ConsumerID);
                if (subscription != null)
                {
                    // ToShortDateString uses the current culture, the same one Convert.ToDateTime
                    // uses in btnSetDate. If the subscription or a date is missing, that box keeps
                    // its current text.
                    if (subscription.FromDate != null)
                        txtFromDate.Text = subscription.FromDate.Value.ToShortDateString();
                    if (subscription.ToDate != null)
                        txtToDate.Text = subscription.ToDate.Value.ToShortDateString();
                }
                // The label's text is rendered as HTML for the <b> tag, so the template name is
                // HTML-encoded before it goes in.
                lblInfo.Text = string.Format("Tidsbestemt publisering for skjema <b>{0}</b>.", HttpUtility.HtmlEncode(template.Name));
            }
            pnlSetDate.Visible = true;
        }
    }
}
