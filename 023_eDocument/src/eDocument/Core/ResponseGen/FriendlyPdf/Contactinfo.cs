/*
 * Builds the header block of a friendly PDF as a two-column iTextSharp table. A left cell holds an
 * optional logo, and a right cell holds a nested one-column table with the form's status line and
 * reference number. Full-width rows for the consumer's name, address, phone, email and web address
 * follow. Each label comes from the caller's text dictionary when it has a non-blank entry, and
 * otherwise from the Messages resources in the generator's culture. The owning PdfDocument
 * supplies the submitted flag, culture and fonts, so ParentPdfDocument must be set before
 * GetContactInfoAsTable runs with a consumer.
 */
using System;
using System.Collections.Generic;
using eDocument.ValnoTec;
using Messages = eDocument.Core.Resources.Messages;
using iTextSharp.text;

using iTextSharp.text.pdf;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    public sealed class Contactinfo
    {
        /// <summary>
        /// Owning document, read for its Submitted flag and, through its generator, for the culture
        /// and fonts of every phrase; neither constructor sets it.
        /// </summary>
        private PdfDocument parentPdfDocument;
        private readonly Model.ICoreModel _coreModel;
        private readonly Actions.IConsumer _consumer;
        private Uri logo;
        /// <summary>
        /// Optional label overrides keyed by resource name, such as "Submitted" or "Phone"; may be
        /// null.
        /// </summary>
        private readonly Dictionary<string, string> _pdfTexts;

        internal PdfDocument ParentPdfDocument
        {
            get { return parentPdfDocument; }
            set { parentPdfDocument = value; }
        }

        public Uri Logo
        {
            get { return logo; }
            set { logo = value; }
        }

        /// <summary>
        /// Will not display consumer
        /// </summary>
        /// <param name="coreModel"></param>
        public Contactinfo(Model.ICoreModel coreModel)
        {
            // _consumer and _pdfTexts stay null here, so GetContactInfoAsTable skips every branch
            // and returns a two-column table with no cells.
            _coreModel = coreModel;
        }

        public Contactinfo(Actions.IConsumer consumer, Model.ICoreModel coreModel, Dictionary<string, string> pdfTexts)
        {
            _consumer = consumer;
            _coreModel = coreModel;
            _pdfTexts = pdfTexts;
        }

        internal PdfPTable GetContactInfoAsTable()
        {
            // The two columns split the width 70/30, with the logo on the left and the status
            // block on the right.
            var table = new PdfPTable(2);
            table.SetWidths(new int[] { 70, 30 });
            // The left cell starts empty and borderless and is added even without a logo, so the
            // status table always lands in the second column.
            PdfPCell cell = new PdfPCell() { Border = Rectangle.NO_BORDER };
            PdfPCell innerCell;
            Phrase phrase;

            if (_consumer != null)
            {
                if (Logo != null)
                {
                    // Any failure while loading or scaling the logo is swallowed, and the cell is
                    // still added to the table.
                    try
                    {
                        Image image = Image.GetInstance(Logo);

                        // Turns off the soft mask and puts a white background behind the image.
                        image.Smask = false;
                        image.BackgroundColor = BaseColor.White;

                        // Resize the image
                        image.ScaleAbsoluteHeight((float)(image.Height / 1.58));
                        // Both sides are divided by the same 1.58, which keeps the aspect ratio;
                        // an image 316 by 158 units is drawn at 200 by 100.
                        image.ScaleAbsoluteWidth((float)(image.Width / 1.58));

                        // Add the Image
                        cell.AddElement(image);
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    }
                    catch
                    {
                        // Do nothing.
                    }
                }

                table.AddCell(cell);

                var cellsTable = new PdfPTable(1);

                // With no core model the status table stays empty, but it is still wrapped and
                // added as the right-hand cell.
                if (_coreModel != null)
                {
                    innerCell = new PdfPCell() { Border = Rectangle.NO_BORDER };

                    // Submitted takes precedence, so a submitted form shows only its submission
                    // time even when SentToSigningOn is also set.
                    if (parentPdfDocument.Submitted)
                    {
                        // A dictionary label is used only when the key exists and its value is not
                        // blank; otherwise the resource string for the generator's CurrentCulture
                        // is used. The same lookup repeats below for each label.
                        var submittedLabel = _pdfTexts != null
                            && _pdfTexts.ContainsKey("Submitted")
                            && !string.IsNullOrWhiteSpace(_pdfTexts["Submitted"])
                            ? _pdfTexts["Submitted"]
                            : Messages.ResourceManager.GetString("Submitted", parentPdfDocument.ParentFriendlyPdfGenerator.CurrentCulture);

                        // "g" formats with the short date and time pattern of the thread's current
                        // culture, not the generator's CurrentCulture.
                        phrase = new Phrase(submittedLabel + ": " + _coreModel.SubmittedOn.ToString("g"), parentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    }
                    else if (_coreModel.SentToSigningOn != null)
                    {
                        var sentToSigningLabel = _pdfTexts != null
                            && _pdfTexts.ContainsKey("Form_sent_to_signing")
                            && !string.IsNullOrWhiteSpace(_pdfTexts["Form_sent_to_signing"])
                            ? _pdfTexts["Form_sent_to_signing"]
                            : Messages.ResourceManager.GetString("Form_sent_to_signing", parentPdfDocument.ParentFriendlyPdfGenerator.CurrentCulture);

                        phrase = new Phrase(sentToSigningLabel + ": " + _coreModel.SentToSigningOn.Value.ToString("g"), parentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    }
                    else
                    {
                        var formNotSubmittedLabel = _pdfTexts != null
                            && _pdfTexts.ContainsKey("Form_not_submitted")
                            && !string.IsNullOrWhiteSpace(_pdfTexts["Form_not_submitted"])
                            ? _pdfTexts["Form_not_submitted"]
                            : Messages.ResourceManager.GetString("Form_not_submitted", parentPdfDocument.ParentFriendlyPdfGenerator.CurrentCulture);

                        // The not-submitted line carries no date, only the label followed by a
                        // period.
                        phrase = new Phrase(formNotSubmittedLabel + ".", parentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    }

                    innerCell.AddElement(phrase);
                    innerCell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    cellsTable.AddCell(innerCell);

                    // The reference number row appears only alongside a dated status line, that
                    // is, in the two branches above that print a time.
                    if (parentPdfDocument.Submitted || _coreModel.SentToSigningOn != null)
                    {
                        innerCell = new PdfPCell() { Border = Rectangle.NO_BORDER };

                        var referenceNumberLabel = _pdfTexts != null
                                                    && _pdfTexts.ContainsKey("Referencenumber")
                                                    && !string.IsNullOrWhiteSpace(_pdfTexts["Referencenumber"])
                            ? _pdfTexts["Referencenumber"]
                            : Messages.ResourceManager.GetString("Referencenumber", parentPdfDocument.ParentFriendlyPdfGenerator.CurrentCulture);
                        
                        phrase = new Phrase(referenceNumberLabel + ": " + _coreModel.ReferenceNumber, parentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                        innerCell.AddElement(phrase);
                        innerCell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        cellsTable.AddCell(innerCell);
                    }
                }

                // cell is reused here, and the nested status table becomes the right-hand cell
                // that completes the first row.
                cell = new PdfPCell() { Border = Rectangle.NO_BORDER };
                cell.AddElement(cellsTable);
                table.AddCell(cell);

                // Each contact row spans both columns so it fills a whole row, and null or
                // whitespace-only values are skipped. The name uses the 11-point font; the other
                // rows use 8-point.
                if (_consumer.Name != null && _consumer.Name.Trim().Length > 0)
                {
                    cell = new PdfPCell() { Border = Rectangle.NO_BORDER, Colspan = 2 };
                    phrase = new Phrase(_consumer.Name, ParentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman11);
                    cell.AddElement(phrase);
                    table.AddCell(cell);
                }

                if (_consumer.Address1 != null && _consumer.Address1.Trim().Length > 0)
                {
                    cell = new PdfPCell() { Border = Rectangle.NO_BORDER, Colspan = 2 };
                    phrase = new Phrase(_consumer.Address1, ParentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    cell.AddElement(phrase);
                    table.AddCell(cell);
                }

                if (_consumer.Address2 != null && _consumer.Address2.Trim().Length > 0)
                {
                    phrase = new Phrase(_consumer.Address2, ParentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    cell = new PdfPCell(phrase) { Border = Rectangle.NO_BORDER, Colspan = 2 };
                    table.AddCell(cell);
                }

                // Zip and City share one row and are printed only when both are non-blank; if
                // either is missing, the whole row is left out.
                if (_consumer.Zip != null && _consumer.City != null && _consumer.Zip.Trim().Length > 0 && _consumer.City.Trim().Length > 0)
                {
                    phrase = new Phrase(_consumer.Zip + " " + _consumer.City, ParentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    cell = new PdfPCell(phrase) { Border = Rectangle.NO_BORDER, Colspan = 2 };
                    table.AddCell(cell);
                }

                if (_consumer.Telephone != null && _consumer.Telephone.Trim().Length > 0)
                {
                    var phoneLabel = _pdfTexts != null
                        && _pdfTexts.ContainsKey("Phone")
                        && !string.IsNullOrWhiteSpace(_pdfTexts["Phone"])
                            ? _pdfTexts["Phone"]
                            : Messages.ResourceManager.GetString("Phone", parentPdfDocument.ParentFriendlyPdfGenerator.CurrentCulture);

                    phrase = new Phrase(phoneLabel + ": " + _consumer.Telephone, ParentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    cell = new PdfPCell(phrase) { Border = Rectangle.NO_BORDER, Colspan = 2 };
                    table.AddCell(cell);
                }

                if (_consumer.EmailAddress != null && _consumer.EmailAddress.Trim().Length > 0)
                {
                    var emailLabel = _pdfTexts != null
                        && _pdfTexts.ContainsKey("Email")
                        && !string.IsNullOrWhiteSpace(_pdfTexts["Email"])
                        ? _pdfTexts["Email"]
                        : Messages.ResourceManager.GetString("Email", parentPdfDocument.ParentFriendlyPdfGenerator.CurrentCulture);

                    phrase = new Phrase(emailLabel + ": " + _consumer.EmailAddress, ParentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    
                    cell = new PdfPCell(phrase) { Border = Rectangle.NO_BORDER, Colspan = 2 };
                    table.AddCell(cell);
                }

                if (_consumer.Url != null && _consumer.Url.Trim().Length > 0)
                {
                    var homapegeLabel = _pdfTexts != null
                        && _pdfTexts.ContainsKey("Home_page")
                        && !string.IsNullOrWhiteSpace(_pdfTexts["Home_page"])
                        ? _pdfTexts["Home_page"]
                        : Messages.ResourceManager.GetString("Home_page", parentPdfDocument.ParentFriendlyPdfGenerator.CurrentCulture);

                    phrase = new Phrase(homapegeLabel + ": " + _consumer.Url, ParentPdfDocument.ParentFriendlyPdfGenerator.GeneratorSettings.TimesRoman8);
                    cell = new PdfPCell(phrase) { Border = Rectangle.NO_BORDER, Colspan = 2 };
                    table.AddCell(cell);
                }
            }

            return table;
        }
    }
}
