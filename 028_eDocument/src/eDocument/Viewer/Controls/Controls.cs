/*
 * Builds a summary table for the document viewer. It walks every section of the current document,
 * constructs a viewer section for each, and turns its input fields, failing validators, table
 * cells, panels and data grids into content items grouped into one Summary.Page per section. On
 * rendering, the control clears its rows and rebuilds them in a fixed order: a header row, the
 * rows of each selected page, then a footer row. Which pages are shown depends on whether any page
 * failed validation and on the model's show-errors-only setting. Edit links on items raise
 * SummaryLinkClick so a host can move to the field. The same code also holds a validator list that
 * records which fields have validators, and a CSS style wrapper that can drop size and overflow
 * styles.
 */
namespace eDocument.Viewer.Controls
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using isc = System.Web.UI.WebControls;

    using global::Common.Logging;
    using DOM = eDocument.DOM;
    using Core = eDocument.Core;

    using Controls = eDocument.Controls;

    using Viewer = eDocument.Viewer;
    using Model = eDocument.Viewer.Model;
    
    using eDocument.Viewer.Controls.Validators;
    using eDocument.Viewer.Controls.Fields;
    using eDocument.Viewer.Events;
	using eDocument.Integration;
    using eDocument.Viewer.Model;
    using eDocument.Viewer.Model.Context;

    /// <summary>
    /// Represents a control from eDocument.Viewer used for
    /// displaying the totals of the document.
    /// </summary>
    public sealed class SummaryPage : System.Web.UI.WebControls.Table, INamingContainer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SummaryPage).FullName);

        #region Private Fields

        /// <summary>
        /// True until PopulateSummaryPage meets a page that fails validation; it then drives page
        /// selection, each page's ShowErrorsOnly flag and the header's submit text.
        /// </summary>
        private bool isValid;
        /// <summary>
        /// Pages from every section that produced at least one content item, in document order;
        /// rebuilt by PopulateSummaryPage.
        /// </summary>
        private ArrayList allPages;
        /// <summary>
        /// The subset of allPages whose page failed validation, kept in the same order.
        /// </summary>
        private ArrayList invalidPages;
        /// <summary>
        /// The first section, in iteration order, whose page failed validation, even if that page
        /// had no content items; null when all pages are valid.
        /// </summary>
        private DOM.Section firstSectionWithError;
        private Model.ViewerModel viewerModel;

        /// <summary>
        /// When set, CreateChildControls widens the table to 100 percent.
        /// </summary>
        private bool isPrinterFriendly;

        #endregion

        #region Public Events

        /// <summary>
        /// Event that occur when a link from the summary page is generated.
        /// </summary>
        internal event EventHandler<ViewerMoveEventArgs> SummaryLinkClick;

        /// <summary>
        /// Raises the <see cref="SummaryLinkClick"/> event.
        /// </summary>
        /// <param name="e">The event args</param>
        void OnSummaryLinkClick(Viewer.Events.ViewerMoveEventArgs e)
        {
            if (this.SummaryLinkClick != null)
            {
                this.SummaryLinkClick(this, e);
            }
        }

        #endregion

        #region Internal Properties

        internal bool IsPrinterFriendly
        {
            get
            {
                return this.isPrinterFriendly;
            }
            set
            {
                this.isPrinterFriendly = value;
            }
        }

        /// <summary>
        /// Gets the pages.
        /// </summary>
        /// <value>The pages.</value>
        internal ArrayList AllPages
        {
            // Reading this property may rebuild the page lists through EnsurePages, which runs
            // validation on every section.
            get
            {
                this.EnsurePages();
                return this.allPages;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Gets or sets the document viewer.
        /// </summary>
        internal Model.ViewerModel ViewerModel
        {
            set
            {
                this.viewerModel = value;
            }
            get
            {
                return this.viewerModel;
            }
        }

        /// <summary>
        /// Only honoured when at least one page is invalid; a fully valid document always lists all
        /// pages.
        /// </summary>
        private bool ShowErrorsOnly
        {
            get
            {
                return ViewerModel.SummaryPageShowErrorsOnlyIfPresent;
            }
        }

        /// <summary>
        /// Only meaningful after PopulateSummaryPage has run, either through CreateChildControls or
        /// AllPages.
        /// </summary>
        internal DOM.Section FirstSectionWithError
        {
            get
            {
                return this.firstSectionWithError;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Both lists start empty, so the first read of AllPages triggers a full population.
        /// </summary>
        internal SummaryPage(Model.ViewerModel viewerModel)
        {
            this.viewerModel = viewerModel;
            this.isValid = true;
            this.invalidPages = new ArrayList();
            this.allPages = new ArrayList();
            this.CssClass = "summary";
        }

        #endregion

        #region Private Methods

        private void EnsurePages()
        {
            // The lists are only empty before the first population or when no section produced
            // content items; in the second case every access repopulates.
            if (this.allPages == null || (this.allPages != null && this.allPages.Count == 0))
            {
                this.PopulateSummaryPage();
            }
        }

        /// <summary>
        /// Rebuilds the table rows from the current model state, including a fresh population and
        /// validation pass.
        /// </summary>
        internal void Refresh()
        {
            this.CreateChildControls();
        }

        protected override void CreateChildControls()
        {
            #region try
            try
            { 
                // Rows are cleared first because the header, page and footer rows are appended on
                // each call; without this, every refresh would duplicate them.
                this.Rows.Clear();

                // When the model is in an error state nothing is added, leaving the table empty.
                if (!this.ViewerModel.IsError)
                {
                    // The help link setting is switched off in the model itself, so it stays off
                    // for CreatePage and later calls once the field help script is not needed.
                    if (this.ViewerModel.SummaryPageDisplayHelpLink && !this.ViewerModel.ShouldCreateFieldHelpJavaScript())
                    {
                        this.ViewerModel.SummaryPageDisplayHelpLink = false;
                    }
					
                    if(this.IsPrinterFriendly)
                    {
                        this.Width = Unit.Percentage(100);
                    }

                    // Populate the summary page
                    this.PopulateSummaryPage();

                    // Choose the way we render content based on validity
                    ArrayList pages = null;

                    // Example: three pages, one invalid, with ShowErrorsOnly true gives just the
                    // invalid page; with ShowErrorsOnly false all three pages are listed.
                    if (this.isValid)
                    {
                        pages = this.allPages;
                    }
                    else if (!this.isValid && this.ShowErrorsOnly)
                    {
                        pages = this.invalidPages;
                    }
                    else
                    {
                        pages = this.allPages;
                    }

                    // Set styles of the table
                    this.ApplyStyle(ViewerModel.SummaryPageTableStyle);
                    // The header row is added before the page rows, so it is always the first row
                    // of the table.
                    this.SetHeaderText();

                    // Loop through all the pages
                    foreach (Summary.Page viewerPage in pages)
                    {
						// Always show the errors pages as they should generate links to the errors.
                        if (this.isValid)
                        {
                            // A valid document forces every page to show all its items, whatever
                            // the model setting.
                            viewerPage.ShowErrorsOnly = false;
                        }
                        else
                        {
                            viewerPage.ShowErrorsOnly = ShowErrorsOnly;
                        }

                        // Each page builds its own TableRows from its content items; they are
                        // moved into this table one by one below.
                        viewerPage.CreateChildControls(this.ViewerModel);

                        // Loop through all the TableRow's of the current page
                        foreach (TableRow tr in viewerPage)
                        {
                            // Add the page from the collection of pages to TableRowCollection
                            this.Rows.Add(tr);
                        }
                    }

                    // The footer row is appended last, after all page rows.
                    this.SetFooterText();
                }
            }
            #endregion
            catch
            {
                // The exception is recorded on the model and then rethrown unchanged, so callers
                // still see it.
                if (viewerModel != null) viewerModel.RegisterException();
                throw;
            }
        }

        /// <summary>
        /// Populates the summary page.
        /// </summary>
        private void PopulateSummaryPage()
        {
            // The iteration below needs a viewer context with a core model and an iterator.
            if (this.ViewerModel.ViewerContext == null)
            {
                this.ViewerModel.EnsureViewerContext(false);
            }

            // State from any earlier population is reset so repeated calls do not accumulate pages
            // or keep an old error section.
            this.allPages.Clear();
            this.invalidPages.Clear();
            this.isValid = true;
            this.firstSectionWithError = null;

            // A new iterator over the same document is used, so stepping through sections here
            // does not touch the position of the context's own iterator.
            eDocument.Core.eDocumentIterator iter =
                new eDocument.Core.eDocumentIterator(this.ViewerModel.ViewerContext.Iterator.Document);
            // The flag starts true and is cleared after the first invalid section is stored, so
            // only the earliest failing section is kept.
            bool firstSectionWithErrorSet = true;
            while (iter.MoveNext(ViewerModel.ViewerContext.CoreModel))
            {
                eDocument.DOM.Section coreSection = iter.CurrentSection;
                Viewer.Controls.Section viewerSection = new Viewer.Controls.Section(this.ViewerModel);
                // ConstructSection is bracketed by these two calls so the model knows which viewer
                // section is being built for validation while its fields are created.
                ViewerModel.SetUsingConstructedViewerSectionForValidation(viewerSection);
                viewerSection.ConstructSection(coreSection, false);
                ViewerModel.RemoveUsingConstructedViewerSectionForValidation();

                // Example: sections A (valid), B (invalid, no content items), C (invalid, with
                // items) give isValid false, firstSectionWithError B, allPages holding A's page if
                // it has items plus C's page, and invalidPages holding only C's page.
                Summary.Page page = this.CreatePage(viewerSection, coreSection.SectionLocation, coreSection.SummaryPageCaption, coreSection);

                // Validity is recorded before the content check, so a failing page without content
                // still makes the whole summary invalid.
                if (!page.IsValid)
                {
                    this.isValid = false;
                    if (firstSectionWithErrorSet)
                    {
                        this.firstSectionWithError = coreSection;
                        firstSectionWithErrorSet = false;
                    }
                }

                if (page.HasContentItems)
                {
                    this.allPages.Add(page);
                    if (!page.IsValid)
                    {
                        this.invalidPages.Add(page);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the header and footer text of this control.
        /// </summary>
        private void SetHeaderText()
        {
            // Header text is built from up to three parts in order: the model header, the document
            // header, then one status text; each part is followed by spacing from
            // EnsureHeaderFooterTextSpace.
            string headerText = String.Empty;
            if (!String.IsNullOrEmpty(ViewerModel.SummaryPageHeaderText))
            {
                headerText += ViewerModel.SummaryPageHeaderText;
                headerText = EnsureHeaderFooterTextSpace(headerText);
            }
            if (ViewerModel.ViewerContext.Iterator.Document != null &&
                ViewerModel.ViewerContext.Iterator.Document.SummaryPageHeaderText != null &&
                ViewerModel.ViewerContext.Iterator.Document.SummaryPageHeaderText.Length > 0)
            {
                headerText += ViewerModel.ViewerContext.Iterator.Document.SummaryPageHeaderText;
                headerText = EnsureHeaderFooterTextSpace(headerText);
            }

            // Only one status text is added; when the document is valid and must be paid but the
            // payment text is empty, the can-submit text is not used either.
            if (isValid && ViewerModel.ViewerContext.IsToBePaid())
            {
                if (!String.IsNullOrEmpty(ViewerModel.SummaryPageHeaderTextPayment))
                {
                    headerText += ViewerModel.SummaryPageHeaderTextPayment;
                    headerText = EnsureHeaderFooterTextSpace(headerText);
                }
            }
            else if (isValid && !String.IsNullOrEmpty(ViewerModel.SummaryPageHeaderTextCanSubmit))
            {
                headerText += ViewerModel.SummaryPageHeaderTextCanSubmit;
                headerText = EnsureHeaderFooterTextSpace(headerText);
            }
            else if (!isValid && !String.IsNullOrEmpty(ViewerModel.SummaryPageHeaderTextCannotSubmit))
            {
                headerText += ViewerModel.SummaryPageHeaderTextCannotSubmit;
                headerText = EnsureHeaderFooterTextSpace(headerText);
            }

            // Add an aditional row and cell to hold the text
            if (!String.IsNullOrEmpty(headerText))
            {
                // The row is created only when some text was collected; the cell spans four
                // columns to cover the width of the page rows.
                TableRow headerRow = new TableRow();
                headerRow.Width = Unit.Percentage(100);
                this.Rows.Add(headerRow);

                TableCell headerCell = new TableCell();
                headerCell.ColumnSpan = 4;
                headerCell.Text = headerText;
                headerRow.Cells.Add(headerCell);
            }
        }

        /// <summary>
        /// Pads text so the next part starts after a blank line. Example: "Intro" becomes
        /// "Intro&lt;br/&gt;&lt;br/&gt;", "Intro&lt;br&gt;" becomes "Intro&lt;br&gt;&lt;br/&gt;",
        /// text ending in "&lt;/p&gt;" gets one "&lt;br/&gt;", and text already ending in two
        /// breaks is returned unchanged.
        /// </summary>
        private static string EnsureHeaderFooterTextSpace(String headerText)
        {
            // Two trailing breaks already give the spacing, so nothing is added.
            if (headerText.EndsWith("<br><br>") || headerText.EndsWith("<br/><br/>"))
            {
            }
            else if (headerText.EndsWith("<br>") || headerText.EndsWith("<br/>"))
            {
                headerText += "<br/>";
            }
            else if (headerText.EndsWith("</p>"))
            {
                headerText += "<br/>";
            }
            else
            {
                headerText += "<br/><br/>";
            }
            return headerText;
        }

        /// <summary>
        /// Footer text joins the model footer and the document footer, with spacing only between
        /// them and none after the last part.
        /// </summary>
        private void SetFooterText()
        {
            string footerText = String.Empty;
            if (this.ViewerModel.SummaryPageFooterText != null && this.ViewerModel.SummaryPageFooterText.Length > 0)
            {
                footerText += this.ViewerModel.SummaryPageFooterText;
            }
            if (this.ViewerModel.ViewerContext.Iterator.Document != null &&
                this.ViewerModel.ViewerContext.Iterator.Document.SummaryPageFooterText != null &&
                this.ViewerModel.ViewerContext.Iterator.Document.SummaryPageFooterText.Length > 0)
            {
                // Spacing is added only when a model footer exists, so a document footer alone
                // starts without leading breaks.
                if (footerText.Length > 0)
                {
                    footerText = EnsureHeaderFooterTextSpace(footerText);
                }
                footerText += this.ViewerModel.ViewerContext.Iterator.Document.SummaryPageFooterText;
            }
            // Add an aditional row and cell to hold the text
            if (footerText != null && footerText.Length > 0)
            {
                TableRow footerRow = new TableRow();
                footerRow.Width = Unit.Percentage(100);
                this.Rows.Add(footerRow);

                TableCell footerCell = new TableCell();
                footerCell.ColumnSpan = 4;
                footerCell.Text = footerText;
                footerRow.Cells.Add(footerCell);
            }
        }

        /// <summary>
        /// Makes a new Link called Edit and attaches the originating field to it.
        /// When the user clicks the edit link it will open up the page where the orginating field is.
        /// </summary>
        /// <param name="inputField">The field where the error occured.</param>
        /// <returns>Returns a SummaryLink with a SectionLocation, FieldGuid and a link text set.</returns>
        private Summary.SummaryLink GetLink(IInputField inputField)
        {
            // Disabled fields get no link, so their items render without an edit link.
            if (!inputField.EvaluateEnabled())
                return null;

            Summary.SummaryLink link = new Summary.SummaryLink();
            link.Text = ViewerModel.SummaryPageEditLinkText;

            // The location is rebuilt from the parent section's index and path index; the cast
            // requires the parent's location to be a DOM.PathLocation.
            link.SectionLocation = new eDocument.Core.Model.IteratorLocation(
                inputField.IInput.Parent.SectionLocation.SectionIndex, ((DOM.PathLocation)inputField.IInput.Parent.SectionLocation).PathIndex);
            
            link.FieldGuid = inputField.IInput.InnerGuid;
            // Fields inside a panel row or grid row carry their row's identificator, so the move
            // can reach the right row instance.
            if (inputField.ContainerIdentificator != null)
            {
                link.ContainerIdentificator = inputField.ContainerIdentificator.OuterGuid;
            }
            // Clicks are routed through SummaryLink_Click, which turns them into a
            // SummaryLinkClick event on this control.
            link.Click += new EventHandler(this.SummaryLink_Click);

            return link;
        }

        /// <summary>
        /// Copies the model's summary styles and settings onto a new page, then adds content items
        /// for each top-level control of the viewer section in control order.
        /// </summary>
        private Summary.Page CreatePage(
            Section viewerSection,
            eDocument.DOM.SectionLocation sectionLocation,
            string pageCaption,
            eDocument.DOM.Section section)
        {
            // Create the page with the ViewerModel settings
            Summary.Page page = new Summary.Page(ViewerModel);

            // Set the styles for the page
            page.TitleStyle = ViewerModel.SummaryPageTitleStyle;
            page.ItemStyle = ViewerModel.SummaryPageItemStyle;
            page.AlternatingItemStyle = ViewerModel.SummaryPageAlternatingItemStyle;
            page.TitleErrorStyle = ViewerModel.SummaryPageTitleErrorStyle;
            page.ItemErrorStyle = ViewerModel.SummaryPageItemErrorStyle;

            // Set the link setting
            page.DisplayHelpLink = ViewerModel.SummaryPageDisplayHelpLink;

            // Set the caption of the page
            page.PageCaption = pageCaption;
            page.SectionLocation = sectionLocation;
            page.CoreSection = section;

            // Create content items based on the items of the specific section
            for (int i = 0; i < viewerSection.Controls.Count; i++)
            {
                // Input fields go through DetermineDisplay; panels and data grids are expanded
                // inside CreateContentItem.
                if (viewerSection.Controls[i] is IInputField)
                {
                    IInputField field = (IInputField)viewerSection.Controls[i];

                    // Determine if the field should be displayed or if the settings are to show all fields.
                    bool display = this.DetermineDisplay(field);

                    if (display)
                    {
                        this.CreateContentItem(field, page, null);
                    }
                }
                #region Validators
                // This check is separate from the input-field check above; validators and tables
                // form their own if/else chain.
                if (viewerSection.Controls[i] is Fields.BaseValidator)
                {
                    Fields.BaseValidator baseValidator = (Fields.BaseValidator)viewerSection.Controls[i];
                    this.CreateContentItem(baseValidator, page);
                }
                #endregion
                #region Tables
                else if (viewerSection.Controls[i] is Fields.Table)
                {
                    Fields.Table viewerTable = viewerSection.Controls[i] as Fields.Table;
                    // Only table cells that are input fields are considered, and they are added
                    // without a container identificator.
                    foreach (Fields.Field cell in viewerTable.Fields)
                    {
                        if (cell is IInputField)
                        {
                            IInputField inputField = (IInputField)cell;

                            // Determine if the field should be displayed or if the settings are to show all fields.
                            bool display = this.DetermineDisplay(inputField);

                            if (display)
                            {
                                this.CreateContentItem(inputField, page, null);
                            }
                        }
                    }
                }
                #endregion
            }

            return page;
        }

        private bool DetermineVisibility(IInputField inputField)
        {
            // Fields without Show conditions count as visible without evaluating anything; the
            // cast requires IInput to be a Controls.Field.
            bool retval;
            //  The inputField has no VisibleConditions and is thereby always visible.
            if (((Controls.Field)inputField.IInput).GetConditions(Core.Fluent.Conditionally.ConditionType.Show).Count == 0)
            {
                retval = true;
            }
            else
            {
                // Perform true for all visible conditions.
                retval = inputField.CoreConditionable.EvaluateVisible(ViewerModel.ViewerContext.CoreModel, null, false, false);
            }
            return retval;
        }

        private bool DetermineDisplay(IInputField inputField)
        {
            // Three outcomes: fields marked HideOnSummaryPage never appear; otherwise the
            // display-hidden setting includes them regardless of visibility; otherwise their
            // initial visibility decides.
            bool display = false;

            // The control should not be invisible on the page.
            if (!inputField.IInput.HideOnSummaryPage)
            {
                // Display any hidden fields.
                if (this.ViewerModel.SummaryPageDisplayHiddenFields)
                {
                    display = true;
                }
                else
                {
                    // Determine if the field is visible.
                    display = inputField.DetermineInitialVisibility();
                }
            }
            return display;
        }

        /// <summary>
        /// Generates a Summary.ContentItem with its information and adds it to the page.
        /// </summary>
        /// <param name="baseValidator">Validator whose error message will be shown by the ContentItem.</param>
        /// <param name="page">Summary.Page that the ContentItem will be added to.</param>
        private void CreateContentItem(Fields.BaseValidator baseValidator, Summary.Page page)
        {
            // The validator is run here, so its current result decides whether an item is added.
            Controls.ValidateResult result = baseValidator.Validate();

            // Only validators that are initially visible and currently failing produce an item;
            // all others are skipped.
            bool on = baseValidator.DetermineInitialVisibility() && !result.IsValid;

            if (!on)
                return;
            
            Summary.ContentItem item;

            // The item has no input field and, since no SummaryLink is set, no edit link; the
            // error message is shown in the caption column.
            item = new Summary.ContentItem(this.ViewerModel, this);

            item.FieldCaption = result.ErrorMessage;
            item.Message = "_";
            
            item.IsValid = false;

            item.CoreInputField = null;

            // Going through AddItemToPage means the hide-items-without-values setting also applies
            // to validator items.
            this.AddItemToPage(item, page);
        }

        /// <summary>
        /// Dispatches by field kind: data grids and panels expand into several items, while any
        /// other field becomes one item whose message comes from DetermineItemMessage.
        /// </summary>
        private void CreateContentItem(IInputField inputField, Summary.Page page, Core.Model.IFieldIdentificator containerIdentificator)
        {
            if (inputField is Fields.DataGrid)
            {
                Fields.DataGrid dataGrid = inputField as Fields.DataGrid;

                // IsShowingSummaryPage is reverted to true for the duration of the method with DataGrids
                // the value is used to determine if buttons should be rendered on the data grid.
                bool isSummaryFlag = ViewerContext.IsShowingSummaryPage;
                // The previous flag value is saved and written back after the call, so the
                // summary-page state only lasts while the grid items are built.
                ViewerContext.IsShowingSummaryPage = true;

                this.CreateDataGridContentItems(dataGrid, page);

                ViewerContext.IsShowingSummaryPage = isSummaryFlag;
            }
            else if (inputField is Fields.Panel)
            {
                Fields.Panel panel = inputField as Fields.Panel;

                // IsShowingSummaryPage is reverted to true for the duration of the method with Panels
                // the value is used to determine if buttons should be rendered on the panel.
                bool isSummaryFlag = ViewerContext.IsShowingSummaryPage;
                ViewerContext.IsShowingSummaryPage = true;

                this.CreatePanelContentItems(panel, page);

                ViewerContext.IsShowingSummaryPage = isSummaryFlag;
            }
            else
            {
                // The caption and core field are set before the message so the item is complete
                // when AddItemToPage checks it.
                Summary.ContentItem item;

                item = new Summary.ContentItem(this.ViewerModel, this);
                item.FieldCaption = inputField.IInput.SummaryPageCaption;
                item.CoreInputField = inputField.IInput;

                // Help text is copied before the message; DataLabel fields are left without help
                // text.
                SetItemHelpText(item, inputField);

                // IsShowingSummaryPage is reverted to true for the duration of the method with these types of fields
                // the value is used to determine rendering of help buttons.
                bool isSummaryFlag = ViewerContext.IsShowingSummaryPage;
                ViewerContext.IsShowingSummaryPage = true;

                // Runs with IsShowingSummaryPage set to true, then restores the saved value.
                this.DetermineItemMessage(item, inputField, containerIdentificator);

                ViewerContext.IsShowingSummaryPage = isSummaryFlag;

                this.AddItemToPage(item, page);
            }
        }

        /// <summary>
        /// Adds an optional panel title item, then one block of items per selected panel row
        /// instance.
        /// </summary>
        private void CreatePanelContentItems(Fields.Panel viewerPanel, Summary.Page page)
        {
            Controls.ValidateResult result = viewerPanel.Validate();
            Controls.Panel corePanel = (Controls.Panel)viewerPanel.CoreField;
             
            Summary.PanelContentItem panelItem = null;
            // Without the title item there is nothing to mark HasRows on and no edit link for the
            // panel itself; only row items are added.
            if (corePanel.ShowPanelTitleOnSummaryPage == true)
            {
                panelItem = new Summary.PanelContentItem(this.ViewerModel, this);
                panelItem.FieldCaption = viewerPanel.CoreInputField.SummaryPageCaption;
                panelItem.IsValid = result.IsValid;
                panelItem.CoreInputField = viewerPanel.IInput;
                if (!panelItem.IsValid)
                {
                    panelItem.Message = result.ErrorMessage;
                    panelItem.FailedToValidate = true;
                }

                panelItem.SummaryLink = this.GetLink(viewerPanel);

                page.AddContentItem(panelItem);
            }

            // panelEmpty is set to true exactly when ContainsData returns true; it is used only in
            // the empty-row rule below.
            bool panelEmpty = false;
            if (corePanel.ContainsData(this.ViewerModel.ViewerContext.CoreModel, null))
                panelEmpty = true;

            // Counts the rows actually added, starting at 1, so row numbers stay consecutive when
            // rows are skipped.
            int rowInstanceIndex = 1;
            foreach (PanelRowInstance panelRowInstance in viewerPanel.PanelRows)
            {  
                // Non-empty rows are always added; an empty row is added only while no row has
                // been added yet and panelEmpty is false. Example: rows [filled, empty, filled]
                // with ContainsData true are numbered 1 and 2, and the empty row is skipped.
                if (panelRowInstance.IsEmpty() == false || (panelRowInstance.IsEmpty() == true && panelEmpty == false && rowInstanceIndex == 1))
                {
                    if (panelItem != null) panelItem.HasRows = true;
                    this.CreatePanelRowInstanceContentItems(panelRowInstance, page, rowInstanceIndex, (Controls.Panel)viewerPanel.CoreField);
                    rowInstanceIndex++;
                }
            }
        }

        /// <summary>
        /// Adds an optional row-number heading and then the row's displayable input fields.
        /// </summary>
        private void CreatePanelRowInstanceContentItems(PanelRowInstance viewerPanelRowInstance, Summary.Page page, int rowNumber, Controls.Panel coreField)
        {
            // The heading shows the running number passed in by CreatePanelContentItems, not the
            // row's position in PanelRows.
            if (coreField.ShowRowNumber)
            {
                Summary.PanelRowInstanceContentItem rowInstanceContentItem = new Summary.PanelRowInstanceContentItem(this.ViewerModel, this);
                rowInstanceContentItem.FieldCaption = rowNumber.ToString();
                page.AddContentItem(rowInstanceContentItem);
            }

            for (int i = 0; i < viewerPanelRowInstance.ViewerFields.Count; i++)
            {
                if (viewerPanelRowInstance.ViewerFields[i] is IInputField)
                {
                    IInputField inputField = (IInputField)viewerPanelRowInstance.ViewerFields[i];
                    bool display = this.DetermineDisplay(inputField);

                    if (display)
                    {
                        // Fields get the row's identificator, so their presentation value and edit
                        // link refer to this row instance.
                        this.CreateContentItem(inputField, page, new Core.Model.FieldIdentificator(viewerPanelRowInstance.ID));
                    }
                }
            }
        }

        /// <summary>
        /// Unlike panels, a data grid always gets a heading item, with its validation result and
        /// edit link, before its rows and footer.
        /// </summary>
        private void CreateDataGridContentItems(Fields.DataGrid viewerDataGrid, Summary.Page page)
        {
            Controls.DataGrid coreDataGrid = (Controls.DataGrid)viewerDataGrid.CoreField;
            Controls.ValidateResult result = viewerDataGrid.Validate();

            Summary.DataGridContentItem dataGridItem = new Summary.DataGridContentItem(this.ViewerModel, this);
            dataGridItem.FieldCaption = viewerDataGrid.CoreInputField.SummaryPageCaption;
            dataGridItem.IsValid = result.IsValid;
            dataGridItem.CoreInputField = viewerDataGrid.IInput;
            if (!dataGridItem.IsValid)
            {
                dataGridItem.Message = result.ErrorMessage;
                dataGridItem.FailedToValidate = true;
            }

            dataGridItem.SummaryLink = this.GetLink(viewerDataGrid);

            page.AddContentItem(dataGridItem);

            // Running number for row captions; it only advances for rows that were added.
            int rowInstanceIndex = 1;

            foreach (RowInstance rowInstance in viewerDataGrid.RowInstances)
            {
                // Empty rows are always left out; when HideUnmodifiedRows is set, non-empty rows
                // must also be modified. Example: rows [filled unmodified, empty, filled modified]
                // with the setting on give only the third row, captioned with number 1.
                bool modifiedIfHideUnmodifiedSet = !rowInstance.IsEmpty();

                if (modifiedIfHideUnmodifiedSet && coreDataGrid.HideUnmodifiedRows)
                    modifiedIfHideUnmodifiedSet = rowInstance.IsModified();

                if (modifiedIfHideUnmodifiedSet)
                {
                    dataGridItem.HasRows = true;
                    bool issueCreateContentItem = this.CreateDataGridRowInstanceContentItems(
                        rowInstance, page, ((Controls.DataGrid)viewerDataGrid.CoreField).RowCaption, rowInstanceIndex,
                        (Controls.DataGrid)viewerDataGrid.CoreField);
                    if (issueCreateContentItem)
                    {
                        rowInstanceIndex++;
                    }
                }
            }

            #region Footer row

            // The footer row is summarised after all data rows and only when the core grid defines
            // one.
            if (coreDataGrid.ContainsFooterRow())
            {
                this.CreateDataGridFooterContentItems(
                    viewerDataGrid.FooterRow, page, ((Controls.DataGrid)viewerDataGrid.CoreField).FooterRowCaption);
            }

            #endregion
        }

        /// <summary>
        /// Creates Summary.ContentItem's for each controls of a RowInstance.
        /// </summary>
        private bool CreateDataGridRowInstanceContentItems(
            RowInstance viewerRowInstance,
            Summary.Page page,
            String rowInstanceCaption,
            int rowIndex,
            Controls.DataGrid coreDataGrid)
        {
            // Returns true on every path, so the caller's row counter advances for every row
            // passed here.
            bool includeRowInstance = false;

            Summary.RowInstanceContentItem rowInstanceContentItem = new Summary.RowInstanceContentItem(this.ViewerModel, this);
            #region Create RowInstance Caption
            // Example: caption "Row" with index 3 gives "Row 3"; a null or whitespace caption
            // leaves the item's caption unset.
            if (rowInstanceCaption != null &&
                rowInstanceCaption.Trim().Length > 0)
            {
                rowInstanceContentItem.FieldCaption = rowInstanceCaption + " " + rowIndex;
            }
            #endregion
            // The row heading is added before the row's fields so it appears above them on the
            // page.
            page.AddContentItem(rowInstanceContentItem);
            includeRowInstance = true;

            // Only input fields that pass DetermineDisplay become items.
            for (int i = 0; i < viewerRowInstance.ViewerFields.Count; i++)
            {
                if (viewerRowInstance.ViewerFields[i] is IInputField)
                {
                    IInputField inputField = (IInputField)viewerRowInstance.ViewerFields[i];
                    bool display = this.DetermineDisplay(inputField);

                    if (display)
                    {
                        this.CreateContentItem(inputField, page, new Core.Model.FieldIdentificator(viewerRowInstance.ID));
                    }
                }
            }
            return includeRowInstance;
        }

        private void CreateDataGridFooterContentItems(FooterRow viewerFooterRow, Summary.Page page, String footerRowCaption)
        {
            // The footer heading uses the caption as given, with no number added.
            Summary.FooterRowContentItem footerRowContentItem = new Summary.FooterRowContentItem(this.ViewerModel, this);
            #region Create FooterRow Caption
            if (footerRowCaption != null &&
                footerRowCaption.Trim().Length > 0)
            {
                footerRowContentItem.FieldCaption = footerRowCaption;
            }
            #endregion
            page.AddContentItem(footerRowContentItem);

            for (int i = 0; i < viewerFooterRow.ViewerFields.Count; i++)
            {
                if (viewerFooterRow.ViewerFields[i] is IInputField)
                {
                    IInputField inputField = (IInputField)viewerFooterRow.ViewerFields[i];
                    bool display = this.DetermineDisplay(inputField);

                    if (display)
                    {
                        // Footer fields are added without a container identificator, unlike fields
                        // of data rows.
                        this.CreateContentItem(inputField, page, null);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the inputfields caption and help text to the item.
        /// </summary>
        /// <param name="item">The viewer item to set the help text at.</param>
        /// <param name="inputField">The current inputField</param>
        private static void SetItemHelpText(Summary.ContentItem item, IInputField inputField)
        {
            // DataLabel fields are skipped, so their items keep no help text.
            if (!(inputField is DataLabel)) 
            {
                item.FieldHelpText = inputField.CoreInputField.HelpText;
            }
        }

        /// <summary>
        /// Visible fields are validated: failing fields show the error message, passing fields show
        /// their formatted value, and both get an edit link. Hidden fields show the model's
        /// hidden-item text and count as valid.
        /// </summary>
        private void DetermineItemMessage(Summary.ContentItem item, IInputField inputField, eDocument.Core.Model.IFieldIdentificator containerIdentificator)
        {
            // Is the field visible?
            bool visible = this.DetermineVisibility(inputField);
            if (visible)
            {
                // Validation is run here, so the item reflects the field's state at the time the
                // summary is built.
                Controls.ValidateResult result = inputField.Validate();
                item.IsValid = result.IsValid;
                if (!item.IsValid)
                {
                    item.Message = result.ErrorMessage;
                }
                else
                {
                    // The value is read from the core model in the given container, so a field
                    // inside a grid or panel row shows that row's value; the cast requires the
                    // core field to be a Controls.ICoreModelField.
                    item.Message = ((Controls.ICoreModelField)inputField.CoreField).GetPresentationStringValue(ViewerModel.ViewerContext.CoreModel, containerIdentificator);
                }

                // GetLink returns null for disabled fields, leaving the item without a link.
                item.SummaryLink = this.GetLink(inputField);

            }
            else
            {
                // Hidden fields get no link, since no SummaryLink is set on this path.
                item.Message = ViewerModel.SummaryPageHiddenItemText;
                item.IsValid = true;
            }
        }

        /// <summary>
        /// Decides whether an item reaches the page: with hiding off every item is added, and items
        /// without a message get the model's placeholder text; with hiding on only items that have
        /// a message are added.
        /// </summary>
        private void AddItemToPage(Summary.ContentItem item, Summary.Page page)
        {
            //adds all items -> will show fields with and without value
            if (!ViewerModel.SummaryPageHideItemsWithoutValues)
            {
                if (!item.HasMessage)
                {
                    item.Message = ViewerModel.SummaryPageItemWihtoutValueText;
                }
                page.AddContentItem(item);
            }
            //adds only items with a value 
            else if (item.HasMessage)
            {
                // Items without a message are dropped here and never reach the page.
                page.AddContentItem(item);
            }
        }

        /// <summary>
        /// Handles a click on any edit link created by GetLink; the sender must be a
        /// Summary.SummaryLink or the cast throws.
        /// </summary>
        private void SummaryLink_Click(object sender, EventArgs e)
        {
            #region try
            try
            {
                Summary.SummaryLink sumlink = (Summary.SummaryLink)sender;
                // The move target is copied from the link: section location, field guid and, for
                // row fields, the container guid.
                ViewerMoveEventArgs args = new ViewerMoveEventArgs();
                args.SectionLocation = sumlink.SectionLocation;
                args.FieldGuid = sumlink.FieldGuid;
                args.ContainerIdentificator = sumlink.ContainerIdentificator;

                //Skal ikke validere når man bruger linkene, da vi allered ved at valideringen der er faldet
                args.ValidateAfterMove = false;
                // Only raised when a handler is attached; otherwise the click has no further
                // effect.
                this.OnSummaryLinkClick(args);
            }
            #endregion
            catch
            {
                // As in CreateChildControls, the failure is recorded on the model before being
                // rethrown.
                if (viewerModel != null) viewerModel.RegisterException();
                throw;
            }
        }
        #endregion
    }
}

namespace eDocument.Viewer.Controls.Validators
{
    using System;
    using System.Collections;

    /// <summary>
    /// Represents a strongly typed collection
    /// of ValidatorCollection objects.
    /// </summary>
    internal class ValidatorCollection : CollectionBase
    {
        /// <summary>
        /// Set of keys made from a field's container and inner guid; the stored values are not read
        /// by this class.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, string> _fieldIDs;
        /// <summary>
        /// The dictionary starts with room for ten keys and grows as needed.
        /// </summary>
        public ValidatorCollection()
        {
            _fieldIDs = new System.Collections.Generic.Dictionary<string, string>(10);
        }

        /// <summary>
        /// Adds an object to the end of the ValidatorCollection. 
        /// </summary>
        public int Add(BaseValidator item)
        {
            // Validators without a field, or whose field has no core input field, are listed but
            // leave no key.
            string coreInputFieldId = null;
            if (item.FieldToValidate != null && item.FieldToValidate.CoreInputField != null)
            {
                // Example: container "X" and inner guid G give "X_G"; with no container the key is
                // "_" followed by G.
                coreInputFieldId = item.FieldToValidate.ContainerIdentificator?.ToString() + "_" + ((eDocument.Controls.Field)item.FieldToValidate.CoreInputField).InnerGuid;
                if (!_fieldIDs.ContainsKey(coreInputFieldId))
                {
                    _fieldIDs.Add(coreInputFieldId, "1");
                }
            }

            // Repeated keys are stored once, but the validator itself is always appended, so the
            // list can hold several validators for one field; the return value is the new item's
            // index.
            return List.Add(item);
        }

        /// <summary>
        /// Determines whether a given BaseValidator is in the ValidatorCollection.
        /// </summary>
        public bool Contains(BaseValidator item)
        {
            return List.Contains(item);
        }
    
        public BaseValidator this[int index]
        {
            get
            {
                return (BaseValidator)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Empties only the key set; the validators in the list stay.
        /// </summary>
        public void ClearFieldIDs()
        {
            _fieldIDs.Clear();
        }

        /// <summary>
        /// The argument is matched against the composite keys built in Add, so a bare inner guid
        /// only matches when it equals a whole key.
        /// </summary>
        public bool Contains(string coreInputFieldInnerGuid)
        {
            return _fieldIDs.ContainsKey(coreInputFieldInnerGuid);
        }
    }
}

namespace eDocument.Viewer.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Controls = eDocument.Controls;
    using DOM = eDocument.DOM;

	using global::Common.Logging;
	using Core = eDocument.Core;
    using Viewer = eDocument.Viewer;
    using Fields = eDocument.Viewer.Controls.Fields;
    using Util = eDocument.Viewer.Util;
    using eDocument.Core.Model;
    using eDocument.Viewer.Controls.Fields;

    /// <summary>
    /// Wraps a CssStyleCollection so that, when inline styles are disabled, overflow, height and
    /// width styles added through Add are left out.
    /// </summary>
    internal class ViewerCssStyleCollection
    {
        private CssStyleCollection _inner;
        private bool _disableInlineStyles;
        /// <summary>
        /// Holds the blocked style names in lower case; keys are lowered before the check so
        /// matching ignores case.
        /// </summary>
        private List<string> _blacklist;

        internal ViewerCssStyleCollection(CssStyleCollection inner, bool disableInlineStyles)
        {
            _inner = inner;
            _disableInlineStyles = disableInlineStyles;
            // The list is fixed at construction and applies only while _disableInlineStyles is
            // true.
            _blacklist = new List<string>() { "overflow", "height", "width" };
        }

        /// <summary>
        /// Example: with inline styles disabled, Add("Height", "20px") is dropped while
        /// Add("color", "red") is passed on.
        /// </summary>
        public void Add(string key, string value)
        {
            if (!_disableInlineStyles)
                _inner.Add(key, value);
            else
                if (!_blacklist.Contains(key.ToLower()))
                    _inner.Add(key, value);
        }

        public void Add(HtmlTextWriterStyle key, string value)
        {
            // The enum name is lowered for the check, so HtmlTextWriterStyle.Height, Width and
            // Overflow are dropped when inline styles are disabled.
            if (!_disableInlineStyles || !_blacklist.Contains(key.ToString().ToLower()))
                _inner.Add(key, value);
        }

        /// <summary>
        /// The indexer reads and writes the inner collection directly, so values set here are not
        /// filtered.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return _inner[key];
            }
            set
            {
                _inner[key] = value;
            }
        }
    }
}
