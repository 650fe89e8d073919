using System;

#pragma warning disable 618

namespace eDocument.Core.ResponseGen.Pdf
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.util;

    using Common.Logging;

    using iTextSharp.text;
    using iTextSharp.text.pdf;

    /// <summary>
    /// Marked as an error, so code outside obsolete members that refers to this class fails to
    /// compile.
    /// </summary>
    [Obsolete("Use FriendlyPdf", true)]
    internal sealed class PdfDocument
    {
        /// <summary>
        /// Init logging.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(PdfDocument).FullName);

        /// <summary>
        /// Holds a list of pages.
        /// </summary>
        private ArrayList pages;

        /// <summary>
        /// The contact information of the ED-form.
        /// </summary>
        private Contactinfo contactInfo;

        /// <summary>
        /// The wrapper for the pdf document.
        /// </summary>
        private Document doc;

        /// <summary>
        /// Pdf document we're writing to.
        /// </summary>
        private PdfWriter writer;

        /// <summary>
        /// The output stream.
        /// </summary>
        private Stream stream;

        /// <summary>
        /// Set once in the constructor; the fonts and colours for every cell come from its
        /// GeneratorSettings.
        /// </summary>
        private PdfGenerator parentPdfGenerator;

        /// <summary>
        /// The doc title
        /// </summary>
        private string title;

        /// <summary>
        /// The signatures
        /// </summary>
        private SignatureCollection signatures;

        /// <summary>
        /// The footer text
        /// </summary>
        private string[] footerText;

        #region Properties

        /// <summary>
        /// Gets and sets the Contactinfo of this pdfdocument.
        /// </summary>
        public Contactinfo ContactInfo
        {
            get
            {
                return this.contactInfo;
            }

            // Keeps the back-link in step: assigned contact info points to this document, and
            // setting null detaches the previous one. It must be set before Create, or Initialize
            // fails at the logo table.
            set
            {
                if (value == null && this.contactInfo != null)
                {
                    this.contactInfo.ParentPdfDocument = null;
                }

                this.contactInfo = value;

                if (this.contactInfo != null)
                {
                    this.contactInfo.ParentPdfDocument = this;
                }
            }
        }

        public PdfGenerator ParentPdfGenerator
        {
            get
            {
                return this.parentPdfGenerator;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfDocument"/> class.
        /// </summary>
        /// <param name="parentPdfGenerator">The parentPdfGenerator parameter is used for:
        /// <list type="">
        /// <item>Retrieval of all the current generatorsettings (e.g. Fonts and colors).</item>
        /// </list></param>
        /// <param name="pages">The pages.</param>
        /// <param name="title">The title.</param>
        public PdfDocument(PdfGenerator parentPdfGenerator, ArrayList pages, string title)
        {
            this.pages = pages;

            this.parentPdfGenerator = parentPdfGenerator;

            this.title = title;
        }

        /// <summary>
        /// Starts the PDF generation.
        /// </summary>
        /// <param name="stream">The pdf stream.</param>
        /// <param name="signatures">The signatures.</param>
        /// <param name="pdfFooterText">The pdf footer text.</param>
        public void Create(Stream stream, SignatureCollection signatures, string[] pdfFooterText)
        {
            // Create is a single pass. The stream is only referenced here and is never disposed by
            // this class.
            this.stream = stream;

            this.signatures = signatures;

            this.footerText = pdfFooterText;

            // Initialize the pdf document.
            this.Initialize();

            // Iterate the pages in the Pdf document.
            this.IteratePages();

            // Create the signatures
            CreateSignatures();

            // Creates the footer
            InsertFooterText();

            // Write the XMP metadata to the PDF
            writer.CreateXmpMetadata();

            // Close the Pdf document.
            this.doc.Close();

            //Close pdf writer.
            writer.Close();

            // Empty the stream
            this.stream = null;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            log.Debug("Initialize() start");

            // Each Create builds a fresh Document and writer, so the stream passed in receives one
            // complete PDF/A-1b file.
            this.doc = new Document(PageSize.A4);

            // Open Pdf Document.
            writer = PdfWriter.GetInstance(doc, this.stream);
            // The served (LGPL) iText writes PDF/A-1 (the nearest it has to the PDF/A level asked for).
            writer.PdfxConformance = PdfWriter.PDFA1B;
            // The page events get the title, a null second argument and the nb-NO culture.
            writer.PageEvent = new PdfPageEvents(this.title, null, new System.Globalization.CultureInfo("nb-NO"));

            // Left and right margins are 0, top 30 and bottom 35 points.
            this.doc.SetMargins(0, 0, 30, 35);
            doc.Open();

            //XPdf override for PdfANonTransparentSRGBColor
            //See http://forums.editorsoft.de/viewtopic.php?id=4275
            var outputIntent = new PdfDictionary(PdfName.Outputintent);
            outputIntent.Put(PdfName.Outputconditionidentifier, new PdfString("sRGB IEC61966-2.1"));
            outputIntent.Put(PdfName.Info, new PdfString("sRGB IEC61966-2.1"));
            outputIntent.Put(PdfName.S, PdfName.GtsPdfa1);
            var icc = IccProfile.GetInstance(Resources.srgb);
            var stream = new PdfIccBased(icc);
            // The embedded profile stream is written without an Alternate entry.
            stream.Remove(PdfName.Alternate);
            outputIntent.Put(PdfName.Destoutputprofile, writer.AddToBody(stream).IndirectReference);
            this.writer.ExtraCatalog.Put(PdfName.Outputintents, new PdfArray(outputIntent));
            //XPdf override for PdfANonTransparentSRGBColor
            writer.SetOutputIntents("Custom", "", "http://www.color.org", "sRGB IEC61966-2.1", Resources.srgb);

            // The logo table is optional; the contact block table is always added.
            PdfPTable contactLogoTable = this.contactInfo.GetContactLogoAsTable();
            if (contactLogoTable != null)
                doc.Add(contactLogoTable);
            PdfPTable contactInfoTable = this.contactInfo.GetContactInfoAsTable();

            this.doc.Add(contactInfoTable);
            // The variable is reused for a one-cell borderless table that holds only the title.
            contactInfoTable = new PdfPTable(1);
            // The leading newline puts a blank line between the contact block and the title.
            Phrase title = new Phrase("\n" + this.title, this.parentPdfGenerator.GeneratorSettings.Arial15);
            PdfPCell cell = new PdfPCell(title);
            cell.BorderWidth = 0;
            contactInfoTable.AddCell(cell);

            this.doc.Add(contactInfoTable);

            log.Debug("Initialize() end");
        }

        /// <summary>
        /// Iteratepages kjører gjennom alle pageobjektene som hentes fra parsingen av datamodellen og finner hvilken type den har.
        /// Så kalles tilhørende metode for utskrift med aktuelle parametre.
        /// </summary>
        private void IteratePages()
        {
            foreach (Page page in this.pages)
            {
                this.CreatePageTable(page);
            }
        }

        /// <summary>
        /// Itererer gjennom alle contentitemobjekter og returnerer formattert data i en PdfPTable.
        /// </summary>
        /// <param name="contentItems">The content items.</param>
        /// <param name="table">The table.</param>
        private void IterateContentItems(ArrayList contentItems, PdfPTable table)
        {
            foreach (ContentItem item in contentItems)
            {
                if (item.FieldCaption == null)
                {
                    // The item itself is changed, so the caller sees an empty caption afterwards.
                    item.FieldCaption = string.Empty;
                }

                this.CreateContentItemCell(item, table);
            }
        }

        /// <summary>
        /// Creates the page table.
        /// </summary>
        /// <param name="page">The page object.</param>
        private void CreatePageTable(Page page)
        {
            // Create the table
            PdfPTable table = new PdfPTable(2);
            // Two columns at relative widths 35:65, so caption and answer share the page width as
            // 35% and 65%.
            table.SpacingBefore = 20;
            table.SetWidths(new[] { 35, 65 });

            // Legg til caption for pagess
            Phrase pageCaption = new Phrase(page.PageCaption, this.parentPdfGenerator.GeneratorSettings.Arial12);
            PdfPCell pageCaptionCell = new PdfPCell(pageCaption);
            // The page caption spans both columns and starts the table on a full row.
            pageCaptionCell.Colspan = 2;
            pageCaptionCell.BackgroundColor = this.ParentPdfGenerator.GeneratorSettings.SectionTitleBackgroundColor;
            table.AddCell(pageCaptionCell);
            this.IterateContentItems(page.ContentItems, table);

            // Lær dokumentet alt innholdet på pagessen
            doc.Add(table);
        }

        /// <summary>
        /// Creates the content item cell.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="table">The table.</param>
        /// <exception cref="System.Exception">Error in eDocument.Pdf.PdfDocument.CreateContent(...). Item is " + item.GetType().ToString() +
        ///                 ". Item.Fieldcaption = " + item.FieldCaption + 
        ///                 ". Item.Message = " + item.Message + 
        ///                 ": " + exc.Message</exception>
        private void CreateContentItemCell(ContentItem item, PdfPTable table)
        {
            try
            {
                // Each item fills exactly one row. A row instance uses one cell spanning two
                // columns, and any other item uses a caption cell plus an answer cell.
                if (item.IsRowInstance)
                {
                    Phrase fieldCaptionPhrase = new Phrase(item.FieldCaption, this.parentPdfGenerator.GeneratorSettings.Arial10);
                    PdfPCell cell = new PdfPCell(fieldCaptionPhrase);
                    cell.BackgroundColor = this.parentPdfGenerator.GeneratorSettings.DatagridRowInstanceBackgroundColor;
                    cell.BorderColor = this.parentPdfGenerator.GeneratorSettings.CellBorderColor;
                    cell.Colspan = 2;
                    table.AddCell(cell);
                }
                else
                {
                    Phrase fieldCaptionPhrase = new Phrase(item.FieldCaption, this.parentPdfGenerator.GeneratorSettings.Arial10);
                    PdfPCell cell = new PdfPCell(fieldCaptionPhrase);
                    cell.BackgroundColor = this.parentPdfGenerator.GeneratorSettings.FieldCaptionBackgroundColor;
                    cell.BorderColor = this.parentPdfGenerator.GeneratorSettings.CellBorderColor;
                    table.AddCell(cell);

                    Phrase messagePhrase = null;
                    if (!item.IsMailAddress)
                    {
                        // A null answer gives an empty cell, so the row still has its second cell.
                        if (item.Message != null)
                            messagePhrase = new Phrase(item.Message, this.parentPdfGenerator.GeneratorSettings.Arial10);
                        else
                            messagePhrase = new Phrase();
                    }
                    else
                    {
                        // The answer is shown as a mailto link to the same address.
                        Anchor mailAnchor = new Anchor(item.Message, this.parentPdfGenerator.GeneratorSettings.Arial10);
                        mailAnchor.Reference = "mailto:" + item.Message;
                        messagePhrase = mailAnchor;
                    }

                    cell = new PdfPCell(messagePhrase);
                    cell.BorderColor = this.parentPdfGenerator.GeneratorSettings.CellBorderColor;
                    cell.BackgroundColor = this.parentPdfGenerator.GeneratorSettings.MessageBackgroundColor;

                    // Determine which alignment this message has.
                    if (item.MessageTextAlignment == null)
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    
                    // Case-insensitive match on LEFT, RIGHT or CENTER. Any other value leaves the
                    // cell's default alignment.
                    if (item.MessageTextAlignment != null)
                    {
                        if (item.MessageTextAlignment.ToUpper() == "LEFT")
                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        if (item.MessageTextAlignment.ToUpper() == "RIGHT")
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        if (item.MessageTextAlignment.ToUpper() == "CENTER")
                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    }

                    table.AddCell(cell);
                }
            }
            catch (Exception exc)
            {
                // The item type, caption and answer are added to the message, and the original
                // exception is kept as inner exception.
                throw new Exception("Error in eDocument.Pdf.PdfDocument.CreateContent(...). Item is " + item.GetType().ToString() +
                    ". Item.Fieldcaption = " + item.FieldCaption + 
                    ". Item.Message = " + item.Message + 
                    ": " + exc.Message, exc);
            }
        }

        /// <summary>
        /// Inserts the footer text into the table.
        /// </summary>
        /// <exception cref="System.Exception">Error in eDocument.Pdf.PdfDocument.InsertFooterText(): " + exc.Message</exception>
        private void InsertFooterText()
        {
            try
            {
                // With no footer lines, nothing is added, not even the spacer row.
                if (this.footerText == null || (this.footerText.Length <= 0))
                    return;

                this.InsertSpace();

                PdfPTable footerTable = new PdfPTable(1);
                // A single full-width column; each footer string becomes its own row.
                footerTable.SetWidths(new int[] { 100 });

                foreach (string text in this.footerText)
                {
                    Paragraph footerParagraph = new Paragraph(text, this.parentPdfGenerator.GeneratorSettings.Arial10);
                    PdfPCell cell = new PdfPCell(footerParagraph);
                    cell.BorderWidth = 1;
                    cell.BorderColor = new BaseColor(0, 0, 0);
                    // Border 0 overrides the width and colour set above, so these cells draw no
                    // border.
                    cell.Border = 0;
                    footerTable.AddCell(cell);
                }

                this.doc.Add(footerTable);
            }
            catch (Exception exc)
            {
                throw new Exception("Error in eDocument.Pdf.PdfDocument.InsertFooterText(): " + exc.Message, exc);
            }
        }

        /// <summary>
        /// Creates the signatures.
        /// </summary>
        private void CreateSignatures()
        {
            // A null collection adds no signature block at all.
            if (this.signatures != null)
            {
                foreach (Signature signature in this.signatures)
                {
                    // Each signature block is preceded by its own spacer row.
                    this.InsertSpace();

                    Properties props = new Properties();

                    PdfPTable footerTable = new PdfPTable(5);
                    // Five relative columns 30:5:20:5:20: signature text, gap, place (Sted), gap,
                    // date (Dato).
                    footerTable.SetWidths(new int[] { 30, 5, 20, 5, 20 });

                    // Signieren
                    PdfPCell cell = new PdfPCell();
                    Phrase phraseSign = new Phrase(signature.Text, this.parentPdfGenerator.GeneratorSettings.Arial10);
                    cell = new PdfPCell(phraseSign);
                    cell.BorderWidth = 1;
                    cell.BorderColor = new BaseColor(0, 0, 0);
                    // In iText, Border 1 is the TOP flag, so only a line above the text is drawn,
                    // which forms the signature line.
                    cell.Border = 1;
                    footerTable.AddCell(cell);

                    // Sted
                    cell = new PdfPCell();
                    // Borderless gap cells separate the three signature lines.
                    cell.BorderWidth = 0;
                    cell.BorderColor = new BaseColor(0, 0, 0);
                    cell.Border = 0;
                    footerTable.AddCell(cell);

                    Phrase phraseSted = new Phrase("Sted", this.parentPdfGenerator.GeneratorSettings.Arial10);
                    cell = new PdfPCell(phraseSted);
                    cell.BorderWidth = 1;
                    cell.BorderColor = new BaseColor(0, 0, 0);
                    cell.Border = 1;
                    footerTable.AddCell(cell);

                    // Dato
                    cell = new PdfPCell();
                    cell.BorderWidth = 0;
                    cell.BorderColor = new BaseColor(0, 0, 0);
                    cell.Border = 0;
                    footerTable.AddCell(cell);

                    Phrase phraseDato = new Phrase("Dato", this.parentPdfGenerator.GeneratorSettings.Arial10);
                    cell = new PdfPCell(phraseDato);
                    cell.BorderWidth = 1;
                    cell.BorderColor = new BaseColor(0, 0, 0);
                    cell.Border = 1;
                    footerTable.AddCell(cell);

                    this.doc.Add(footerTable);
                }
            }
        }

        /// <summary>
        /// Inserts an empty row into the document.
        /// </summary>
        private void InsertSpace()
        {
            Properties props = new Properties();

            // A one-column table with a single empty, borderless cell acts as vertical spacing.
            PdfPTable footerTable = new PdfPTable(1);

            PdfPCell cell = new PdfPCell();
            cell.BorderWidth = 1;
            cell.BorderColor = new BaseColor(0, 0, 0);
            cell.Border = 0;
            footerTable.AddCell(cell);

            this.doc.Add(footerTable);
        }

    }
}

#pragma warning restore 618
