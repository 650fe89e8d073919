/*
 * Shows the administrator details page for one document template, named by the eDocumentTemplateID
 * query value, to the consumer held in SessionData. Page_Load checks authorization and that the
 * consumer owns the template. GetData then builds the typed dataset `ds` through the service, and
 * UpdateLabels fills the labels from `ds` and from the subscription read through PriroroContext.
 * Only on the first request does it bind the grids and the subscription-dependent labels. Grid
 * handlers change rows in `ds`, send them back with service.Update, then call GetData and BindGrid
 * again, so they rely on the fields Page_Load set earlier in the same request.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Entity;
using Brevity;
using eDocument.Consumer;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Server.Administrator.Util;
using Configuration = System.Configuration;

namespace eDocument.Server.Administrator.eDocumentTemplate {
    using ConsumerService = global::eDocument.Consumer.ConsumerService;
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    using Subscription = global::eDocument.Model.Subscription;
    /// <summary>
    /// Web Forms code-behind; each protected control field is filled by the page framework from the
    /// markup control whose ID matches its name.
    /// </summary>
    public class Details : Page {
        /// <summary>
        /// Rebuilt by GetData on every request; handlers change its rows and pass the whole dataset
        /// to service.Update.
        /// </summary>
        private eDocumentDataSet ds;
        /// <summary>
        /// Set in GetData, so BindXftDropDown and every grid handler depend on Page_Load having
        /// already run in the same request, as the page lifecycle ensures for events.
        /// </summary>
        private AdministratorService service;
        private Guid eDocumentTemplateID;
        private eDocumentDataSet.eDocumentTemplateRow eDocumentTemplate;
        /// <summary>
        /// Stays 1 unless UpdateLabels parses the latest version text; for a latest version "3" it
        /// becomes 4, which btnCreateVersion_Click passes on as the Version query value.
        /// </summary>
        private int nextVersionNumber = 1;

        protected Panel pnlDeleted;
        protected Label Label5;
        protected Label lblName;
        protected Label Label14;
        protected Label lblFormID;
        protected Label Label18;
        protected CheckBox checkActive;
        protected Label Label16;
        protected Label lblInstanceName;
        protected Label Label11;
        protected Label lblTemplateCategory;
        protected HyperLink Hyperlink10;
        protected Label Label9;
        protected Label lblBox;
        protected Label Label12;
        protected Label lblWorkflow;
        protected Label Label10;
        protected Label lblXsl;
        protected Label lblMail;
        protected Label lblSecurityLevel;
        protected Label Label1;
        protected Label lblCreated;
        protected HyperLink Hyperlink8;
        protected Label Label2;
        protected Label lblComment;
        protected Label Label3;
        protected Label lblFromDate;
        protected Label Label4;
        protected Label lblToDate;
        protected Label lblVisibility;
        protected Label Label8;
        protected Label lblMimelioBlankett;
        protected HyperLink HyperLink7;
        protected Label Label15;
        protected Label lblFriendlyPDFResponse;
        protected Label Label17;
        protected Label lblFriendlyPDFPrint;
        protected Label Label13;
        protected Label lblUpdateSavedToCurrentVersion;
        protected Label Label6;
        protected Label lblCurrentVersion;
        protected HyperLink lnkCurrentBinary;
        protected HyperLink lnkCurrentXml;
        protected HyperLink lnkCurrentXsd;
        protected HyperLink HyperLink4;
        protected Label Label7;
        protected Label lblLatestVersion;
        protected HyperLink lnkLatestBinary;
        protected HyperLink lnkLatestXml;
        protected HyperLink lnkLatestXsd;
        protected HyperLink HyperLink5;
        protected Label lblReturnUrlSubmit;
        protected Label lblReturnUrlSave;
        protected Label lblReturnUrlAbort;
        protected Button btnDelete;
        protected Button btnEdit;
        protected DataGrid dgVersions;
        protected Label lblNoVersionsMessage;
        protected Button btnCreateVersion;
        protected DataGrid dgProcesses;
        protected Label lblNoProcessesMessage;
        protected Button btnAttachProcess;
        protected Label lblMessage;

        /// <summary>
        /// Kept in Session under a fixed key, so every Details page in the same session shares one
        /// counter; a missing entry reads as 0. GetData resets it and dgProcesses_ItemDataBound
        /// adds one per data row.
        /// </summary>
        private int ProcessCount {
            get {
                var count = Session["edoctemplate_processrowCount"];
                if (count == null) {
                    return 0;
                } else {
                    return (Int32)count;
                }
            }
            set {
                Session["edoctemplate_processrowCount"] = value;
            }
        }

        /// <summary>
        /// Left at Guid.Empty unless the template row has a parent id, in which case UpdateLabels
        /// sets it.
        /// </summary>
        protected Guid ParentTemplateId { get; set; }

        /// <summary>
        /// Order matters: authorization, ownership check, GetData to fill `ds` and `service`, then
        /// UpdateLabels, which needs `ds`. Grid binding and subscription labels run only on the
        /// first request; on postback those controls keep their state, while the labels set by
        /// UpdateLabels are refreshed on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            lblMessage.Text = "";
            // A consumer that fails the check is sent to the Forbidden page.
            if (!Authorizor.IsAuthorized(false, false)) {
                Response.Redirect("~/Forbidden.aspx");
            }
            // Takes the control with ID "scriptliteral", if the markup has one, out of the page's
            // control tree.
            var ctl = this.FindControl("scriptliteral");
            if (ctl != null) {
                Controls.Remove(ctl);
            }
            lblMessage.Text = "";
            // The Guid constructor throws when the query value is missing or is not in Guid
            // format, so the page cannot load without a valid id.
            eDocumentTemplateID = new Guid(Request.QueryString["eDocumentTemplateID"]);

            using (var ctx = new PriroroContext()) {
                // Single throws if no template or more than one template has this id.
                var template = ctx.Templates.Single(t => t.Id == eDocumentTemplateID);

                // Secures templates that the current customer can not see if that template 
                //  is ever activated.
                if (template.CustomerId != SessionData.ConsumerID)
                    throw new Exception($"Customer {SessionData.ConsumerID} is not owner of temlate {template.Id}.");
            }

            // Get data
            GetData();

            // Update labels
            var subscription = UpdateLabels();

            // Here `subscription` is not null, because GetData has already thrown unless exactly
            // one subscription matches the same template/consumer filter that UpdateLabels uses.
            if (!IsPostBack) {
                BindViewerDropDownList();
                BindGrid();

                // Check activation status

                if (subscription.SubscriberIsActive != null) checkActive.Checked = subscription.PublisherIsActive;

                // Bind XSLT
                BindXslLabel(subscription);

                // Bind Mail
                BindMailLabel(subscription);

                // Bind Box
                BindBoxLabel();

                // bind workflow
                BindWorkflowLabel();

                // Passes the subscription id so the return URLs on that subscription are shown.
                LoadReturnUrls(subscription.Id);

                // Fills the label for the form linked by the subscription's XftId, if it has one.
                BindXftDropDown(subscription);
            }
        }

        /// <summary>
        /// Leaves lblXsl as it is when the subscription has no XSL; Single throws if the stored id
        /// matches no row.
        /// </summary>
        private void BindXslLabel(Subscription subscription) {
            if (subscription.XslId.HasValue) {
                using (var ctx = new PriroroContext()) {
                    var xsl = ctx.Xsl.Single(s => s.Id == subscription.XslId.Value);
                    lblXsl.Text = xsl.Name;
                }
            }
        }

        /// <summary>
        /// Same pattern as BindXslLabel, for the mail receipt linked by MailReceiptId.
        /// </summary>
        private void BindMailLabel(Subscription subscription) {
            if (subscription.MailReceiptId.HasValue) {
                using (var ctx = new PriroroContext()) {
                    var mailReceipt = ctx.MailReceipts.Single(s => s.Id == subscription.MailReceiptId.Value);
                    lblMail.Text = mailReceipt.Name;
                }
            }
        }

        /// <summary>
        /// Asks the administrator service for the linked form and shows the name from the first
        /// row; indexing [0] throws if the returned table is empty.
        /// </summary>
        private void BindXftDropDown(Subscription subscription) {
            if (!subscription.XftId.HasValue)
                return;

            var dsXft = service.GetMimelioBlankettByMimelioBlankettID(subscription.XftId.Value);
            if (dsXft != null)
            {
                // Only the first row's name is used, even if the dataset holds more rows.
                lblMimelioBlankett.Text = dsXft.MimelioBlankett[0].Name;
            }
        }

        /// <summary>
        /// Only the first ReturnUrlOnSubscription row is shown. With a null dataset,
        /// `deDS?.ReturnUrlOnSubscription.Count` is null and `null &gt; 0` is false, so the labels
        /// stay empty.
        /// </summary>
        private void LoadReturnUrls(Guid? subscriptionId) {
            if (!subscriptionId.HasValue)
                return;
            var cService = new ConsumerService();
            var deDS = cService.GetReturnUrlOnSubscriptionBySubscriptionID(subscriptionId.Value);
            if (deDS?.ReturnUrlOnSubscription.Count > 0) {
                lblReturnUrlSubmit.Text = deDS.ReturnUrlOnSubscription[0].SendUrl;
                lblReturnUrlAbort.Text = deDS.ReturnUrlOnSubscription[0].AbortUrl;
                lblReturnUrlSave.Text = deDS.ReturnUrlOnSubscription[0].SaveUrl;
            }
        }

        /// <summary>
        /// Loads the template and its related rows into a fresh `ds` and sets `service`. Page_Load
        /// and every grid handler that saves changes call it, so each rebind sees the data as
        /// stored.
        /// </summary>
        private void GetData() {
            // Get to-manys
            Guid SubscriptionID;
            using (var ctx = new PriroroContext()) {
                // The subscription must be both subscribed and created by the current consumer;
                // Single throws for zero or several matches, which stops the page load.
                SubscriptionID = ctx.Subscriptions.Single(s => s.TemplateId == eDocumentTemplateID && s.SubscribedByCustomerId == SessionData.ConsumerID && s.CreatedByCustomerId == SessionData.ConsumerID).Id;
            }

            // Reset process count
            ProcessCount = 0;

            service = ServiceLocator.GetService();

            // A null result becomes an exception, so nothing below runs without the template row.
            ds = service.GetEDocumentTemplateByEDocumentTemplateID(eDocumentTemplateID);
            if (ds == null) {
                throw new Exception("No eDocument template with given id");
            }

            // Merge adds each result's tables and rows into `ds`, so the version grid, process
            // lists and categories all read from this one dataset.
            ds.Merge(service.GetEDocumentTemplateVersionsByEDocumentTemplateID(eDocumentTemplateID));
            ds.Merge(service.GetProcessOnSubscriptionBySubscriptionID(SubscriptionID));
            ds.Merge(service.GetProcessOnEDocumentTemplateByEDocumentTemplateID(eDocumentTemplateID));


            ds.Merge(service.GetEDocumentTemplateOnEDocumentTemplateCategoryByEDocumentTemplateID(eDocumentTemplateID));
            ds.Merge(service.GetEDocumentTemplateCategories(SessionData.ConsumerID));

            // Merge copies the rows into a new dataset, so later edits to `ds` on this request
            // leave the copy stored in Session unchanged.
            var dsExcluded = new eDocumentDataSet();
            dsExcluded.Merge(ds);
            Session["dsExclude"] = dsExcluded;
        }

        /// <summary>
        /// Fills the template labels and the version links, sets `eDocumentTemplate` and
        /// `nextVersionNumber`, and returns the consumer's subscription, which may be null. It runs
        /// again after a delete or a set-current so the labels match `ds`.
        /// </summary>
        private Subscription UpdateLabels() {
            var complete = true;
            eDocumentTemplate = ds.eDocumentTemplate.FindByeDocumentTemplateID(eDocumentTemplateID);

            // Stores the template id in SessionData for use outside this page.
            SessionData.CurrentEDocumentTemplateID = eDocumentTemplate.eDocumentTemplateID;
            lblName.Text = eDocumentTemplate.Name;
            if (!eDocumentTemplate.IsFormIDNull()) {
                lblFormID.Text = eDocumentTemplate.FormID;
            }


            pnlDeleted.Visible = eDocumentTemplate.IsDeleted;
            btnDelete.Visible = !eDocumentTemplate.IsDeleted;

            if(!eDocumentTemplate.IsParentTemplateIdNull())
                ParentTemplateId = eDocumentTemplate.ParentTemplateId;
            
			if(!eDocumentTemplate.IsInstanceNameNull())
				lblInstanceName.Text = eDocumentTemplate.InstanceName;

            // A comment made only of whitespace counts as empty and shows the placeholder text.
            if (eDocumentTemplate.Comment.Trim().Length == 0) {
                lblComment.Text = "[Ingen kommentar]";
            }
            else {
                lblComment.Text = eDocumentTemplate.Comment;
            }

            // versions

            try {
                // If the helper throws, the label shows a placeholder and `complete` becomes
                // false, which later disables the current-version download links even when an id
                // is stored.
                lblCurrentVersion.Text = VersionHelper.GetCurrentVersionAsString(eDocumentTemplate.eDocumentTemplateID).ToString();
            }
            catch {
                lblCurrentVersion.Text = "[Ukjent]";
                complete = false;
            }

            // A failure here shows only a placeholder; the latest-version links below use a
            // separate GetLatestVersion call.
            try {
                lblLatestVersion.Text = VersionHelper.GetLatestVersionAsString(eDocumentTemplate.eDocumentTemplateID).ToString();

                if (lblLatestVersion.Text != VersionHelper.NoVersionText) {
                    try {
                        // For "7" this gives 8. Text that does not parse is ignored, so
                        // nextVersionNumber stays at 1.
                        nextVersionNumber = Convert.ToInt32(lblLatestVersion.Text) + 1;
                    }
                    catch {
                    }
                }
            }
            catch {
                lblLatestVersion.Text = "[Ukjent]";
            }

            

            lblFriendlyPDFResponse.Text = Convert.ToString(eDocumentTemplate.FriendlyPDFResponse);
            lblFriendlyPDFPrint.Text = Convert.ToString(eDocumentTemplate.FriendlyPDFPrint);
            lblUpdateSavedToCurrentVersion.Text = Convert.ToString(eDocumentTemplate.UpdateSavedToCurrentVersion);


            // Uses the server's default DateTime format.
            lblCreated.Text = eDocumentTemplate.CreatedOn.ToString();

            Subscription subscription = null;
            using(var ctx = new PriroroContext()) {
                // A Visibility value other than the three handled cases leaves lblVisibility
                // empty.
                var template = ctx.Templates.Single(t => t.Id == eDocumentTemplate.eDocumentTemplateID );
            // Visibility
                if(template.Visibility == eDocumentTemplateVisibility.Hide) {
                    lblVisibility.Text = "Ikke synlig for andre";
                }
                else if(template.Visibility == eDocumentTemplateVisibility.ShowForAffiliated) {
                    lblVisibility.Text = "Synlig for tilknyttede organisasjoner";
                }
                else if(template.Visibility == eDocumentTemplateVisibility.ShowForAll) {
                    lblVisibility.Text = "Synlig for alle";
                }


            // dates etc
                subscription = ctx.Subscriptions.SingleOrDefault(s => s.TemplateId == eDocumentTemplateID && s.SubscribedByCustomerId == SessionData.ConsumerID && s.CreatedByCustomerId == SessionData.ConsumerID);
                // Uses the same filter as GetData, so in practice a subscription is found; the
                // null check still leaves the date, category and security labels blank if none is.
                if(subscription != null) {
                    if(subscription.FromDate.HasValue) lblFromDate.Text = subscription.FromDate.Value.ToShortDateString();
                    if(subscription.ToDate.HasValue) lblToDate.Text = subscription.ToDate.Value.ToShortDateString();

            // Category
                    if(subscription.CategoryId.HasValue) {
                        // A CategoryId with no matching category row leaves the label blank
                        // instead of throwing.
                        var category = ctx.Category.SingleOrDefault(c => c.Id == subscription.CategoryId);
                        if(category != null) lblTemplateCategory.Text = category.Caption;
                    }

            // Security level
                    if(subscription.SecurityLevel.HasValue) lblSecurityLevel.Text = Convert.ToString(subscription.SecurityLevel);
                }
            }
            

            // File-stuff
            if (eDocumentTemplate.CurrentEDocumentTemplateVersionID != Guid.Empty & complete) {
                // Links are enabled only when the row's current version id is not Guid.Empty and
                // the current version text was read; `&` on two bools gives the same result as
                // `&&`. All three links point to the same version id.
                lnkCurrentBinary.Enabled = true;
                lnkCurrentXml.Enabled = true;
                lnkCurrentXsd.Enabled = true;
                lnkCurrentBinary.NavigateUrl = "~/eDocumentTemplateVersion/DownloadEDocumentBinary.aspx?eDocumentTemplateVersionID=" + eDocumentTemplate.CurrentEDocumentTemplateVersionID.ToString();
                lnkCurrentXml.NavigateUrl = "~/eDocumentTemplateVersion/DownloadXmlResponseExample.aspx?eDocumentTemplateVersionID=" + eDocumentTemplate.CurrentEDocumentTemplateVersionID.ToString();
                lnkCurrentXsd.NavigateUrl = "~/eDocumentTemplateVersion/DownloadXsd.aspx?eDocumentTemplateVersionID=" + eDocumentTemplate.CurrentEDocumentTemplateVersionID.ToString();
            }
            else {
                lnkCurrentBinary.Enabled = false;
                lnkCurrentXml.Enabled = false;
                lnkCurrentXsd.Enabled = false;
            }

            // Get and bind the latest priroRoTemplVersion-object
            var latestVersion = VersionHelper.GetLatestVersion(eDocumentTemplateID);
            // The latest version's download links are set separately from the current version's,
            // so both sets can point to the same version.
            if (latestVersion != null) {
                lnkLatestBinary.Enabled = true;
                lnkLatestXml.Enabled = true;
                lnkLatestXsd.Enabled = true;
                lnkLatestBinary.NavigateUrl = "~/eDocumentTemplateVersion/DownloadEDocumentBinary.aspx?eDocumentTemplateVersionID=" + latestVersion.eDocumentTemplateVersionID.ToString();
                lnkLatestXml.NavigateUrl = "~/eDocumentTemplateVersion/DownloadXmlResponseExample.aspx?eDocumentTemplateVersionID=" + latestVersion.eDocumentTemplateVersionID.ToString();
                lnkLatestXsd.NavigateUrl = "~/eDocumentTemplateVersion/DownloadXsd.aspx?eDocumentTemplateVersionID=" + latestVersion.eDocumentTemplateVersionID.ToString();
            }
            else {
                lnkLatestBinary.Enabled = false;
                lnkLatestXml.Enabled = false;
                lnkLatestXsd.Enabled = false;
            }

            return subscription;
        }

        /// <summary>
        /// Binds the version grid from `ds`, then builds the process list from PriroroContext. This
        /// list holds the subscription's processes in Sequence order, followed by the
        /// template-level ones when legacy actions are on.
        /// </summary>
        private void BindGrid() {
            dgVersions.DataSource = ds.eDocumentTemplateVersion;
            dgVersions.DataBind();
            // An empty version table hides the grid and shows the "no versions" message in its
            // place.
            if (ds.eDocumentTemplateVersion.Count == 0) {
                dgVersions.Visible = false;
                lblNoVersionsMessage.Visible = true;
            }
            else {
                dgVersions.Visible = true;
                lblNoVersionsMessage.Visible = false;
            }

            // Bind Process-list
            using (var ctx = new PriroroContext()) {
                // This filter leaves out CreatedByCustomerId, unlike GetData, and Single throws if
                // the consumer has more than one subscription to the template.
                var subscription = ctx.Subscriptions.Single(s => s.SubscribedByCustomerId == SessionData.ConsumerID && s.TemplateId == eDocumentTemplateID);

                // Projects to an anonymous type ordered by Sequence. The legacy rows added below
                // must use the same property names, types and order to form the same anonymous
                // type.
                var processOnSubscriptions = (
                    from psqc
                        in ctx.ProcessesOnSubscriptions
                    join pqc
                        in ctx.Processes
                        on psqc.ProcessId equals pqc.Id
                    where
                        psqc.SubscriptionId == subscription.Id
                    orderby psqc.Sequence
                    select new {
                        ProcessOnSubscriptionID = psqc.Id,
                        ProcessID = pqc.Id,
                        Name = pqc.Name
                    })
                    .AsNoTracking()
                    .ToList();

                // Any value in the app setting that is not blank turns legacy actions on; a
                // missing or empty setting leaves them off.
                var legacyActions = !string.IsNullOrWhiteSpace(Configuration.ConfigurationSettings.AppSettings["eDocument.Server.Administrator.LegacyActions"]);
                if(legacyActions) {
                    // Template-level process rows from `ds` are added after the ordered
                    // subscription rows. A ProcessID with no matching process gets a null Name
                    // through `?.`.
                    for(var i = 0; i < ds.ProcessOnEDocumentTemplate.Count; i++) {
                        var processOnTemplate = ds.ProcessOnEDocumentTemplate[i];
                        processOnSubscriptions.Add(new {
                            ProcessOnSubscriptionID = processOnTemplate.ProcessOnEDocumentTemplateID,
                            ProcessID = processOnTemplate.ProcessID,
                            Name = ctx.Processes.FirstOrDefault(p => p.Id == processOnTemplate.ProcessID)?.Name
                        });
                    }
                }

                // The grid is always shown and the empty message always hidden, even when the list
                // has no rows.
                dgProcesses.DataSource = processOnSubscriptions;
                dgProcesses.DataBind();
                dgProcesses.Visible = true;
                lblNoProcessesMessage.Visible = false;


            }
        }

        private void BindViewerDropDownList() {
        }

        /// <summary>
        /// The version id is read from the first grid cell; the Guid constructor throws if that
        /// cell's text is not a Guid.
        /// </summary>
        private Guid GetEDocumentTemplateVersionID(DataGridItemEventArgs e) {
            var id = new Guid(e.Item.Cells[0].Text);
            return id;
        }

        private Guid GetEDocumentTemplateVersionID(DataGridCommandEventArgs e) {
            var id = new Guid(e.Item.Cells[0].Text);
            return id;
        }

        /// <summary>
        /// Reads the process id from the second cell, so it depends on the grid's column order in
        /// the markup.
        /// </summary>
        private Guid GetProcessID(DataGridItemEventArgs e) {
            var id = new Guid(e.Item.Cells[1].Text);
            return id;
        }

        private Guid GetProcessID(DataGridCommandEventArgs e) {
            var id = new Guid(e.Item.Cells[1].Text);
            return id;
        }

        private string GetViewerUrl() {
            return null;
        }

        /// <summary>
        /// Cell indexes in the Disable helpers are tied to the column layout of the grid they are
        /// used on; the first control in the cell is cast to WebControl and disabled.
        /// </summary>
        private void DisableMoveDown(DataGridItemEventArgs e) {
            ((WebControl)e.Item.Cells[6].Controls[0]).Enabled = false;
        }

        private void DisableMoveUp(DataGridItemEventArgs e) {
            ((WebControl)e.Item.Cells[5].Controls[0]).Enabled = false;
        }

        private void DisableReadMoreMoveDown(DataGridItemEventArgs e) {
            ((WebControl)e.Item.Cells[5].Controls[0]).Enabled = false;
        }

        private void DisableReadMoreMoveUp(DataGridItemEventArgs e) {
            ((WebControl)e.Item.Cells[4].Controls[0]).Enabled = false;
        }

        /// <summary>
        /// Adds one to one row's Sequence and subtracts one from the other's, so it only swaps
        /// adjacent values: Sequence 2 and 3 become 3 and 2.
        /// </summary>
        private void SwapProcess(eDocumentDataSet.ProcessOnEDocumentTemplateRow moveDown, eDocumentDataSet.ProcessOnEDocumentTemplateRow moveUp) {
            moveDown.Sequence++;
            moveUp.Sequence--;
        }

        private void SwapReadMore(
            eDocumentDataSet.ReadMoreOnEDocumentTemplateRow moveDown, eDocumentDataSet.ReadMoreOnEDocumentTemplateRow moveUp) {
            moveDown.Sequence++;
            moveUp.Sequence--;
        }

        /// <summary>
        /// The process-on-subscription id comes from the first cell; legacy template rows carry
        /// their ProcessOnEDocumentTemplateID in that same cell.
        /// </summary>
        private Guid GetProcessOnSubscriptionID(DataGridCommandEventArgs e) {
            var id = new Guid(e.Item.Cells[0].Text);
            return id;
        }

        private Guid GetIntegrationFieldID(DataGridItem item) {
            return new Guid(item.Cells[0].Text);
        }

        private Guid GetReadMoreID(DataGridItem item) {
            return new Guid(item.Cells[0].Text);
        }


        /// <summary>
        /// Event handlers are attached before base.OnInit, so they are in place before view state
        /// and postback events are handled.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent() {
            dgVersions.ItemCommand += dgVersions_ItemCommand;
            dgVersions.SortCommand += dgVersions_SortCommand;
            dgVersions.DeleteCommand += dgVersions_DeleteCommand;
            dgVersions.ItemDataBound += dgVersions_ItemDataBound;

            dgProcesses.ItemCommand += dgProcesses_ItemCommand;
            dgProcesses.DeleteCommand += dgProcesses_DeleteCommand;
            dgProcesses.ItemDataBound += dgProcesses_ItemDataBound;
        }

        /// <summary>
        /// nextVersionNumber was set by UpdateLabels during this request's Page_Load, which runs
        /// before the click event.
        /// </summary>
        protected void btnCreateVersion_Click(object sender, EventArgs e) {
            var guid = new Guid(Request.QueryString["eDocumentTemplateID"]);
            Response.Redirect("~/eDocumentTemplateVersion/Create.aspx?eDocumentTemplateID=" + guid + "&Version=" + nextVersionNumber);
        }

        protected void btnEdit_Click(object sender, EventArgs e) {
            Response.Redirect("~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID=" + Request.QueryString["eDocumentTemplateID"]);
        }

        /// <summary>
        /// Marks the row of the template's current version with a colour and disables the controls
        /// in cells 10 and 11 of that row.
        /// </summary>
        private void dgVersions_ItemDataBound(object sender, DataGridItemEventArgs e) {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
                var priroRoTemplVersionId = GetEDocumentTemplateVersionID(e);

                var erow = ds.eDocumentTemplate.FindByeDocumentTemplateID(eDocumentTemplateID);

                if (erow.CurrentEDocumentTemplateVersionID == priroRoTemplVersionId) {
                    e.Item.BackColor = Color.LightSkyBlue;
                    ((WebControl)e.Item.Cells[10].Controls[0]).Enabled = false;
                    ((WebControl)e.Item.Cells[11].Controls[0]).Enabled = false;
                }
            }
        }

        /// <summary>
        /// Deletes the version row in `ds`, saves the change, then reloads and rebinds. Any
        /// exception, including a missing row, shows a message instead of reaching the user as an
        /// error page.
        /// </summary>
        private void dgVersions_DeleteCommand(object source, DataGridCommandEventArgs e) {
            try {
                var id = GetEDocumentTemplateVersionID(e);
                ds.eDocumentTemplateVersion.FindByeDocumentTemplateVersionID(id).Delete();
                service.Update(ds);
                GetData();
                UpdateLabels();
                BindGrid();
            }
            catch (Exception ex) {
                lblMessage.Text = "Failed to delete version. An error occured: " + ex.Message;
            }
        }

        /// <summary>
        /// Edit and Details redirect to the version pages. SetAsCurrent calls the service and, if
        /// it succeeds, updates the local row.
        /// </summary>
        private void dgVersions_ItemCommand(object source, DataGridCommandEventArgs e) {
            if (e.CommandName == "Edit") {
                var id = GetEDocumentTemplateVersionID(e);
                Response.Redirect("~/eDocumentTemplateVersion/Edit.aspx?eDocumentTemplateVersionID=" + id);
            }
            else if (e.CommandName == "Details") {
                var id = GetEDocumentTemplateVersionID(e);
                Response.Redirect("~/eDocumentTemplateVersion/Details.aspx?eDocumentTemplateVersionID=" + id);
            }
            else if (e.CommandName == "SetAsCurrent") {
                try {
                    // Sends the session consumer's credentials with a new random request id. The
                    // template id comes from the first template row, which GetData filled for this
                    // page's id.
                    var req = new SetCurrentTemplateVersionRequest {
                        RequestID = Guid.NewGuid().ToString(),
                        Credentials = new Credentials {
                            Username = SessionData.CurrentConsumer.Username,
                            Password = SessionData.CurrentConsumer.Password
                        },
                        TemplateId = ds.eDocumentTemplate[0].eDocumentTemplateID,
                        TemplateVersionId = GetEDocumentTemplateVersionID(e)
                    };
                    var res = service.SetCurrentTemplateVersion(req);

                    // A response that does not report success becomes an exception with its error
                    // code and message, shown by the catch below.
                    if (!res.IsSuccess)
                        throw new Exception("{0} - {1}".FormatWith(res.ErrorCode, res.Message));

                    // Updates the local row so UpdateLabels and the rebind show the new current
                    // version without calling GetData again.
                    ds.eDocumentTemplate[0].CurrentEDocumentTemplateVersionID = req.TemplateVersionId;
                    UpdateLabels();
                    BindGrid();
                }
                catch (Exception ex) {
                    lblMessage.Text = "Failed to set current version. An error occured: " + ex.Message;
                }
            }
        }

        /// <summary>
        /// DataTable.Select with a null filter returns all rows in the order of the grid's sort
        /// expression.
        /// </summary>
        private void dgVersions_SortCommand(object source, DataGridSortCommandEventArgs e) {
            dgVersions.DataSource = ds.eDocumentTemplateVersion.Select(null, e.SortExpression);
            dgVersions.DataBind();
        }

        /// <summary>
        /// Looks up the consumer's subscription to this template and passes its id and the template
        /// id to the AttachProcess page.
        /// </summary>
        protected void btnAttachProcess_Click(object sender, EventArgs e) {

            Guid SubscriptionID;
            using (var ctx = new PriroroContext()) {
                var subscription = ctx.Subscriptions.Single(s => s.SubscribedByCustomerId == SessionData.ConsumerID && s.TemplateId == eDocumentTemplateID);
                SubscriptionID = subscription.Id;
            }
            Response.Redirect($"~/Subscription/AttachProcess.aspx?SubscriptionID={SubscriptionID}&TemplateID={eDocumentTemplateID}");
        }

        /// <summary>
        /// Counts only item and alternating rows, not header or footer rows.
        /// </summary>
        private void dgProcesses_ItemDataBound(object sender, DataGridItemEventArgs e) {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
                ProcessCount++;
            }
        }

        /// <summary>
        /// The grid mixes subscription and legacy template rows, so the id is searched in both
        /// tables and only the first match in each is deleted. If saving fails, the message is
        /// shown and `ds` still holds the deleted rows.
        /// </summary>
        private void dgProcesses_DeleteCommand(object source, DataGridCommandEventArgs e) {
            var id = GetProcessOnSubscriptionID(e);
            for (int i = 0; i < ds.ProcessOnSubscription.Count; i++) {
                eDocumentDataSet.ProcessOnSubscriptionRow row = ds.ProcessOnSubscription[i];
                if (row.ProcessOnSubscriptionID == id) {
                    row.Delete();
                    break;
                }
            }

            for (int i = 0; i < ds.ProcessOnEDocumentTemplate.Count; i++) {
                eDocumentDataSet.ProcessOnEDocumentTemplateRow row = ds.ProcessOnEDocumentTemplate[i];
                if (row.ProcessOnEDocumentTemplateID == id) {
                    row.Delete();
                    break;
                }
            }


            try {
                service.Update(ds);
                GetData();
                BindGrid();
            }
            catch (Exception ex) {
                lblMessage.Text = "Unable to remove the process. An error occured: " + ex.Message;
            }
        }

        private void dgProcesses_ItemCommand(object source, DataGridCommandEventArgs e) {
            // A DataGrid raises ItemCommand for Delete as well as DeleteCommand, so Delete is
            // skipped here and handled only in dgProcesses_DeleteCommand.
            if (e.CommandName != "Delete") {
                var id = GetProcessOnSubscriptionID(e);
                if (e.CommandName == "MoveDown") {
                    for (int i = 0; i < ds.ProcessOnSubscription.Count; i++) {
                        eDocumentDataSet.ProcessOnSubscriptionRow row = ds.ProcessOnSubscription[i];
                        if (row.ProcessOnSubscriptionID == id) {
                            // A move down on the last row changes nothing, though the dataset is
                            // still saved and reloaded.
                            if (i + 1 < ds.ProcessOnSubscription.Count)
                                SwapProcess(row, ds.ProcessOnSubscription[i + 1]);
                            break;
                        }
                    }
                }
                else if (e.CommandName == "MoveUp") {
                    for (int i = 0; i < ds.ProcessOnSubscription.Count; i++) {
                        eDocumentDataSet.ProcessOnSubscriptionRow row = ds.ProcessOnSubscription[i];
                        if (row.ProcessOnSubscriptionID == id) {
                            // A move up on the first row changes nothing, since it has no row
                            // above it.
                            if (i > 0)
                                SwapProcess(ds.ProcessOnSubscription[i - 1], row);
                            break;
                        }
                    }
                }

                // A failed save shows a message, and the GetData below then reloads the stored
                // order, dropping the unsaved Sequence change.
                try {
                    service.Update(ds);
                }
                catch (Exception ex) {
                    lblMessage.Text = "Unable to move the Process up or down. An error occured: " + ex.Message;
                }

                GetData();
                BindGrid();
            }
        }

        /// <summary>
        /// Same one-step Sequence swap as the other overloads, for process-on-subscription rows.
        /// </summary>
        private void SwapProcess(eDocumentDataSet.ProcessOnSubscriptionRow moveDown, eDocumentDataSet.ProcessOnSubscriptionRow moveUp) {
            moveDown.Sequence++;
            moveUp.Sequence--;
        }

        /// <summary>
        /// Passing false leaves the response running after the redirect is set. The return value
        /// points back to this Details page for the same template.
        /// </summary>
        protected void btnDelete_OnClick(object sender, EventArgs e) {
            var templateId = Request.QueryString["eDocumentTemplateID"];
            Response.Redirect($"Delete.aspx?eDocumentTemplateID={templateId}&return=Details.aspx?eDocumentTemplateID={templateId}", false);
        }


        /// <summary>
        /// Reads the subscription again and shows the name of its linked flow process, if it has
        /// one; Single throws if the stored id matches no row.
        /// </summary>
        private void BindWorkflowLabel() {
            using(var ctx = new PriroroContext()) {
                var subscription = ctx.Subscriptions.Single(s => s.SubscribedByCustomerId == SessionData.ConsumerID && s.TemplateId == eDocumentTemplateID);
                if (subscription.FlowProcessId.HasValue) {
                    var flowProcess = ctx.FlowProcesses.Single(f => f.Id == subscription.FlowProcessId.Value);
                    lblWorkflow.Text = flowProcess.Name;
                }
            }
        }
        /// <summary>
        /// Same pattern as BindWorkflowLabel, for the form box linked by FormBoxId.
        /// </summary>
        private void BindBoxLabel() {
            using(var ctx = new PriroroContext()) {
                var subscription = ctx.Subscriptions.Single(s => s.SubscribedByCustomerId == SessionData.ConsumerID && s.TemplateId == eDocumentTemplateID);
                if(subscription.FormBoxId.HasValue) {
                    var formBox = ctx.FormBoxes.Single(f => f.Id == subscription.FormBoxId.Value);
                    lblBox.Text = formBox.Name;
                }
            }
        }
    }
}
