using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Common.Logging;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using iTextSharp.tool.xml;
using iTextSharp.tool.xml.css;
using iTextSharp.tool.xml.html;
using iTextSharp.tool.xml.parser;
using iTextSharp.tool.xml.pipeline.css;
using iTextSharp.tool.xml.pipeline.end;
using iTextSharp.tool.xml.pipeline.html;
using Image = iTextSharp.text.Image;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    /// <summary>
    /// Builds one PDF/A-2A document from form pages: header, history, payment, title, sections and
    /// signatures. lastUsedColumn carries across every item, page and nested call.
    /// </summary>
    internal sealed class PdfDocument
    {
        #region Fields

        private static readonly ILog log = LogManager.GetLogger(typeof(PdfDocument).FullName);

        /// <summary>
        ///     The pages that will be put into the pdf
        /// </summary>
        private readonly ArrayList pages;

        /// <summary>
        ///     The contactinfo that will be put into the pdf
        /// </summary>
        private Contactinfo contactInfo;

        /// <summary>
        ///     I Text Sharp document object instance
        /// </summary>
        private Document doc;

        /// <summary>
        ///     Reference to the pdfWriter instance
        /// </summary>
        private PdfWriter pdfAWriter;

        /// <summary>
        ///     Reference to the stream instance
        /// </summary>
        private Stream stream;

        /// <summary>
        ///     The friendlyPdfGenerator that has created this pdfdocument instance
        /// </summary>
        private FriendlyPdfGenerator parentFriendlyPdfGenerator;

        /// <summary>
        ///     The title of the pdf, usually set with a variable
        /// </summary>
        private readonly string title;

        /// <summary>
        ///     The signatures to put into the pdf. Signatures are read from flowmessages/candidatexml
        /// </summary>
        private List<Signature> signatures;

        /// <summary>
        ///     If the pdf should have a footer, this contains the text for it
        /// </summary>
        private string footerText;

        private string helpText;

        /// <summary>
        ///     Used to keep track of the last used column when passing floating fields
        /// </summary>
        private int lastUsedColumn;

        private bool submitted;

        #endregion

        #region Properties

        public Contactinfo ContactInfo
        {
            get { return contactInfo; }
            set
            {
                // Keeps the back-reference in step: clearing detaches the old instance, and
                // setting attaches the new one.
                if (value == null && contactInfo != null)
                {
                    contactInfo.ParentPdfDocument = null;
                }

                contactInfo = value;

                if (contactInfo != null)
                {
                    contactInfo.ParentPdfDocument = this;
                }
            }
        }

        /// <summary>
        ///     Reference to parent friendlyprinter
        /// </summary>
        public FriendlyPdfGenerator ParentFriendlyPdfGenerator => parentFriendlyPdfGenerator;

        public string HelpText
        {
            get { return helpText; }
            set { helpText = value; }
        }

        public bool Submitted
        {
            get { return submitted; }
            set { submitted = value; }
        }

        public string PaymentMeta { get; set; }

        public Dictionary<string, string> PdfTexts { get; set; }

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="PdfDocument" /> class.
        /// </summary>
        /// <param name="parentFriendlyPdfGenerator">The parent friendly pdf generator.</param>
        /// <param name="pages">List of Pages</param>
        /// <param name="title">The title of the pdf to generate</param>
        /// <param name="pdfTexts"></param>
        public PdfDocument(FriendlyPdfGenerator parentFriendlyPdfGenerator, ArrayList pages, string title, Dictionary<string, string> pdfTexts = null)
        {
            this.pages = pages;
            this.parentFriendlyPdfGenerator = parentFriendlyPdfGenerator;
            this.title = title;
            PdfTexts = pdfTexts;

            // Arial is loaded from the fonts folder under SystemRoot and registered under the name
            // "arial" that the HTML styles ask for, whatever the file's own font name; every new
            // instance registers it again.
            string fontfolder = System.IO.Path.Combine(Environment.GetEnvironmentVariable("SystemRoot") ?? "", "fonts", "arial.ttf");

            FontFactory.Register(fontfolder, "arial");
        }

        /// <summary>
        ///     Generates the pdf from supplied arguments in contructor.
        /// </summary>
        /// <param name="stream">stream to put pdf output in</param>
        /// <param name="signatures">Candidate signatures</param>
        /// <param name="footerText">Footer text, if any</param>
        /// <param name="submitted">if true, the pdf has been made because the form has been submitted</param>
        /// <param name="flowHistory">Flows performed</param>
        public void Create(Stream stream, List<Signature> signatures, string footerText, bool submitted, IEnumerable<FlowHistory> flowHistory)
        {
            // ContactInfo must be set before this call, because Initialize reads it without a null
            // check.
            this.stream = stream;
            this.signatures = signatures;
            this.footerText = footerText;
            Submitted = submitted;

            // Order matters: Initialize opens the document and writes the header parts. Pages and
            // signatures follow, and the metadata and catalog entries must be in place before
            // Close.
            Initialize(flowHistory);
            IteratePages();
            CreateSignatures();

            // XMP metadata is written when the document closes, so it has to be requested before
            // Close.
            pdfAWriter.CreateXmpMetadata();

            // PDF/A level A expects a tagged file. This adds a StructTreeRoot entry to the
            // catalog, alongside the MarkInfo set in Initialize.
            var structTreeRoot = new PdfDictionary();
            structTreeRoot.Put(PdfName.TYPE, new PdfName("StructTreeRoot"));

            pdfAWriter.ExtraCatalog.Put(PdfName.Structtreeroot, structTreeRoot);

            //close
            doc.Close();
            // With iTextSharp's default CloseStream, closing also closes the stream passed in; a
            // MemoryStream can still be read with ToArray.
            pdfAWriter.Close();

            this.stream = null; //deref
        }

        /// <summary>
        ///     Initializes the pdf document. Creates the header table, the title and also initializes the document for writing.
        /// </summary>
        /// <param name="flowHistory"></param>
        private void Initialize(IEnumerable<FlowHistory> flowHistory)
        {
            log.Debug("Initialize() start");
            doc = new Document(PageSize.A4);
            // The conformance level PDF/A-2A calls for the output intent, metadata and tagging
            // entries set in this class.
            pdfAWriter = PdfWriter.GetInstance(doc, stream);
            // The served (LGPL) iText writes PDF/A-1 (the nearest it has to the PDF/A level asked for).
            pdfAWriter.PdfxConformance = PdfWriter.PDFA1A;

            // The page event receives the title, footer text, culture and texts, and is called for
            // every page.
            pdfAWriter.PageEvent = new PdfPageEvents(title, footerText, ParentFriendlyPdfGenerator.CurrentCulture, PdfTexts);

            var structTreeRoot = new PdfDictionary();
            // MarkInfo with Marked true flags the file as tagged.
            structTreeRoot.Put(PdfName.Marked, new PdfBoolean(true));

            pdfAWriter.ExtraCatalog.Put(PdfName.Markinfo, structTreeRoot);

            // Left and right margins are zero; the top margin is 30 points and the bottom 35.
            doc.SetMargins(0, 0, 30, 35);
            var language = ParentFriendlyPdfGenerator.CurrentCulture?.DisplayName;
            if (language != null)
                pdfAWriter.ExtraCatalog.Put(PdfName.Lang, new PdfString(language));

            // Content can only be added to an open document, so the header tables below come after
            // Open.
            doc.Open();

            var outputIntent = new PdfDictionary(PdfName.Outputintent);
            outputIntent.Put(PdfName.Outputconditionidentifier, new PdfString("sRGB IEC61966-2.1"));
            outputIntent.Put(PdfName.Info, new PdfString("sRGB IEC61966-2.1"));
            outputIntent.Put(PdfName.S, PdfName.GtsPdfa1);

            var colorProfile = IccProfile.GetInstance(Resources.srgb);

            var destoutputprofile = new PdfIccBased(colorProfile);
            // The embedded profile stream is written without an Alternate entry.
            destoutputprofile.Remove(PdfName.Alternate);

            // PDF/A needs an output intent that references an embedded ICC profile; the profile is
            // added to the body and linked by indirect reference.
            outputIntent.Put(PdfName.Destoutputprofile, pdfAWriter.AddToBody(destoutputprofile).IndirectReference);
            pdfAWriter.ExtraCatalog.Put(PdfName.Outputintents, new PdfArray(outputIntent));

            pdfAWriter.SetOutputIntents("Custom", "", "http://www.color.org", "sRGB IEC61966-2.1", Resources.srgb);

            // ContactInfo is required here; a null value throws.
            PdfPTable headerTable = contactInfo.GetContactInfoAsTable();
            doc.Add(headerTable);

            AddWorkflowInfo(flowHistory);

            // The payment box appears only when PaymentMeta has text.
            if (!string.IsNullOrEmpty(PaymentMeta))
            {
                var paymentTable = new PdfPTable(1) {SpacingBefore = 20f};
                var paymentCell = new PdfPCell(new Phrase(12, PaymentMeta, parentFriendlyPdfGenerator.GeneratorSettings.Arial8))
                {
                    Colspan = GeneratorSettings.pageColSpan,
                    UseBorderPadding = true,
                    UseAscender = true,
                    PaddingBottom = 4f,
                    PaddingTop = 3f,
                    VerticalAlignment = Element.ALIGN_TOP,
                    BackgroundColor = parentFriendlyPdfGenerator.GeneratorSettings.PaymentBackgroundColor
                };
                paymentTable.AddCell(paymentCell);
                doc.Add(paymentTable);
            }

            headerTable = new PdfPTable(1);
            headerTable.SpacingBefore = 20f;
            var titleCaption = new Phrase(title, parentFriendlyPdfGenerator.GeneratorSettings.Arial15);
            titleCaption.Leading = 16;
            var titleCell = new PdfPCell(titleCaption);
            titleCell.BorderWidth = 0;
            headerTable.AddCell(titleCell);

            doc.Add(headerTable);
            // The title is drawn as text and also stored as the document's metadata title.
            doc.AddTitle(title);

            // Help text is only printed on blank forms.
            if (!Submitted && !string.IsNullOrEmpty(helpText))
            {
                headerTable = new PdfPTable(1);

                Phrase c = new Phrase(helpText, parentFriendlyPdfGenerator.GeneratorSettings.Arial7);
                PdfPCell cell = new PdfPCell(c);
                cell.BorderWidth = 0;
                headerTable.AddCell(cell);

                doc.Add(headerTable);
            }
            
            log.Debug("Initialize() end");
        }

        private void AddWorkflowInfo(IEnumerable<FlowHistory> flowHistory)
        {
            // Nothing is written unless at least one entry is a submit; the comparison ignores
            // case.
            if (flowHistory == null || !flowHistory.Any(flowRule => flowRule.RuleType?.ToUpperInvariant() == "SUBMIT"))
            {
                return;
            }

            var flowTable = new PdfPTable(1) {SpacingBefore = 20f};

            string submittedByString = Messages.ResourceManager.GetString("SubmittedByFlowRuleEndpoints", parentFriendlyPdfGenerator.CurrentCulture);
            var flowCell = new PdfPCell(new Phrase(12, submittedByString, parentFriendlyPdfGenerator.GeneratorSettings.TimesRoman11))
            {
                Colspan = GeneratorSettings.maxFieldColSpan,
                UseBorderPadding = true,
                UseAscender = true,
                PaddingBottom = 4f,
                PaddingTop = 3f,
                VerticalAlignment = Element.ALIGN_TOP,
                Border = Rectangle.NO_BORDER,
                BorderWidth = 0f,
                PaddingLeft = 0f
            };

            flowTable.AddCell(flowCell);

            foreach (FlowHistory flowRule in flowHistory)
            {
                // Entries with an empty rule type are listed too, along with submit entries.
                if (!string.IsNullOrEmpty(flowRule.RuleType) && flowRule.RuleType.ToUpperInvariant() != "SUBMIT")
                {
                    continue;
                }

                // "g" gives the short date and short time in the current thread culture. Example:
                // "Dept (dd.MM.yyyy HH:mm)" under a culture with that pattern.
                string flowEndpoint = flowRule.FromEndpointCaption + " (" + flowRule.ExecutedOn.ToString("g") + ")";

                flowCell = new PdfPCell(new Phrase(12, flowEndpoint, parentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8))
                {
                    Colspan = GeneratorSettings.maxFieldColSpan,
                    UseBorderPadding = true,
                    UseAscender = true,
                    PaddingBottom = 4f,
                    PaddingTop = 3f,
                    VerticalAlignment = Element.ALIGN_TOP,
                    Border = Rectangle.NO_BORDER,
                    BorderWidth = 0f,
                    PaddingLeft = 0f
                };

                flowTable.AddCell(flowCell);
            }

            doc.Add(flowTable);
        }

        /// <summary>
        ///     Iterate the pages and send them to be generated as HTML enclosed in a pdf table
        /// </summary>
        private void IteratePages()
        {
            // pages is an untyped ArrayList; any element that is not a Page throws
            // InvalidCastException here.
            foreach (Page page in pages)
            {
                // ForceNewPDFPage starts a new sheet before this section instead of continuing on
                // the current one.
                if (page.ForceNewPDFPage)
                    doc.NewPage();

                CreatePageTable(page);
            }
        }

        /// <summary>
        ///     Create a pdf table from a page
        /// </summary>
        /// <param name="page">Page</param>
        private void CreatePageTable(Page page)
        {
            //Create the table that holds the page. One table per page, right?
            var pageTable = new PdfPTable(GeneratorSettings.pageColSpan);
            // SetWidths needs exactly as many widths as the table has columns, so these twelve
            // entries tie pageColSpan to 12. Equal relative widths give equal columns.
            pageTable.SetWidths(new[] {50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50});
            pageTable.SpacingBefore = 20f;
            pageTable.KeepTogether = false;
            // SplitLate false starts a tall row on the current page and splits it there, instead
            // of first moving it to the next page.
            pageTable.SplitLate = false;
            pageTable.SplitRows = true;

            //Print out the header of each page. Eg. "Personopplysninger"
            var sectionTitlePhrase = new Phrase(page.PageCaption, parentFriendlyPdfGenerator.GeneratorSettings.Arial9Bold);

            var sectionTitleCell = new PdfPCell(sectionTitlePhrase);
            sectionTitleCell.Colspan = GeneratorSettings.pageColSpan;

            sectionTitleCell.UseBorderPadding = true;
            sectionTitleCell.UseAscender = true;
            sectionTitleCell.PaddingBottom = 4f;
            sectionTitleCell.PaddingTop = 3f;
            sectionTitleCell.VerticalAlignment = Element.ALIGN_TOP;
            sectionTitleCell.BackgroundColor = parentFriendlyPdfGenerator.GeneratorSettings.SectionTitleBackgroundColor;

            pageTable.AddCell(sectionTitleCell);

            IterateContentItems(page, pageTable);

            doc.Add(pageTable);
        }

        /// <summary>
        ///     Iterate page content
        /// </summary>
        /// <param name="page">Page</param>
        /// <param name="table">The table to put the content</param>
        private void IterateContentItems(Page page, PdfPTable table)
        {
            int numberOfRowsInTable = page.PageTableRows.Count;
            int nr = 0;
            foreach (PageTableRow ptrow in page.PageTableRows)
            {
                //run the page fields in this PageTableRow
                int numberOfItemsInRow = ptrow.PageTableRowItems.Count;
                int r = 0;
                foreach (ContentItem field in ptrow.PageTableRowItems)
                {
                    // A null caption is replaced on the model itself before the cell is built.
                    if (field.FieldCaption == null)
                        field.FieldCaption = "";

                    // Row count and positions are passed so the cell can set its span and borders.
                    CreateContentItemCell(field, table, numberOfRowsInTable, nr, numberOfItemsInRow, r);
                    r++;
                }
                nr++;
            }
        }

        /// <summary>
        ///     Creates a cell based on the contentitem
        /// </summary>
        /// <param name="item">The contenttype</param>
        /// <param name="table">The table to put the cell</param>
        /// <param name="rowsInTable">How many rows there are in the table, used for figuring out edge cases</param>
        /// <param name="rowPositionInTable">What row position in the table we are. Used for figuring out edge cases</param>
        /// <param name="itemsInRow">How many items this rows have</param>
        /// <param name="itemPositionInRow">What position this item is in this row</param>
        private void CreateContentItemCell(ContentItem item, PdfPTable table, int rowsInTable, int rowPositionInTable, int itemsInRow, int itemPositionInRow)
        {
            try
            {
                //check if we are filling upp cells
                int maxCols = GeneratorSettings.pageColSpan - lastUsedColumn;

                // Starts with a 0.1 border on every side. The right edge is then kept only on the
                // last item of a row, and the bottom edge only on items in the table's last row.
                var cell = new PdfPCell()
                {
                    Colspan = item.ColSpan,
                    UseAscender = true,
                    BorderWidth = 0.1f,
                    PaddingTop = 2f,
                    PaddingBottom = 5f,
                    HorizontalAlignment = Element.ALIGN_LEFT
                };


                var cell2 = new PdfPCell()
                {
                    BorderWidth = 0, //Remove the border around inner table
                    UseAscender = true,
                    PaddingLeft = 0f,
                    PaddingRight = 0f,
                    PaddingTop = 0f,
                    PaddingBottom = 2f,
                    HorizontalAlignment = Element.ALIGN_LEFT
                };

                //if this is the last item in this row, allow expanding the cell
                if (itemPositionInRow == itemsInRow - 1)
                {
                    // The last item of a row always takes all remaining columns, whatever its own
                    // ColSpan, so the row ends at the table edge. Example: spans 4 and 3 become 4
                    // and 8.
                    cell.Colspan = maxCols;
                    cell.BorderWidthRight = 0.1f;
                }
                else
                    cell.BorderWidthRight = 0.0f; //This removes some weird line in the middle of tables, not sure about the effect this has anywhere else...

                //if this is the last item in the table, give it a border
                if (rowPositionInTable == rowsInTable - 1)
                    cell.BorderWidthBottom = 0.1f;
                else
                    cell.BorderWidthBottom = 0.0f;

                if (item is DataGrid)
                {
                    //label
                    Phrase header = CreateHtmlPhrase(item.FieldCaption, GeneratorSettings.styleArial10);
                    cell.AddElement(header);

                    var grid = (DataGrid)item;

                    //cells inside table
                    var gridTable = new PdfPTable(GeneratorSettings.pageColSpan);
                    // Same twelve equal widths as the page table; the count must match
                    // pageColSpan.
                    gridTable.SetWidths(new[] {50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50});
                    gridTable.WidthPercentage = 100;
                    gridTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    gridTable.SpacingBefore = 5f;

                    //Run through the datagridrows
                    int nrOfRows = grid.DataGridRows.Count;
                    int i = 0;
                    foreach (DataGridRow row in grid.DataGridRows)
                    {
                        //run through the datagridrowfields in this row
                        int itemsInTableRow = row.DataGridRowFields.Count;
                        int nrRow = 0;
                        foreach (ContentItem itemInRow in row.DataGridRowFields)
                        {
                            // Grid fields go into the inner gridTable with the grid's own row
                            // count and row index, so only the grid's last row gets a bottom
                            // border.
                            CreateContentItemCell(itemInRow, gridTable, nrOfRows, i, itemsInTableRow, nrRow);
                            nrRow++;
                        }
                        i++;
                        // lastUsedColumn is one field shared with the nested calls, so it is
                        // zeroed after each grid row. The outer row's count therefore restarts
                        // from zero once the grid is placed. The grid cell itself is not added to
                        // the count.
                        lastUsedColumn = 0; //reset
                    }

                    cell.AddElement(gridTable);
                    table.AddCell(cell);
                }
                else if (item is Panel)
                {
                    //label
                    Phrase header = CreateHtmlPhrase(item.FieldCaption, GeneratorSettings.styleArial10);
                    cell.AddElement(header);

                    var panel = (Panel)item;

                    // A panel with no rows returns before the cell is added, so neither its
                    // caption nor the panel appears.
                    if (panel.PanelRows == null)
                        return;

                    foreach (PanelRow prow in panel.PanelRows)
                    {
                        var panelTable = new PdfPTable(GeneratorSettings.pageColSpan);
                        panelTable.SetWidths(new[] {50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50});
                        panelTable.WidthPercentage = 100;
                        panelTable.HorizontalAlignment = Element.ALIGN_LEFT;
                        panelTable.SpacingBefore = 5f;
                        panelTable.KeepTogether = false;
                        // Unlike the page table, a panel table moves a row that does not fit to
                        // the next page before splitting it.
                        panelTable.SplitLate = true;

                        int nr = 0;

                        // Panel rows without table rows add no table to the panel cell.
                        if (prow.PageTableRows == null || prow.PageTableRows.Count == 0)
                            continue;

                        foreach (PageTableRow ptrow in prow.PageTableRows)
                        {
                            int numberOfRowsInTable = prow.PageTableRows.Count;
                            int i = 0;

                            if (ptrow == null || ptrow.PageTableRowItems == null || ptrow.PageTableRowItems.Count == 0)
                                continue;

                            foreach (ContentItem ct in ptrow.PageTableRowItems)
                            {
                                int numberOfItemsInRow = ptrow.PageTableRowItems.Count;
                                CreateContentItemCell(ct, panelTable, numberOfRowsInTable, nr, numberOfItemsInRow, i);
                                i++;
                            }

                            nr++;
                        }

                        // Same reset as for grid rows, since the nested calls share
                        // lastUsedColumn.
                        lastUsedColumn = 0; //reset

                        cell.AddElement(panelTable);
                    }

                    table.AddCell(cell);
                }
                else if (item is MultipleChoiceControl)
                {
                    //first is the MultupleChoiceControl, the caption
                    //then is the options with the radiobchoice and caption

                    MultipleChoiceControl mcc = item as MultipleChoiceControl;
                    Phrase header = CreateHtmlPhrase(mcc.FieldCaption, GeneratorSettings.styleArial9);

                    var headerTable = new PdfPTable(1);
                    headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    headerTable.WidthPercentage = 100;
                    cell2.AddElement(header);
                    headerTable.AddCell(cell2);

                    cell.MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight;

                    var blankBox = new Phrase("o", parentFriendlyPdfGenerator.GeneratorSettings.Wingding9);
                    var checkedBox = new Phrase(5, "T", parentFriendlyPdfGenerator.GeneratorSettings.Wingding29);

                    var optionsTable = new PdfPTable(1);
                    optionsTable.HorizontalAlignment = Element.ALIGN_LEFT;

                    var optionsCell = new PdfPCell()
                    {
                        BorderWidth = 0, //Remove the border around inner table
                        UseAscender = true,
                        PaddingLeft = 5f,
                        PaddingRight = 0f,
                        PaddingTop = 4f,
                        PaddingBottom = 0f,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };

                    Paragraph p = new Paragraph(10, "", parentFriendlyPdfGenerator.GeneratorSettings.Arial9) { SpacingBefore = 5f };

                    // The submitted state for choices comes from the generator's Model, not from
                    // the Submitted property used elsewhere.
                    bool isSubmitted = parentFriendlyPdfGenerator.Model != null;

                    // && binds tighter than ||, so this reads: (show all when submitted and
                    // submitted) or (show all when empty and not submitted). Otherwise only the
                    // captions of selected options are printed, without boxes. With nothing
                    // selected, the options cell stays empty.
                    if (mcc.ShowAllFieldOptionsSubmitted && isSubmitted || (mcc.ShowAllFieldOptionsEmpty && !isSubmitted))
                    {
                        foreach (MultipleChoiceControlFieldOption option in mcc.FieldOptions)
                        {
                            p = new Paragraph(10, "", parentFriendlyPdfGenerator.GeneratorSettings.Arial9) { SpacingBefore = 2f };
                            if (option.Selected)
                            {
                                p.Add(checkedBox);
                                p.Add(new Chunk(" " + option.Caption + "\n", p.Font));
                            }
                            else
                            {
                                p.Add(blankBox);
                                p.Add(new Chunk(" " + option.Caption + "\n", p.Font));
                            }

                            optionsCell.AddElement(p);
                        }
                    }
                    else
                    {
                        foreach (MultipleChoiceControlFieldOption option in mcc.FieldOptions)
                        {
                            p = new Paragraph(10, "", parentFriendlyPdfGenerator.GeneratorSettings.Arial9) { SpacingBefore = 2f };

                            // Only print out selected options
                            if (option.Selected)
                            {
                                p.Add(new Chunk(option.Caption + "\n", p.Font));
                                optionsCell.AddElement(p);
                            }
                        }
                    }

                    optionsTable.AddCell(optionsCell);
                    cell.AddElement(headerTable);
                    cell.AddElement(optionsTable);
                    // A following last-in-row item reads this count to size itself. Reaching
                    // twelve wraps the count to 0 for the next row. Example: 6 + 6 = 12 resets to
                    // 0, so the next row's closing item may take all 12 columns.
                    lastUsedColumn += cell.Colspan; //log the amount of used columns
                    if (lastUsedColumn >= GeneratorSettings.pageColSpan)
                        lastUsedColumn = 0; //start a new row if the current one is filled

                    table.AddCell(cell);
                }
                else if (item is TextBox || item is MultilineBox)
                {
                    Phrase header = CreateHtmlPhrase(item.FieldCaption, GeneratorSettings.styleArial9);
                    header.Leading = 10;

                    var headerTable = new PdfPTable(1);
                    headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    headerTable.WidthPercentage = 100;
                    cell2.AddElement(header);
                    headerTable.AddCell(cell2);

                    // On a blank form a multiline box reserves 20 points per row. Example: 5 rows
                    // give a 100-point minimum height. A submitted form uses the default height
                    // and grows with its text.
                    if (item is MultilineBox && !Submitted)
                        cell.MinimumHeight = ((MultilineBox)item).Rows * 20;
                    else
                        cell.MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight;

                    Phrase textvalue;

                    // A null message still gives an empty phrase, so the value table always gets a
                    // cell.
                    if (item.Message != null)
                        textvalue = new Phrase(item.Message, parentFriendlyPdfGenerator.GeneratorSettings.TimesRoman10);
                    else
                        textvalue = new Phrase("", parentFriendlyPdfGenerator.GeneratorSettings.TimesRoman10);

                    textvalue.Leading = 11;

                    var textvaluep = new Paragraph();

                    // Numbers are right-aligned inside the value cell; the caption above stays
                    // left-aligned.
                    if (item.IsNumber)
                        textvaluep.Alignment = Element.ALIGN_RIGHT;

                    textvaluep.Add(textvalue);

                    // Create table cell
                    var textvalueTable = new PdfPTable(1);
                    textvalueTable.SplitLate = false;
                    textvalueTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    textvalueTable.WidthPercentage = 100;
                    var textCell = new PdfPCell()
                    {
                        BorderWidth = 0, //Remove the border around inner table
                        UseAscender = true,
                        PaddingLeft = 5f,
                        PaddingRight = 0f,
                        PaddingTop = 4f,
                        PaddingBottom = 0f,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };
                    textCell.AddElement(textvaluep);
                    textvalueTable.AddCell(textCell);

                    cell.AddElement(headerTable);
                    cell.AddElement(textvalueTable);

                    lastUsedColumn += cell.Colspan; //log the amount of used columns

                    if (lastUsedColumn >= GeneratorSettings.pageColSpan)
                        lastUsedColumn = 0; //start a new row if the current one is filled

                    table.AddCell(cell);
                }
                else if (item is ImageControl)
                {
                    ImageControl p = item as ImageControl;
                    Phrase header = CreateHtmlPhrase(item.FieldCaption, GeneratorSettings.styleArial9);

                    var headerTable = new PdfPTable(1);
                    headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    headerTable.WidthPercentage = 100;
                    cell2.AddElement(header);
                    headerTable.AddCell(cell2);

                    ////Image
                    var valueTable = new PdfPTable(1);
                    valueTable.SplitLate = false;
                    valueTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    valueTable.WidthPercentage = 100;
                    var valueCell = new PdfPCell()
                    {
                        BorderWidth = 0, //Remove the border around inner table
                        UseAscender = true,
                        PaddingLeft = 5f,
                        PaddingRight = 0f,
                        PaddingTop = 4f,
                        PaddingBottom = 0f,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };

                    if (p.Image != null)
                    {
                        try
                        {
                            var iTextSharpImage = Image.GetInstance(p.Image);

                            // Width is fixed per column span at 35 points a column: 4 → 140, 6 →
                            // 210, 8 → 280, 12 → 420. Any other span keeps the image's own size.
                            // Only the width is changed, so the height stays as loaded.
                            if (item.ColSpan == 4)
                                iTextSharpImage.ScaleAbsoluteWidth(140f);
                            else if (item.ColSpan == 6)
                                iTextSharpImage.ScaleAbsoluteWidth(210f);
                            else if (item.ColSpan == 8)
                                iTextSharpImage.ScaleAbsoluteWidth(280f);
                            else if (item.ColSpan == 12)
                                iTextSharpImage.ScaleAbsoluteWidth(420f);

                            // Alt text is set both on the image and as its accessible ALT
                            // attribute, which the tagged structure of PDF/A level A carries.
                            iTextSharpImage.Alt = p.Alt;
                            iTextSharpImage.Alt = p.Alt;
                            if (p.Href != null)
                                iTextSharpImage.Annotation = new Annotation(0, 0, 0, 0, p.Href.ToString());

                            // Same alpha handling as the map: the soft mask is dropped and a white
                            // background is painted behind the image.
                            iTextSharpImage.Smask = false;
                            iTextSharpImage.BackgroundColor = BaseColor.White;

                            valueCell.AddElement(iTextSharpImage);
                            valueTable.AddCell(valueCell);
                        }
                        catch (Exception e)
                        {
                            // An image that fails to load is logged and left out, while its
                            // caption and description are still rendered.
                            log.ErrorFormat("Feil med bilde " + item.FieldCaption + " i pdf. Feilmelding: " + e.Message);
                        }
                    }

                    //only show if not empty
                    //beskrivelsefelt
                    var valueMessageCell = new PdfPCell()
                    {
                        BorderWidth = 0, //Remove the border around inner table
                        UseAscender = true,
                        PaddingLeft = 5f,
                        PaddingRight = 0f,
                        PaddingTop = 4f,
                        PaddingBottom = 0f,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };

                    // The description is only added when it has visible text; it is parsed as HTML
                    // like the captions.
                    if (!string.IsNullOrWhiteSpace(p.Message))
                    {
                        Phrase valueText = CreateHtmlPhrase(item.Message, GeneratorSettings.styleArial10);
                        valueText.Leading = 10;
                        valueMessageCell.AddElement(valueText);
                        valueTable.AddCell(valueMessageCell);
                    }

                    cell.AddElement(headerTable);
                    cell.AddElement(valueTable);

                    lastUsedColumn += cell.Colspan; //log the amount of used columns

                    if (lastUsedColumn >= GeneratorSettings.pageColSpan)
                        lastUsedColumn = 0; //start a new row if the current one is filled

                    table.AddCell(cell);
                }
                else if (item is Map)
                {
                    Map m = item as Map;
                    Phrase header = CreateHtmlPhrase(item.FieldCaption, GeneratorSettings.styleArial9);

                    var headerTable = new PdfPTable(1);
                    headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    headerTable.WidthPercentage = 100;
                    cell2.AddElement(header);
                    headerTable.AddCell(cell2);


                    ////Map
                    var valueTable = new PdfPTable(1);
                    valueTable.SplitLate = false;
                    valueTable.HorizontalAlignment = Element.ALIGN_LEFT;
                    valueTable.WidthPercentage = 100;
                    var valueCell = new PdfPCell()
                    {
                        BorderWidth = 0, //Remove the border around inner table
                        UseAscender = true,
                        PaddingLeft = 5f,
                        PaddingRight = 0f,
                        PaddingTop = 4f,
                        PaddingBottom = 0f,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };

                    if (m.Image != null)
                    {
                        // If the map fails to load or scale, the exception is dropped and only the
                        // caption and description are rendered.
                        try
                        {
                            var iTextSharpImage = Image.GetInstance(m.Image);

                            // Fix, image alpha channel problem
                            iTextSharpImage.Smask = false;
                            iTextSharpImage.BackgroundColor = BaseColor.White;

                            // Both sides are divided by 3.78. Example: a 756 × 378 image is drawn
                            // at 200 × 100 points.
                            iTextSharpImage.ScaleAbsoluteHeight(iTextSharpImage.Height / 3.78f);
                            iTextSharpImage.ScaleAbsoluteWidth(iTextSharpImage.Width / 3.78f);

                            valueCell.HorizontalAlignment = Element.ALIGN_LEFT;

                            valueCell.AddElement(iTextSharpImage);
                            valueTable.AddCell(valueCell);
                        }
                        catch
                        {
                        }
                    }

                    //description
                    var valueMessageCell = new PdfPCell()
                    {
                        BorderWidth = 0, //Remove the border around inner table
                        UseAscender = true,
                        PaddingLeft = 5f,
                        PaddingRight = 0f,
                        PaddingTop = 4f,
                        PaddingBottom = 0f,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };

                    if (!string.IsNullOrWhiteSpace(m.Message))
                    {
                        Phrase valueText = CreateHtmlPhrase(item.Message, GeneratorSettings.styleArial10);
                        valueText.Leading = 10;

                        valueMessageCell.AddElement(valueText);
                        valueTable.AddCell(valueMessageCell);
                    }

                    cell.AddElement(headerTable);
                    cell.AddElement(valueTable);

                    lastUsedColumn += cell.Colspan; //log the amount of used columns

                    if (lastUsedColumn >= GeneratorSettings.pageColSpan)
                        lastUsedColumn = 0; //start a new row if the current one is filled

                    table.AddCell(cell);
                }
                else if (item is Label)
                {
                    // A label renders its Message, not its FieldCaption.
                    Phrase p = CreateHtmlPhrase(item.Message, GeneratorSettings.styleArial10);
                    p.Leading = 10;

                    cell.UseBorderPadding = true;
                    cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    cell.MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight;

                    cell.AddElement(p);

                    lastUsedColumn += cell.Colspan; //log the amount of used columns
                    if (lastUsedColumn >= GeneratorSettings.pageColSpan)
                        lastUsedColumn = 0; //start a new row if the current one is filled

                    table.AddCell(cell);
                }
            }
            catch (Exception ex)
            {
                // Nested grid and panel calls wrap again, so the text reads from the outer item to
                // the inner one. The first exception is kept as InnerException.
                throw new Exception("Error in eDocument.FriendlyPdf.PdfDocument.CreateContentItemCell(). Item is " + item.GetType() + ". Item.Fieldcaption = " + item.FieldCaption + ". Item.Message = " + item.Message + ": " + ex.Message, ex);
            }
        }

        /// <summary>
        ///     Create a Phrase from an html string
        /// </summary>
        /// <param name="text">The html</param>
        /// <param name="font">The font to use for the phrase</param>
        /// <returns></returns>
        private Phrase CreateHtmlPhrase(string text, string font)
        {
            // The result is one flat Phrase. Only top-level Phrase elements from the parsed list
            // are used (Paragraph counts, being a Phrase), and their children are copied in
            // directly. List items become separate lines that start with '-'.
            var phrase = new Phrase();

            text = AddHtmlParagraph(text);
            string txt = text;

            //We need to escape tags inside tags so that xml-worker does not parse them as real tags
            //Also, the parser does not work with multiple inside tags like this: <div style="asdasd">asdasd<span>asdasd</span></div>
            const string tagRegex = "</(\\w+)>";

            var matches = Regex.Matches(txt, tagRegex);

            // If we find matches in the input, we have tags inside tags
            foreach (Match match in matches)
            {
                // This will hold the name of the tag
                string value = match.Groups[1].Value;

                // Each closing tag found turns one opening tag of the same name back into markup,
                // marked with '~' for now. Regex.Match picks the first '<name' not yet marked, so
                // two '<b>' pairs convert both openers, one per closing match. The closing tags
                // themselves are all marked on the first pass.
                var startTagRegex = "<" + value + "( |>)";

                var startTagFindMatch = Regex.Match(txt, startTagRegex);

                if (startTagFindMatch.Success)
                {
                    // We found a begin tag, replace it with our opening brace ~ by doing this, xmlworker will ignore this tag as it is not a real html tag
                    // Replace < with ~ at the starttags
                    var charArray = txt.ToCharArray();
                    charArray[startTagFindMatch.Index] = '~';
                    txt = new string(charArray);

                    //replace the end tag
                    txt = Regex.Replace(txt, "</" + value + ">", "~/" + value + ">");
                }

                //replace ? and ! in this format <? or <! for tags
                txt = Regex.Replace(txt, "<\\?", "~?");
                // '<?' and '<!' are masked on every pass and restored by the swap below, so they
                // stay markup. The wrapping </p> always gives at least one pass.
                txt = Regex.Replace(txt, "<!", "~!");
            }

            // Use a regular expression to find self closing tags and escape them.
            var selfClosingRegex = "<\\w+\\s?/>";

            var selfClosingTagFindMatches = Regex.Match(txt, selfClosingRegex);

            if (selfClosingTagFindMatches.Success)
            {
                // We found a begin tag, replace it with our opening brace ~ by doing this, xmlworker will ignore this tag as it is not a real html tag
                var charArray = txt.ToCharArray();
                charArray[selfClosingTagFindMatches.Index] = '~';
                txt = new string(charArray);
            }

            //replace all < > with HTML-entities
            txt = Regex.Replace(txt, "<", "&lt;");
            txt = Regex.Replace(txt, "~", "<");

            // Line breaks become <br/> only after escaping, so these tags are not turned into
            // text. A lone "\n" is left as it is.
            txt = txt.Replace("\r\n", "<br/>");

            //create plists from each line int he resulting html
            var plist = ParseToElementList(txt, font);

            //remove the AddHtmlP() from elements. This is deep mode... (we only want one p's)
            foreach (IElement p in plist)
            {
                if (p is Phrase)
                    foreach (IElement e in (Phrase)p)
                    {
                        if (e is List)
                        {
                            //if lists, add a '-' for each item
                            foreach (Chunk chunk in ((List)e).Chunks)
                            {
                                // The break comes before the dash, so every list item starts on
                                // its own line, even the first one after preceding text.
                                var bullet = new Phrase("\r\n-", parentFriendlyPdfGenerator.GeneratorSettings.Arial7);
                                phrase.Add(bullet);
                                phrase.Add(chunk);
                            }
                        }
                        //if not list, just add the element...
                        else
                        {
                            phrase.Add(e);
                        }
                    }
            }

            return phrase;
        }

        /// <summary>
        ///     Create a list of elements from raw html
        /// </summary>
        /// <param name="html"></param>
        /// <param name="css"></param>
        /// <returns></returns>
        public static ElementList ParseToElementList(string html, string css)
        {
            // The second argument is CSS text, not a font name; callers pass GeneratorSettings
            // style strings. With null, no stylesheet is added and only inline style attributes
            // apply.
            ICSSResolver cssResolver = new StyleAttrCSSResolver();
            if (css != null)
            {
                // The CSS is read with the system default encoding, while the HTML below is read
                // as UTF-8.
                ICssFile cssFile = XMLWorkerHelper.GetCSS(new MemoryStream(System.Text.Encoding.Default.GetBytes(css)));
                cssResolver.AddCss(cssFile);
            }
            CssAppliers ca = new CssAppliersImpl(FontFactory.FontImp);
            HtmlPipelineContext hpc = new HtmlPipelineContext(ca);
            hpc.SetTagFactory(Tags.GetHtmlTagProcessorFactory());
            hpc.AutoBookmark(false);

            ElementList elist = new ElementList();
            ElementHandlerPipeline pipeLine = new ElementHandlerPipeline(elist, null);
            HtmlPipeline htmlPipeline = new HtmlPipeline(hpc, pipeLine);
            CssResolverPipeline cpp = new CssResolverPipeline(cssResolver, htmlPipeline);
            // true makes XMLWorker parse the input as HTML rather than strict XML.
            XMLWorker worker = new XMLWorker(cpp, true);
            XMLParser p = new XMLParser(worker);

            p.Parse(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(html)));

            return elist;
        }

        /// <summary>
        ///     Add an html P to some text
        /// </summary>
        /// <param name="text">The text</param>
        /// <returns>Html with text inside a P</returns>
        private string AddHtmlParagraph(string text)
        {
            // Null or empty becomes a single space, so the parser always gets a paragraph with
            // content.
            if (string.IsNullOrEmpty(text))
                text = " ";
            return "<p>" + text + "</p>";
        }

        /// <summary>
        ///     Create signature fields in the pdf
        /// </summary>
        private void CreateSignatures()
        {
            if (signatures != null && signatures.Count > 0)
            {
                foreach (Signature signature in signatures)
                {
                    // Two columns with relative widths 40 and 60, so date takes 40% and signature
                    // 60%.
                    var sigTable = new PdfPTable(2);
                    sigTable.SetWidths(new[] {40, 60});
                    sigTable.SpacingBefore = 20f;
                    // KeepTogether moves a whole signature block to the next page instead of
                    // splitting it, when it fits on one page.
                    sigTable.KeepTogether = true;

                    //Header
                    var sectionTitlePhrase = new Phrase(signature.Caption, parentFriendlyPdfGenerator.GeneratorSettings.Arial9Bold);
                    var sectionTitleCell = new PdfPCell(sectionTitlePhrase)
                    {
                        Colspan = GeneratorSettings.pageColSpan,
                        UseBorderPadding = true,
                        UseAscender = true,
                        PaddingBottom = 3f,
                        PaddingTop = 3f,
                        VerticalAlignment = Element.ALIGN_CENTER,
                        BackgroundColor = parentFriendlyPdfGenerator.GeneratorSettings.SectionTitleBackgroundColor
                    };
                    sigTable.AddCell(sectionTitleCell);

                    // Signed blocks use Arial9 with centred text; unsigned blocks use Arial7 with
                    // no top padding.
                    if (signature.IsSigned)
                    {
                        //row 0, caption
                        if (!string.IsNullOrEmpty(signature.Description))
                        {
                            var descriptionPhrase = new Phrase(signature.Description, parentFriendlyPdfGenerator.GeneratorSettings.Arial9);
                            var descriptionCell = new PdfPCell(descriptionPhrase)
                            {
                                Colspan = 2,
                                VerticalAlignment = Element.ALIGN_CENTER,
                                MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight
                            };

                            sigTable.AddCell(descriptionCell);
                        }

                        var datePhrase = new Phrase(signature.DateCaption, parentFriendlyPdfGenerator.GeneratorSettings.Arial9);
                        var dateCell = new PdfPCell(datePhrase)
                        {
                            VerticalAlignment = Element.ALIGN_CENTER,
                            MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight
                        };

                        sigTable.AddCell(dateCell);

                        var signPhrase = new Phrase(signature.SignCaption, parentFriendlyPdfGenerator.GeneratorSettings.Arial9);
                        var signCell = new PdfPCell(signPhrase)
                        {
                            VerticalAlignment = Element.ALIGN_CENTER,
                            MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight
                        };

                        sigTable.AddCell(signCell);
                    }
                    else
                    {
                        //row 0, caption
                        if (!string.IsNullOrEmpty(signature.Description))
                        {
                            var descriptionPhrase = new Phrase(signature.Description, parentFriendlyPdfGenerator.GeneratorSettings.Arial7);
                            var descriptionCell = new PdfPCell(descriptionPhrase)
                            {
                                Colspan = 2, MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight
                            };

                            sigTable.AddCell(descriptionCell);
                        }

                        //row 1
                        var datePhrase = new Phrase(signature.DateCaption, parentFriendlyPdfGenerator.GeneratorSettings.Arial7);
                        var dateCell = new PdfPCell(datePhrase)
                        {
                            PaddingTop = 0f,
                            MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight
                        };

                        sigTable.AddCell(dateCell);

                        var signPhrase = new Phrase(signature.SignCaption, parentFriendlyPdfGenerator.GeneratorSettings.Arial7);
                        var signCell = new PdfPCell(signPhrase)
                        {
                            PaddingTop = 0f,
                            MinimumHeight = parentFriendlyPdfGenerator.GeneratorSettings.DefaultMinimumCellHeight
                        };

                        sigTable.AddCell(signCell);
                    }

                    doc.Add(sigTable);
                }
            }
        }
    }
}
