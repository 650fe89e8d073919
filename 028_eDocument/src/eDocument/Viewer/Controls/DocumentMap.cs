/*
 * Builds the viewer's document map as a table. It has one row per visible section, optional
 * caption rows for sub-paths, and a final summary-page row. Each rebuild snapshots the iterator
 * position and walks the path tree depth first. The walk creates the items and sorts the visible
 * sections into lists before and after the current one; the items are then laid out flat or
 * indented. Clicking a section saves and validates the current section and validates every section
 * between it and the target. Only then does it raise DocumentMapItemClick and rebuild. The summary
 * row raises SummaryPageItemClick without any validation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Common.Logging;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Viewer.Controls.Designers;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Parsers;
using eDocument.Viewer.Util;
using eDocument.Controls;
using Field = eDocument.Controls.Field;

namespace eDocument.Viewer.Controls {
    /// <summary>
    /// Represents an navigational aid in the form of a map. <br/><br/> 
    /// 
    /// The DocumentMap is the central navigational element 
    /// of the Viewer. The DocumentMap represents the entire eDocumentViewer 
    /// by means of a user interface similar to a file system 
    /// explorer. The DocumentMap contains items of two different 
    /// types, those items that represent a section and those items that represent 
    /// a path. When rendered, the path items are represented as node, containing
    /// nested section items and perhaps other paths. <br/><br/>
    /// 
    /// This class can only be instantiated inside the Viewer. <br/><br/>
    /// 
    /// Note: The DocumentMap uses JavaScript. 
    /// </summary>
    /// <example>Please see the SampleViewers included with the SDK, you can find all 
    /// the basic properties that the DocumentMap have.</example>
    /// <remarks>The last map item, refers to the summary page. 
    /// Note: The Summary-Page can optionally be hidden.</remarks>
    [Designer(typeof(DocumentMapDesign))]
    [Obsolete("Use Navigation instead of DocumentMap; it renders 'cleaner' HTML.", false)]
    public sealed class DocumentMap : ViewerPanel {

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentMap(ViewerModel viewerModel) : base(viewerModel) {
            mapItems = new ArrayList();
            // -1 means no depth has been seen yet. InitializeDocumentMap raises it to 0. maxDepth
            // is never reset, so it keeps the largest depth seen across redraws.
            maxDepth = -1;
            // Defaults: 10px between items, available sections shown as links, the flat layout
            // (indentation off), overflow hidden, and a clickable summary item. The parameterless
            // constructor sets the same values, so a change belongs in both.
            MapItemSpacing = 10;
            ShowAvailablePagesAsLinks = true;
            DisableIndentation = true;
            OverflowMode = eDocument.Viewer.Util.OverflowMode.Hidden;
            CellSpacing = 0;
            CellPadding = 1;
            DisableSummaryPageLink = false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentMap() {
            // Without a model argument, ViewerWebControl finds the ViewerModel on the page when it
            // is first read.
            mapItems = new ArrayList();
            maxDepth = -1;
            MapItemSpacing = 10;
            ShowAvailablePagesAsLinks = true;
            DisableIndentation = true;
            OverflowMode = eDocument.Viewer.Util.OverflowMode.Hidden;
            CellSpacing = 0;
            CellPadding = 1;
            DisableSummaryPageLink = false;
        }

        #endregion

        #region Private member variables

        /// <summary>
        /// Carries the clicked section's location and direction from RaiseMoveToEvent.
        /// CreateChildControls subscribes ViewerModel.DocumentMapItemClick to it.
        /// </summary>
        internal event EventHandler<ViewerMoveEventArgs> DocumentMapItemClick;

        /// <summary>
        /// Raised by SummaryItemClick, with null event args.
        /// </summary>
        internal event EventHandler<DocumentMapEventArgs> SummaryPageItemClick;

        /// <summary>
        /// Raised while each section or path item is built, before it is placed in the table, so
        /// handlers receive the item before it is laid out. The summary item raises no Created
        /// event.
        /// </summary>
        [Category("eDocument")]
        internal event EventHandler<DocumentMapEventArgs> DocumentMapItemCreated;

        /// <summary>
        /// Raised just after DocumentMapItemCreated, for path caption items only.
        /// </summary>
        [Category("eDocument")]
        internal event EventHandler<DocumentMapEventArgs> DocumentPathItemCreated;

        /// <summary>
        /// Raised just after DocumentMapItemCreated, for section items only.
        /// </summary>
        [Category("eDocument")]
        internal event EventHandler<DocumentMapEventArgs> DocumentPageItemCreated;

        #endregion

        #region Protected member variables

        /// <summary>
        /// InitializeDocumentMap takes these iterator snapshot fields at the start of each rebuild.
        /// currentSection is what DetermineDirection and ValidateSectionCollection compare against.
        /// </summary>
        private IteratorLocation currentSectionLocation;
        private Path currentPath;
        private eDocument.DOM.Section currentSection;
        private priroRo document;
        /// <summary>
        /// True once the walk has passed the current section. DetermineDirection reads it, so
        /// sections after the current one become Forward and sections before it Backward.
        /// </summary>
        private bool reachedCurrentSection;
        /// <summary>
        /// Becomes true when the walk passes firstSectionWithErrors. GetPageItem reads it to stop
        /// making links.
        /// </summary>
        private bool reachedSectionWithFirstError;
        /// <summary>
        /// Visible sections in walking order, up to and including the current section.
        /// ValidateSectionCollection reverses and walks it for backward clicks.
        /// </summary>
        private SectionArrayList precedingSections;
        /// <summary>
        /// Visible sections in walking order, from the current section to the end.
        /// ValidateSectionCollection walks it for forward clicks.
        /// </summary>
        private SectionArrayList postcedingSections;
        /// <summary>
        /// Items in display order, with the summary item last. PopulateDocumentMap turns each one
        /// into a table row.
        /// </summary>
        private ArrayList mapItems;
        /// <summary>
        /// The deepest item depth seen. The indented layout uses maxDepth + 1 columns.
        /// </summary>
        private int maxDepth;
        /// <summary>
        /// Set by CreateTable on each rebuild and filled by PopulateDocumentMap.
        /// </summary>
        private Table table;
        /// <summary>
        /// Set by FindFirstSectionWithError. It is compared by reference with each section during
        /// the walk.
        /// </summary>
        private eDocument.DOM.Section firstSectionWithErrors;
        private bool showAvailablePagesAsLinks;
        private bool showEntireSubPathStructure;
        private bool showPathCaptions;
        private bool enableSummaryPageOnlyOnLastPage;
        private bool disableIndentation;
        private string indentationWidthPixels;
        private int cellPadding;
        private int cellSpacing;
        private int mapItemSpacing;
        private StyleStrategy styleStrategy;
        private Style visitedPageStyle;
        private Style unvisistedPageStyle;
        private Style precedingPageStyle;
        private Style postcedingPageStyle;
        private Style currentPageStyle;
        private Style unavailablePageStyle;
        private Style summaryPageStyle;
        private Style signDialogStyle;
        /// <summary>
        /// Items get ItemStyle first and then PageStyle or PathStyle, so the more specific style
        /// wins where both set the same property.
        /// </summary>
        private Style itemStyle;
        private Style pageStyle;
        private Style pathStyle;
        private SummaryPageStrictLevel summaryPageStrictLevel;
        private bool executeJavaScript;
        private string sectionInactiveImageUrl;
        private string sectionActiveImageUrl;
        private string sectionImageAltText;
        private string summaryPageImageUrl;
        private string summaryPageImageAltText;
        private string signDialogImageUrl;
        private string signDialogImageAltText;
        private bool skipImageOnLastMapItem;
        private readonly static ILog log = LogManager.GetLogger(typeof(DocumentMap).FullName);

        #endregion

        #region Public methods and properties

        #region Properties

        /// <summary>
        /// Like the other raisers below, this checks for subscribers first, so raising with none
        /// attached does nothing.
        /// </summary>
        private void OnSummaryPageItemClick(DocumentMapEventArgs e) {
            if (SummaryPageItemClick != null) {
                SummaryPageItemClick(this, e);
            }
        }

        private void OnDocumentMapItemClick(ViewerMoveEventArgs e) {
            if (DocumentMapItemClick != null) {
                DocumentMapItemClick(this, e);
            }
        }

        private void OnDocumentMapItemCreated(DocumentMapEventArgs e) {
            if (DocumentMapItemCreated != null) {
                DocumentMapItemCreated(this, e);
            }
        }

        private void OnDocumentPathItemCreated(DocumentMapEventArgs e) {
            if (DocumentPathItemCreated != null) {
                DocumentPathItemCreated(this, e);
            }
        }

        private void OnDocumentPageItemCreated(DocumentMapEventArgs e) {
            if (DocumentPageItemCreated != null) {
                DocumentPageItemCreated(this, e);
            }
        }

        /// <summary>
        /// If set to true, an image will not be set for the last item in the document map (i.e. summary page or sign dialog page).
        /// </summary>
        [Category("eDocument"), Description("If set to true, an image will not be set for the last item in the document map (i.e. summary page or sign dialog page).")]
        public bool SkipImageOnLastMapItem {
            get { return skipImageOnLastMapItem; }
            set { skipImageOnLastMapItem = value; }
        }

        /// <summary>
        /// The image that will be displayed to the left of the active section caption.
        /// </summary>
        [Category("eDocument"), Description("The image that will be displayed to the left of the active section caption.")]
        public string SectionActiveImageUrl {
            get { return sectionActiveImageUrl; }
            set { sectionActiveImageUrl = value; }
        }

        /// <summary>
        /// The image that will be displayed to the left of the inactive section caption.
        /// </summary>
        [Category("eDocument"), Description("The image that will be displayed to the left of the inactive section caption.")]
        public string SectionInactiveImageUrl {
            get { return sectionInactiveImageUrl; }
            set { sectionInactiveImageUrl = value; }
        }

        /// <summary>
        /// The alt text that will be displayed for the image.
        /// </summary>
        [Category("eDocument"), Description("The alt text that will be displayed for the image.")]
        public string SectionImageAltText {
            get { return sectionImageAltText; }
            set { sectionImageAltText = value; }
        }

        /// <summary>
        /// The image that will be displayed to the left of the summary page caption.
        /// </summary>
        [Category("eDocument"), Description("The image that will be displayed to the left of the summary page caption.")]
        public string SummaryPageImageUrl {
            get { return summaryPageImageUrl; }
            set { summaryPageImageUrl = value; }
        }

        /// <summary>
        /// The alt text that will be displayed for the image.
        /// </summary>
        [Category("eDocument"), Description("The alt text that will be displayed for the image.")]
        public string SummaryPageImageAltText {
            get { return summaryPageImageAltText; }
            set { summaryPageImageAltText = value; }
        }

        /// <summary>
        /// If set to true, the Viewer page must implement eDocumentViewer_DocumentMap_OnMouseOver() and eDocumentViewer_DocumentMap_OnMouseOut().
        /// </summary>
        [Category("eDocument"), Description("If set to true, the Viewer page must implement eDocumentViewer_DocumentMap_OnMouseOver() and eDocumentViewer_DocumentMap_OnMouseOut().")]
        public bool ExecuteJavaScript {
            // Copied to each section item in GetPageItem. The summary item does not receive it.
            get { return executeJavaScript; }
            set { executeJavaScript = value; }
        }

        /// <summary>
        /// Disables indentation for sub-paths. The default value is true.
        /// </summary>
        [Category("eDocument"), Description("Disables indentation for sub-paths. The default value is true.")]
        public bool DisableIndentation {
            // When ShowEntireSubPathStructure is false, this selects the flat layout in
            // PopulateDocumentMap and hides path captions.
            get { return disableIndentation; }
            set { disableIndentation = value; }
        }

        /// <summary>
        /// Has an effect only while the summary page is showing. Then DisableAllItems and
        /// DisableItemsAfterFirstError change link states in GetPageItem, and the latter also makes
        /// CreateChildControls look for the first invalid section.
        /// </summary>
        [Bindable(true), Category("eDocument")]
        public SummaryPageStrictLevel SummaryPageStrictLevel {
            get { return summaryPageStrictLevel; }
            set { summaryPageStrictLevel = value; }
        }

        /// <summary>
        /// If set to false, the summary page will not be displayed as a link. 
        /// The user can only reach it by pressing the next button on the last page of the document. 
        /// </summary>
        [Bindable(true), Category("eDocument"), Description("If set to false, the summary page will not be displayed as a link. The user can only reach it by pressing the next button on the last page of the document.")]
        public bool DisableSummaryPageLink {
            // DisableSummaryPageLink is stored in the field named enableSummaryPageOnlyOnLastPage.
            // When it is true, the summary item stays a non-link until the iterator can no longer
            // move forward.
            get { return enableSummaryPageOnlyOnLastPage; }
            set { enableSummaryPageOnlyOnLastPage = value; }
        }

        [Bindable(true), Category("eDocument")]
        public bool ShowPathCaptions {
            // Captions are always hidden in the flat layout, where there is no full sub-path
            // structure and indentation is disabled, whatever the stored value.
            get {
                if (!ShowEntireSubPathStructure && DisableIndentation) {
                    return false;
                }
                else {
                    return showPathCaptions;
                }
            }
            set { showPathCaptions = value; }
        }

        /// <summary>
        /// When true, every applicable sub-path is listed, enabled only if selected, and the
        /// indented layout is used. When false, only the path the iterator would enter is listed.
        /// </summary>
        [Bindable(true), Category("eDocument")]
        public bool ShowEntireSubPathStructure {
            get { return showEntireSubPathStructure; }
            set { showEntireSubPathStructure = value; }
        }

        /// <summary>
        /// The CellSpacing will be used when creating the DocumentMap's table.
        /// </summary>
        [Category("eDocument"), Browsable(false), Description("The CellSpacing will be used when creating the DocumentMap's table.")]
        public int CellSpacing {
            // Copied onto the table in CreateTable, as CellPadding is.
            get { return cellSpacing; }
            set { cellSpacing = value; }
        }

        /// <summary>
        /// The CellPadding will be used when creating the DocumentMap's table.
        /// </summary>
        [Category("eDocument"), Browsable(false), Description("The CellPadding will be used when creating the DocumentMap's table.")]
        public int CellPadding {
            get { return cellPadding; }
            set { cellPadding = value; }
        }

        /// <summary>
        /// The height in pixels between the items in the DocumentMap.
        /// </summary>
        [Category("eDocument"), Description("The height in pixels between the items in the DocumentMap.")]
        public int MapItemSpacing {
            // A value of zero or less adds no spacer rows.
            get { return mapItemSpacing; }
            set { mapItemSpacing = value; }
        }

        /// <summary>
        /// The fallback that IndentationWidthPixels returns when no width has been set.
        /// </summary>
        private string defaultIndentationWidthPixels = "10";

        /// <summary>
        /// The indentationwidth for each map item in the document map.
        /// Specify only values that can be converted into an int.
        /// </summary>
        [Bindable(true), Category("eDocument"), Description("The indentationwidth for each map item in the document map. Specify only values that can be converted into an int.")]
        public string IndentationWidthPixels {
            get {
                // An empty or unset value falls back to "10" and is stored back in the field.
                if (!ValueUtil.HasValue(indentationWidthPixels)) {
                    indentationWidthPixels = defaultIndentationWidthPixels;
                }
                return indentationWidthPixels;
            }
            set { indentationWidthPixels = value; }
        }
        
        /// <summary>
        /// The strategy for using different styles.
        /// </summary>
        [Bindable(true), Category("eDocument")]
        public StyleStrategy StyleStrategy {
            // Selects which position styles ApplyItemStyle uses. Values other than
            // PrecedingPostceding and VisitedNotVisited apply no position style; only the
            // unavailable style still applies.
            get { return styleStrategy; }
            set { styleStrategy = value; }
        }

        /// <summary>
        /// Use PathStyle to change the appearence of the paths in the DocumentMap. 
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style PathStyle {
            // Created on first read, so a page can set style properties without assigning a Style
            // first. The other style properties below work the same way.
            get {
                if (pathStyle == null) {
                    pathStyle = new Style();
                }
                return pathStyle;
            }
            set { pathStyle = value; }
        }

        /// <summary>
        /// Use PageStyle to change the appearence of the pages in the DocumentMap. 
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style PageStyle {
            get {
                if (pageStyle == null) {
                    pageStyle = new Style();
                }
                return pageStyle;
            }
            set { pageStyle = value; }
        }

        /// <summary>
        /// Use ItemStyle to change the appearence of the items in the DocumentMap. 
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style ItemStyle {
            get {
                if (itemStyle == null) {
                    itemStyle = new Style();
                }
                return itemStyle;
            }
            set { itemStyle = value; }
        }

        /// <summary>
        /// The style for the visited pages in the DocumentMap. 
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style VisitedPageStyle {
            get {
                if (visitedPageStyle == null) {
                    visitedPageStyle = new Style();
                }
                return visitedPageStyle;
            }
            set { visitedPageStyle = value; }
        }

        /// <summary>
        /// The style for the summary page item in the DocumentMap.
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style SummaryPageStyle {
            get {
                if (summaryPageStyle == null) {
                    summaryPageStyle = new Style();
                }
                return summaryPageStyle;
            }
            set { summaryPageStyle = value; }
        }

        /// <summary>
        /// The style for the unvisited pages in the DocumentMap. 
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style UnvisistedPageStyle {
            get {
                if (unvisistedPageStyle == null) {
                    unvisistedPageStyle = new Style();
                }
                return unvisistedPageStyle;
            }
            set { unvisistedPageStyle = value; }
        }

        /// <summary>
        /// The style for the pages that precede the currently selected page in the DocumentMap.
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style PrecedingPageStyle {
            get {
                if (precedingPageStyle == null) {
                    precedingPageStyle = new Style();
                }
                return precedingPageStyle;
            }
            set { precedingPageStyle = value; }
        }

        /// <summary>
        /// The style for the pages that come after the currently selected page in the DocumentMap. 
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style PostcedingPageStyle {
            get {
                if (postcedingPageStyle == null) {
                    postcedingPageStyle = new Style();
                }
                return postcedingPageStyle;
            }
            set { postcedingPageStyle = value; }
        }

        /// <summary>
        /// The style for the current page in the DocumentMap.
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style CurrentPageStyle {
            get {
                if (currentPageStyle == null) {
                    currentPageStyle = new Style();
                }
                return currentPageStyle;
            }
            set { currentPageStyle = value; }
        }

        /// <summary>
        /// The style for the unavailable pages in the DocumentMap. 
        /// </summary>
        [Browsable(false), Bindable(true), Category("eDocument")]
        public Style UnavailablePageStyle {
            get {
                if (unavailablePageStyle == null) {
                    unavailablePageStyle = new Style();
                }
                return unavailablePageStyle;
            }
            set { unavailablePageStyle = value; }
        }

        /// <summary>
        /// Set to true if you want the available pages to be displayed as links, 
        /// so that the user may click on them.
        /// </summary>
        [Browsable(true), Category("eDocument"), Description("Set to true if you want the available pages to be displayed as links, so that the user may click on them.")]
        public bool ShowAvailablePagesAsLinks {
            // Each rebuild overwrites this with the document's own setting when the document has
            // one.
            get { return showAvailablePagesAsLinks; }
            set { showAvailablePagesAsLinks = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the map from outside the control, for example after the viewer's position has
        /// changed.
        /// </summary>
        internal void UpdateChildControls()
        {
            CreateChildControls();
        }

        #endregion

        #endregion

        #region Protected methods and properties

        /// <summary>
        /// Rebuilds the whole map on each call: the controls, the items and both section lists.
        /// Values set on the document override ShowAvailablePagesAsLinks and
        /// DisableSummaryPageLink. Every call also subscribes ViewerModel.DocumentMapItemClick
        /// again.
        /// </summary>
        protected override void CreateChildControls() {
            // Any exception is registered on the model and then rethrown.
            try {
                // Nothing is built when there is no model, the model is in error, or it has no
                // ViewerContext. The existing controls are then left as they are.
                if (ShouldCreateChildControls()) {
                    if (ViewerModel.ViewerContext.Iterator.Document.ShowAvailablePagesAsLinks.HasValue) {
                        ShowAvailablePagesAsLinks = ViewerModel.ViewerContext.Iterator.Document.ShowAvailablePagesAsLinks.Value;
                    }
                    if (ViewerModel.ViewerContext.Iterator.Document.ShowSummaryPageAsLink.HasValue) {
                        DisableSummaryPageLink = !ViewerModel.ViewerContext.Iterator.Document.ShowSummaryPageAsLink.Value;
                    }
                    // Both collections start empty, so nothing from the previous build survives,
                    // including the old table.
                    Controls.Clear();
                    mapItems.Clear();
                    // This must run before the items are built, because it captures the current
                    // section and creates new preceding and postceding lists.
                    InitializeDocumentMap();
                    // An OverflowMode of 0 writes no style; any other value is written using its
                    // enum name. Height and Width are written as their numeric value with px
                    // appended.
                    if ((int)OverflowMode != 0) {
                        Style.Add("OVERFLOW", OverflowMode.ToString());
                    }
                    if (Height != Unit.Empty) {
                        Style.Add("HEIGHT", Height.Value + "px");
                    }
                    if (Width != Unit.Empty) {
                        Style.Add("WIDTH", Width.Value + "px");
                    }

                    // The search runs only on the summary page with the
                    // DisableItemsAfterFirstError level, since only that combination uses its
                    // result.
                    if (SummaryPageStrictLevel == SummaryPageStrictLevel.DisableItemsAfterFirstError &&
                        eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) {
                        // This must run before CreateMapItemsFromPath, which compares each section
                        // against firstSectionWithErrors.
                        FindFirstSectionWithError();
                    }

                    // The root is passed as depth 0, which resets reachedCurrentSection for the
                    // walk.
                    CreateMapItemsFromPath(document.RootPath, 0, true);
                    // Added after the walk, so it is always the last row.
                    mapItems.Add(GetSummaryPageItem());

                    // CreateTable must run first, because PopulateDocumentMap adds its rows to the
                    // table it creates.
                    CreateTable();
                    PopulateDocumentMap();

                    DocumentMapItemClick += ViewerModel.DocumentMapItemClick;
                    // The script is registered under a fixed type and key, so ASP.NET emits it
                    // once per page, however many rebuilds run.
                    Page.ClientScript.RegisterClientScriptBlock(GetType(),
                                                                "___SetScrollPositionDocumentMap",
                                                                ViewerModel.JavaScriptRepository.SetScrollPositionDocumentMap());
                }
            }
            catch {
                RegisterException();
                throw;
            }
        }

        /// <summary>
        /// Returns false if the SectionActiveImageUrl, SectionInactiveImageUrl and SummaryPageImageUrl properties are not set.
        /// </summary>
        private bool IsDisplayingImage()
        {
            // If any of the three URLs is non-null, the flat layout gives every row an image cell,
            // even rows whose item has no image.
            return SectionInactiveImageUrl != null || SectionActiveImageUrl != null || SummaryPageImageUrl != null;
        }

        /// <summary>
        /// Creates one table row per item, plus a spacer row of MapItemSpacing pixels when that
        /// value is positive. In flat mode (no full sub-path structure, indentation disabled),
        /// there is an optional image cell and one item cell. Otherwise, depth is shown as
        /// indentation cells: an item at depth d gets d cells of IndentationWidthPixels, then a
        /// cell spanning the remaining maxDepth + 1 - d columns. For example, with maxDepth 2 and d
        /// 1, that is one 10px cell and a cell spanning 2 columns.
        /// </summary>
        private void PopulateDocumentMap() {
            TableRow row = null;
            TableCell cell = null;

            // HACK version
            if (!ShowEntireSubPathStructure && disableIndentation) {
                TableCell newCell = null;

                // Computed once, so every row has the same number of cells.
                bool isDisplayingImage = IsDisplayingImage();
                foreach (MapItem item in mapItems) {

                    // Example with images and a MapItemSpacing of 10. Each item yields one row of
                    // an image cell and an item cell, plus a spacer row whose single cell is 10px
                    // high, so three items make six rows.
                    row = new TableRow();
                    row.ApplyStyle(GetTableRowStyle());
                    int rowIndex = table.Rows.Add(row);

                    if (isDisplayingImage) {
                        newCell = new TableCell();
                        int newCellIndex = table.Rows[rowIndex].Cells.Add(newCell);
                        
                        // GetImage may return null. The empty cell is still added, which keeps the
                        // columns aligned.
                        Image image = item.GetImage();
                        if (image != null) {
                            table.Rows[rowIndex].Cells[newCellIndex].Controls.Add(image);
                        }
                        
                        newCell.ColumnSpan = 1;
                        newCell.Width = Unit.Empty;
                    }
                    
                    cell = new TableCell();
                    int index = table.Rows[rowIndex].Cells.Add(cell);
                    table.Rows[rowIndex].Cells[index].Controls.Add(item);
                    // Link and non-link items get different cell classes, islink or isnotlink.
                    table.Rows[rowIndex].Cells[index].CssClass = item.IsLink ? "islink" : "isnotlink";
                    // The summary item is recognised by its text. A section whose caption equals
                    // the summary title gets the same class.
                    if (item.Text == ViewerModel.SummaryPageTitle) {
                        table.Rows[rowIndex].Cells[index].CssClass += " summaryPageItem";
                    }
                    
                    cell.ColumnSpan = 1;
                    cell.Width = Unit.Empty;


                    // add spacing
                    if (MapItemSpacing > 0) {
                        // Each spacer is a separate row holding one empty cell of fixed height.
                        row = new TableRow();
                        row.ApplyStyle(GetTableRowStyle());
                        rowIndex = table.Rows.Add(row);

                        cell = new TableCell();
                        index = table.Rows[rowIndex].Cells.Add(cell);

                        cell.ColumnSpan = 1;
                        cell.Width = Unit.Empty;
                        cell.Style.Add("HEIGHT", MapItemSpacing + "px");
                    }
                }
            }
            else {
                foreach (MapItem item in mapItems) {
                    row = new TableRow();
                    row.ApplyStyle(GetTableRowStyle());
                    int index = table.Rows.Add(row);

                    // In each row, cells 0 to Depth - 1 are indentation cells and cell Depth holds
                    // the item. The break stops the loop there, so no cells follow the item cell.
                    for (int k = 0; k <= maxDepth; k++) {
                        cell = new TableCell();
                        table.Rows[index].Cells.Add(cell);
                        // No item is deeper than maxDepth, because every section and path item
                        // passes through UpdateMaxDepth and the summary item is at depth 0. This
                        // branch is therefore always reached.
                        if (k == item.Depth) {
                            table.Rows[index].Cells[k].Controls.Add(item);
                            cell.ColumnSpan = maxDepth + 1 - k;
                            cell.Width = Unit.Empty;
                            break;
                        }
                        // IndentationWidthPixels must parse as an int, or Convert throws while the
                        // map is rendered.
                        cell.Width = Unit.Pixel(Convert.ToInt32(IndentationWidthPixels));
                        cell.ColumnSpan = 1;
                    }
                    // add spacing
                    if (MapItemSpacing > 0) {
                        // The spacer row has a single cell with no ColumnSpan set.
                        row = new TableRow();
                        row.ApplyStyle(GetTableRowStyle());
                        index = table.Rows.Add(row);
                        cell = new TableCell();
                        table.Rows[index].Cells.Add(cell);

                        cell.Width = Unit.Empty;
                        cell.Style.Add("HEIGHT", MapItemSpacing + "px");
                    }
                }
            }
        }

        /// <summary>
        /// Every row gets its own new, empty TableItemStyle.
        /// </summary>
        private static TableItemStyle GetTableRowStyle() {
            TableItemStyle style = new TableItemStyle();
            return style;
        }

        private void CreateTable() {
            // A fresh table replaces the previous one, which Controls.Clear has already removed.
            table = new Table();
            table.CellPadding = CellPadding;
            table.CellSpacing = CellSpacing;
            Controls.Add(table);
        }

        /// <summary>
        /// Keeps the text after the last dot and turns underscores into spaces, so "a.b_c" becomes
        /// "b c". With no dot, LastIndexOf returns -1, and the substring is the whole name with its
        /// underscores replaced. A name that starts with its only dot is returned unchanged.
        /// </summary>
        private static string GetShortHandPathName(string name) {
            int i = name.LastIndexOf(".");
            if (i != 0) {
                // The length is the number of characters after the dot. For "a.b_c", i is 1, so
                // Substring(2, 3) gives "b_c".
                name = name.Substring(name.LastIndexOf(".") + 1, name.Length - i - 1);
                name = name.Replace("_", " ");
            }
            return name;
        }

        /// <summary>
        /// Path caption items are never links. Their direction comes from the parameterless
        /// DetermineDirection, and their availability from enabledPath. Both Created events fire
        /// before the item is returned.
        /// </summary>
        private PathItem GetPathItem(Path path, MoveDirection moveDirection, bool enabledPath, int depth)
        {
            PathItem item = new PathItem(ViewerModel);
            item.Text = GetShortHandPathName(path.Name);
            item.MoveDirection = moveDirection;
            item.SetVisited(path.Visited);
            item.SetAvailable(enabledPath);
            item.SetVisited(path.Visited);
            item.SetIsLink(false);
            item.Depth = depth;
            item.ApplyStyle(ItemStyle);
            item.ApplyStyle(PathStyle);
            OnDocumentMapItemCreated(CreateDocumentMapEventArgs(item));
            OnDocumentPathItemCreated(CreateDocumentMapEventArgs(item));
            return item;
        }

        /// <summary>
        /// Builds the item for one section. On the summary page, the link state depends on
        /// SummaryPageStrictLevel: DisableAllItems makes no links, and DisableItemsAfterFirstError
        /// makes links only for available items before the first invalid section. Otherwise, every
        /// item except the current one is a link if its path is enabled and
        /// ShowAvailablePagesAsLinks is set.
        /// </summary>
        private PageItem GetPageItem(eDocument.DOM.Section section, MoveDirection moveDirection, bool enabledPath, int depth)
        {
            PageItem item = new PageItem(ViewerModel);
            // The caption is passed through ParseHandler.Parse with the model before it is shown.
            item.Text = ParseHandler.Parse(section.DocumentMapCaption, ViewerModel);
            item.MoveDirection = moveDirection;
            // The section and path indexes are stored, so PageItemClick and RaiseMoveToEvent can
            // rebuild the target location from the item alone.
            item.SectionIndex = section.SectionLocation.SectionIndex;
            item.PathIndex = ((PathLocation)(section.SectionLocation)).PathIndex;
            // Clicks on section items go to PageItemClick.
            item.MapItemClick += PageItemClick;
            // Availability comes from the enclosing path. With ShowEntireSubPathStructure, an
            // unselected sub-path makes its own sections unavailable, and ApplyItemStyle then adds
            // the unavailable style to them.
            item.SetAvailable(enabledPath);
            item.SetHasSubItems(section.HasSubPaths);
            item.Depth = depth;
            item.ExecuteJavaScript = ExecuteJavaScript;
            item.ImageAltText = SectionImageAltText;

            // Only the current section gets the active image, and on the summary page every
            // section uses the inactive one.
            if (item.MoveDirection == MoveDirection.Still && !eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage)
            {
                item.ImageUrl = SectionActiveImageUrl;
            }
            else
            {
                item.ImageUrl = SectionInactiveImageUrl;
            }

            // For example, on the summary page with DisableAllItems, every section item is shown
            // without a link, whatever its availability.
            if (summaryPageStrictLevel == SummaryPageStrictLevel.DisableAllItems &&
                eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) {
                item.SetIsLink(false);
            }
            else if (summaryPageStrictLevel == SummaryPageStrictLevel.DisableItemsAfterFirstError &&
                     eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) {
                // Before the first error, an item is a link only if it is available.
                if (!reachedSectionWithFirstError) {
                    if (item.Available) {
                        item.SetIsLink(true);
                    }
                    else {
                        item.SetIsLink(false);
                    }
                }
                else {
                    item.SetIsLink(false);
                }
            }
            else {
                // The current section becomes a link only while the summary page is showing, since
                // from there it is a real destination.
                if ((moveDirection == MoveDirection.Still && 
                    eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) && 
                    enabledPath && 
                    ShowAvailablePagesAsLinks) {
                    item.SetIsLink(true);
                }
                else if ((moveDirection != MoveDirection.Still &&
                           enabledPath != false) && 
                           ShowAvailablePagesAsLinks) {
                    item.SetIsLink(true);
                }
                else { 
                    // Examples of this branch: the current section while the summary page is not
                    // showing, any section on a disabled path, and every section when
                    // ShowAvailablePagesAsLinks is off.
                    item.SetIsLink(false);
                }
            }

            // ItemStyle, then PageStyle, then the position style are applied in that order, so a
            // later style overrides an earlier one where both set the same property.
            item.ApplyStyle(ItemStyle);
            item.ApplyStyle(PageStyle);

            // On the summary page, every item gets the Preceding style, which under
            // PrecedingPostceding maps to PostcedingPageStyle.
            if (eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) {
                ApplyItemStyle(item, MoveDirection.Backward);
            }
            else {
                ApplyItemStyle(item, moveDirection);
            }

            OnDocumentMapItemCreated(CreateDocumentMapEventArgs(item));
            OnDocumentPageItemCreated(CreateDocumentMapEventArgs(item));
            return item;
        }

        /// <summary>
        /// Validates every section from the start of the document in iterator order, using a fresh
        /// iterator so the viewer's position is not moved. The first section that fails is stored.
        /// If all pass, the field is left unchanged.
        /// </summary>
        private void FindFirstSectionWithError() {
            eDocumentIterator iterator = new eDocumentIterator(ViewerModel.ViewerContext.Iterator.Document);
            // MoveNext advances with the core model and returns false at the end, which ends the
            // loop.
            while (iterator.MoveNext(ViewerModel.ViewerContext.CoreModel)) {
                eDocument.DOM.Section section = iterator.CurrentSection;
                // iterated validation
                eDocument.Viewer.Controls.Section viewerSection = new eDocument.Viewer.Controls.Section(ViewerModel);
                viewerSection.ConstructSection(section);
                if (!viewerSection.Validate()) {
                    firstSectionWithErrors = section;
                    break;
                }
            }
        }

        /// <summary>
        /// The summary item is always last and always at depth 0. If DisableSummaryPageLink is set
        /// and the iterator can still move forward, it is not a link. On the last page it keeps
        /// PageItem's default link state, because no branch sets it.
        /// </summary>
        private PageItem GetSummaryPageItem()
        {
            PageItem item = new PageItem(ViewerModel);
            // The summary item raises no Created event and has no section or path index.
            item.Depth = 0;
            item.Text = ViewerModel.SummaryPageTitle;
            // CausesValidation is turned off on the summary item only; section items keep
            // PageItem's own default.
            item.CausesValidation = false;
            item.ImageUrl = SummaryPageImageUrl;
            item.ImageAltText = summaryPageImageAltText;
            // This is the same class that PopulateDocumentMap adds to the cell of any item whose
            // text equals the summary title.
            item.CssClass = "summaryPageItem";
            // While the summary page itself is showing, the item is never a link.
            if (eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) {
                item.SetIsLink(false);
            }
            else if (enableSummaryPageOnlyOnLastPage && ViewerModel.ViewerContext.Iterator.CanMoveNext(ViewerModel.ViewerContext.CoreModel)) {
                item.SetIsLink(false);
            }
            else if (!enableSummaryPageOnlyOnLastPage) {
                item.SetIsLink(true);
            }
            // Clicks go to SummaryItemClick rather than to PageItemClick.
            item.MapItemClick += SummaryItemClick;
            item.ApplyStyle(ItemStyle);
            item.ApplyStyle(PageStyle);
            if (eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) {
                // These use the fields rather than the properties, so the style may be null if it
                // was never read or set.
                item.ApplyStyle(currentPageStyle);
            }
            else {
                item.ApplyStyle(summaryPageStyle);
            }

            return item;
        }


        /// <summary>
        /// Walks a path recursively and adds one PageItem per visible section, depth first,
        /// followed by the items of its sub-paths. This gives the display order used by
        /// PopulateDocumentMap and the walking order used by ValidateSectionCollection. Depth 0
        /// marks the root call, which resets reachedCurrentSection. The root path never gets a
        /// caption item.
        /// </summary>
        private void CreateMapItemsFromPath(Path path, int depth, bool enabledPath) {
            bool firstTimeThisMethodWasCalled = false;
            if (depth == 0) {
                firstTimeThisMethodWasCalled = true;
                reachedCurrentSection = false;
            }
            
            // A null path adds nothing. On a depth 0 call, the reset above has already happened.
            if (path == null) {
                return;
            }

            if (ShowPathCaptions && !firstTimeThisMethodWasCalled) {
                // A caption's direction depends only on whether the current section has been
                // passed. A caption that comes before the current section therefore reads
                // Backward.
                PathItem item = GetPathItem(path, DetermineDirection(), enabledPath, depth);
                mapItems.Add(item);
                UpdateMaxDepth(item.Depth);
                // When a caption item is added, the path's sections are placed one level below it.
                depth++;
            }

            PageItem pageItem = null;
            //Loop through and add all enabled items (sections) in this path
            int counter = 0;
            // Example: the root path holds S1 and S2, S1 has a visible sub-path holding S3, and S3
            // is current. With captions off, the items come out as S1 (depth 0), S3 (1), S2 (0),
            // with directions Backward, Still, Forward. precedingSections is then [S1, S3] and
            // postcedingSections is [S3, S2].
            foreach (eDocument.DOM.Section section in path.Sections) {
                // Hidden sections get no item and go into neither section list, and their
                // sub-paths are not walked.
                if (section.EvaluateVisible(ViewerModel.ViewerContext.CoreModel, null, true)) {
                    // The comparison is against the currentSection captured by
                    // InitializeDocumentMap.
                    MoveDirection moveDirection = DetermineDirection(section, currentSection);
                    // The current section goes into both lists. ValidateSectionCollection relies
                    // on this to find its start point in either direction.
                    if (moveDirection == MoveDirection.Still) {
                        reachedCurrentSection = true;
                        postcedingSections.Add(section);
                        precedingSections.Add(section);
                    }
                    else {
                        if (reachedCurrentSection) {
                            postcedingSections.Add(section);
                        }
                        else if (!reachedCurrentSection) {
                            precedingSections.Add(section);
                        }
                    }

                    // The item sits one level below the caption when one was added, or at the
                    // path's own depth otherwise. For example, a sub-path walked at depth 1 with
                    // captions shown has its caption at depth 1 and its sections at depth 2.
                    pageItem = GetPageItem(section, moveDirection, enabledPath, depth);
                    mapItems.Add(pageItem);
                    UpdateMaxDepth(pageItem.Depth);

                    // reachedSectionWithFirstError is set only after the failing section's item
                    // has been built. That item therefore stays a link, and only the sections
                    // after it lose their links.
                    if (firstSectionWithErrors != null && summaryPageStrictLevel == SummaryPageStrictLevel.DisableItemsAfterFirstError) {
                        if (section == firstSectionWithErrors) {
                            reachedSectionWithFirstError = true;
                        }
                    }

                    // Sub-paths are handled after the section's own item, so nested sections
                    // appear directly below their parent section.
                    IterateSubPaths(section, depth);
                }
                counter++;
            }
        }

        /// <summary>
        /// With ShowEntireSubPathStructure, every sub-path whose Evaluate is true is listed,
        /// enabled only if it is selected. Without it, only the path the iterator would move into
        /// is listed, and it is always enabled. A null path returns immediately in
        /// CreateMapItemsFromPath.
        /// </summary>
        private void IterateSubPaths(eDocument.DOM.Section section, int depth) {
            //Iterate over subpaths
            if (section.HasSubPaths) {
                if (ShowEntireSubPathStructure) {
                    foreach (Path p in section.SubPaths) {
                        if (p.Evaluate(ViewerModel.ViewerContext.CoreModel)) {
                            // depth + 1 places the sub-path one level below the section that owns
                            // it. IsSelected decides whether its sections count as available.
                            CreateMapItemsFromPath( p, depth + 1, p.IsSelected(ViewerModel.ViewerContext.CoreModel, true));
                        }
                    }
                }
                else {
                    CreateMapItemsFromPath(eDocumentIterator.MoveIntoPath(section, ViewerModel.ViewerContext.CoreModel), depth + 1, true);
                }
            }
        }

        /// <summary>
        /// The snapshot is kept after the build. ValidateSectionCollection and PageItemClick
        /// therefore compare against the section that was current when the map was last built. This
        /// method also makes maxDepth at least 0.
        /// </summary>
        private void InitializeDocumentMap() {
            currentSectionLocation = ViewerModel.ViewerContext.Iterator.SectionLocation;
            currentPath = ViewerModel.ViewerContext.Iterator.CurrentPath;
            currentSection = ViewerModel.ViewerContext.Iterator.CurrentSection;
            document = ViewerModel.ViewerContext.Iterator.Document;
            precedingSections = new SectionArrayList();
            postcedingSections = new SectionArrayList();

            UpdateMaxDepth(0);
        }

        /// <summary>
        /// Keeps the largest value. For example, depths 0, 2 and 1 leave maxDepth at 2.
        /// </summary>
        private void UpdateMaxDepth(int depth) {
            if (depth > maxDepth) {
                maxDepth = depth;
            }
        }

        private static DocumentMapEventArgs CreateDocumentMapEventArgs(MapItem item) {
            DocumentMapEventArgs e = new DocumentMapEventArgs();
            e.MapItem = item;
            return e;
        }

        /// <summary>
        /// Returns the first field of the section that is a PathNavigatorControl, or null if there
        /// is none.
        /// </summary>
        private static PathNavigatorControl GetPathNavigatorControl(eDocument.DOM.Section section) {
            System.Collections.Generic.IEnumerable<eDocument.Controls.Field> fields = section.GetFields();
            foreach (Field field in fields) {
                PathNavigatorControl pathNavigatorControl = field as PathNavigatorControl;
                if (pathNavigatorControl != null) {
                    return pathNavigatorControl;
                }
            }
            return null;
        }

        /// <summary>
        /// The PrecedingPostceding strategy applies PrecedingPageStyle to Postceding items and
        /// PostcedingPageStyle to Preceding items. Changing this swaps the look of every existing
        /// page. Unavailable items get unavailablePageStyle last, so it takes precedence.
        /// </summary>
        private void ApplyItemStyle(PageItem item, MoveDirection moveDirection) {
            if (styleStrategy == eDocument.Viewer.Controls.StyleStrategy.PrecedingPostceding) {
                if (moveDirection == MoveDirection.Still) {
                    item.ApplyStyle(CurrentPageStyle);
                }
                else if (moveDirection == MoveDirection.Forward) {
                    item.ApplyStyle(PrecedingPageStyle);
                }
                else if (moveDirection == MoveDirection.Backward) {
                    item.ApplyStyle(PostcedingPageStyle);
                }                    
            }
            else if (StyleStrategy ==
                eDocument.Viewer.Controls.StyleStrategy.VisitedNotVisited) {
                // Under VisitedNotVisited, the current section takes CurrentPageStyle, and every
                // other section is styled by the item's Visited flag.
                if (moveDirection == MoveDirection.Still) {
                    item.ApplyStyle(CurrentPageStyle);
                }
                else if (item.Visited) {
                    item.ApplyStyle(VisitedPageStyle);
                }
                else if (!item.Visited) {
                    item.ApplyStyle(UnvisistedPageStyle);
                }
            }
            
            if (!item.Available) {
                // This uses the field rather than the property, so it may pass null if
                // UnavailablePageStyle was never read or set.
                item.ApplyStyle(unavailablePageStyle);
            }
        }

        /// <summary>
        /// Decides where section a lies relative to section b (the current section), using path and
        /// section indexes. The answer depends on reachedCurrentSection, so sections must be
        /// visited in document order. If a matches b, the result is Moveto.
        /// </summary>
        private MoveDirection DetermineDirection(eDocument.DOM.Section a, eDocument.DOM.Section b) {
            MoveDirection moveDirection = MoveDirection.Undefined;

            // Two sections count as the same when both their path index and section index match.
            // Object identity is not used here.
            if ((((PathLocation)a.SectionLocation).PathIndex == ((PathLocation)b.SectionLocation).PathIndex) &&
                a.SectionLocation.SectionIndex == b.SectionLocation.SectionIndex) {
                moveDirection = MoveDirection.Still;
            }
            else if (!reachedCurrentSection) {
                // Example: with S1, S2 and S3 walked in order and S2 current, the results are
                // Backward, Still and Forward.
                moveDirection = MoveDirection.Backward;
            }
            else if (reachedCurrentSection) {
                moveDirection = MoveDirection.Forward;
            }
            return moveDirection;
        }

        /// <summary>
        /// Used for path caption items, which have no location of their own. The direction comes
        /// only from whether the current section has already been passed.
        /// </summary>
        private MoveDirection DetermineDirection() {
            MoveDirection moveDirection = MoveDirection.Undefined;

            if (!reachedCurrentSection) {
                moveDirection = MoveDirection.Backward;
            }
            else if (reachedCurrentSection) {
                moveDirection = MoveDirection.Forward;
            }
            return moveDirection;
        }

        /// <summary>
        /// Writes the same model field that BaseNavigatorButton sets.
        /// </summary>
        private void SetMoveDirection(MoveDirection direction) {
            ViewerModel.MoveDirection = direction;
        }

        /// <summary>
        /// Validates the current section using a viewer section built just for validation. The
        /// model is registered with that section before the check and released afterwards.
        /// </summary>
        private bool IsCurrentSectionValid() {
            bool isValid = false;

            // Unlike BaseNavigatorButton's version, this does not save the page values itself.
            // PageItemClick saves them just before calling it.
            ViewerModel.ClearValidators();
            Section viewerSection = new Section(ViewerModel);
            ViewerModel.SetUsingConstructedViewerSectionForValidation(viewerSection);
            viewerSection.ConstructSection(ViewerModel.ViewerContext.Iterator.CurrentSection);
            isValid = viewerSection.Validate();
            ViewerModel.RemoveUsingConstructedViewerSectionForValidation();
            
            return isValid;
        }

        /// <summary>
        /// Raises the DocumentMapItemClick event, which occurs when a page is clicked on in the DocumentMap.
        /// </summary>
        private void RaiseMoveToEvent(PageItem pageItem) {

            ViewerMoveEventArgs eventArgs = new ViewerMoveEventArgs();

            // The direction is the one decided for the item during the walk. The location comes
            // from the indexes stored on the item in GetPageItem.
            eventArgs.MoveDirection = pageItem.MoveDirection;
            eventArgs.SectionLocation = new IteratorLocation();

            eventArgs.SectionLocation.SectionIndex = pageItem.SectionIndex;
            eventArgs.SectionLocation.PathIndex = pageItem.PathIndex;

            // Handlers attached to DocumentMapItemClick, including the model's handler from
            // CreateChildControls, run before this returns.
            OnDocumentMapItemClick(eventArgs);
        }

        /// <summary>
        /// Checks every visible section strictly between the current section and moveToSection, in
        /// walking order, and stops at the first invalid one. Sections whose parent path is not
        /// selected are skipped. Returns true if moveToSection is reached or if the direction is
        /// neither Preceding nor Postceding. ViewerModel.IsValidating is true only while this runs,
        /// and every return path sets it back to false.
        /// </summary>
        private bool ValidateSectionCollection(eDocument.DOM.Section moveToSection, MoveDirection moveDirection) {
            ViewerModel.IsValidating = true;

            bool isValid = true;

            if (moveDirection == MoveDirection.Forward) {
                // postcedingSections begins with the current section, because
                // CreateMapItemsFromPath adds it to both lists. Starting at index + 1 therefore
                // checks only the sections after it. If the current section is not in the list,
                // IndexOf gives -1 and the walk starts at 0.
                int currentSectionIndex = postcedingSections.IndexOf(currentSection);
                // Example: postcedingSections is [C, D, E, F] and C is current. Clicking F
                // validates D and E, and returns true on reaching F, or false as soon as one of
                // them fails. If the target never appears, all the remaining sections are checked,
                // and the result is true unless one fails.
                for (int i = currentSectionIndex + 1; i < postcedingSections.Count; i++) {
                    eDocument.DOM.Section section = (eDocument.DOM.Section) postcedingSections[i];
                    // Reference comparison: the walk ends when it reaches the target section
                    // object. The target itself is never validated.
                    if (section != moveToSection) {
                        if (section.Parent.IsSelected(ViewerModel.ViewerContext.CoreModel, true)) {
                            eDocument.Viewer.Controls.Section viewerSection = new eDocument.Viewer.Controls.Section(ViewerModel);
                            viewerSection.ConstructSection(section);
                            if (!viewerSection.Validate()) {
                                isValid = false;
                                ViewerModel.IsValidating = false;
                                return false;
                            }
                        }
                    }
                    else {
                        ViewerModel.IsValidating = false;
                        return true;
                    }
                }
            }
            else if (moveDirection == MoveDirection.Backward) {
                //Reverse preceding sections array
                precedingSections.Reverse();

                // The reversal puts the current section first, so the walk runs from the nearest
                // earlier section back toward the start. Example: [A, B, C] with C current becomes
                // [C, B, A], and clicking A validates B only.
                int currentSectionIndex = precedingSections.IndexOf(currentSection);
                for (int i = currentSectionIndex + 1; i < precedingSections.Count; i++) {
                    eDocument.DOM.Section section = (eDocument.DOM.Section) precedingSections[i];
                    if (section != moveToSection) {
                        if (section.Parent.IsSelected(ViewerModel.ViewerContext.CoreModel, true)) {
                            eDocument.Viewer.Controls.Section viewerSection = new eDocument.Viewer.Controls.Section(ViewerModel);
                            viewerSection.ConstructSection(section);
                            if (!viewerSection.Validate()) {
                                isValid = false;
                                ViewerModel.IsValidating = false;
                                return isValid;
                            }
                        }
                    }
                    else {
                        ViewerModel.IsValidating = false;
                        return true;
                    }
                }
            }

            // Reached when the loop ends without meeting the target, or when the direction is
            // neither Forward nor Backward. isValid is still true at this point.
            ViewerModel.IsValidating = false;

            return isValid;
        }
        

        private void ViewerModelChanged(object sender, ViewerEventArgs e) {

        }

        internal void SelectedPathChanged(object sender, ViewerEventArgs e) {

        }


        #endregion

        #region Event handlers

        /// <summary>
        /// Clicking the summary item does no validation and redraws the map straight away. The
        /// handler receives null event args.
        /// </summary>
        private void SummaryItemClick(object sender, ViewerMoveEventArgs e) {
            try {
                // The direction is set to Still before the event is raised, so handlers see no
                // forward or backward move.
                SetMoveDirection(MoveDirection.Still);

                OnSummaryPageItemClick(null);
                
                // The map is then rebuilt from the iterator's state after the handlers ran.
                CreateChildControls(); // HACK - redraw

            }
            catch {
                RegisterException();
                throw;
            }
        }

        /// <summary>
        /// Handles a click on a section item. On the summary page the move happens without any
        /// validation. Otherwise the current section's values are saved, and the section is
        /// validated. Then every section between it and the target is validated. The move is
        /// raised, and the map rebuilt, only if all of them pass.
        /// </summary>
        private void PageItemClick(object sender, ViewerMoveEventArgs e) {
            try {                
                ViewerModel.IsMoving = true;

                // sender is the PageItem whose MapItemClick fired. Only section items are wired to
                // this handler.
                PageItem item = (PageItem) sender;
                // The target location is rebuilt from the indexes that the item stored in
                // GetPageItem.
                eDocument.DOM.SectionLocation iteratorLocation = new eDocument.DOM.SectionLocation();
                ((PathLocation)iteratorLocation).PathIndex = item.PathIndex;
                iteratorLocation.SectionIndex = item.SectionIndex;

                // The summary page has already passed validation, so a click there jumps straight
                // to the section.
                if (eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage) {
                    // ValidateSectionCollection is never called on this path. The rebuild follows
                    // the event, so the map is drawn from the iterator's state after the handlers
                    // ran.
                    RaiseMoveToEvent(item);
                    CreateChildControls();
                    return;
                }

                // The direction is set before validation, so the model already holds the intended
                // move while the sections are checked.
                SetMoveDirection(item.MoveDirection);

                // Values must be saved before validation so that IsCurrentSectionValid checks what
                // the user just entered.
                ViewerModel.ViewerSection.SaveValues(true);
                
                // If the current section fails, neither the move nor the map rebuild happens.
                if (IsCurrentSectionValid()) {
                    // The target section is looked up through the viewer's iterator from the
                    // rebuilt location.
                    eDocument.DOM.Section moveToSection = ViewerModel.ViewerContext.Iterator.GetSection(iteratorLocation);

                    // Backward clicks walk precedingSections and Forward clicks walk
                    // postcedingSections.
                    bool valid = ValidateSectionCollection(moveToSection, item.MoveDirection);
                    if (valid) {
                        // The map is rebuilt only after the move is raised, so it reflects the
                        // iterator's state after the handlers ran.
                        RaiseMoveToEvent(item);
                        CreateChildControls();
                    }
                    else {
                        // If a section in between fails, the direction is put back to Moveto, so
                        // the viewer stays on the current section.
                        SetMoveDirection(MoveDirection.Still);
                    }
                }
                else {
                    // If the current section is invalid, the viewer section is rebuilt, presumably
                    // so its validation messages are shown. The move direction is left as set
                    // above.
                    ViewerModel.ViewerSection.UpdateChildControls();
                }
                // IsMoving is not reset on the summary-page return path or when an exception is
                // thrown.
                ViewerModel.IsMoving = false;
            }
            catch {
                RegisterException();
                throw;
            }
        }
        #endregion
    }
}
