/*
 * Builds iTextSharp tables for a consumer's contact block in a PDF. One is an optional one-cell
 * table holding the consumer's logo, loaded from its image URL. The other is a one-column table
 * listing the consumer's non-blank name, address, postal, phone, fax, e-mail and web fields,
 * followed by the submission date and reference number from the core model. Fonts come from the
 * settings reached through ParentPdfDocument, so that property must be set before the info table
 * is built. Because the class is marked obsolete with the error flag, any reference to it from
 * code that is not itself obsolete fails to compile.
 */
#region

using System;
using eDocument.Core.Actions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using eDocument.Core.Model;

#endregion

namespace eDocument.Core.ResponseGen.Pdf
{
    [Obsolete("Use FriendlyPdf", true)]
    internal sealed class Contactinfo
    {
        #region Variables

        /// <summary>
        /// Backs ParentPdfDocument; GetContactInfoAsTable dereferences it for every row it adds, so
        /// a null value here throws there.
        /// </summary>
        private PdfDocument parentPdfDocument;
        private readonly ICoreModel _coreModel;
        private readonly IConsumer _consumer;

        #endregion

        #region Properties

        internal PdfDocument ParentPdfDocument
        {
            get { return parentPdfDocument; }
            set { parentPdfDocument = value; }
        }

        #endregion

        #region Constructors and Destructors
        
        /// <summary>
        /// Leaves _consumer null, so both table methods and GetRowCount throw
        /// NullReferenceException on an instance built this way.
        /// </summary>
        public Contactinfo(ICoreModel coreModel)
        {
            _coreModel = coreModel;
        }

        /// <summary>
        /// Only the consumer is null-checked; a null coreModel is allowed and just drops the date
        /// and reference rows.
        /// </summary>
        public Contactinfo(IConsumer consumer, ICoreModel coreModel)
        {
            if (consumer == null)
            {
                throw new ArgumentNullException("consumer");
            }
            _consumer = consumer;
            _coreModel = coreModel;
        }

        #endregion

        #region Methods

        #region Methods - Internal

        /// <summary>
        /// Returns null when ImageUrl is null or empty, and also when loading or scaling throws,
        /// because the catch discards every exception; callers must handle a null table.
        /// </summary>
        internal PdfPTable GetContactLogoAsTable()
        {
            PdfPTable contactLogoAsTable = null;
            Image logo = null;
            if (!string.IsNullOrEmpty(_consumer.ImageUrl))
            {
                try
                {
                    logo = Image.GetInstance(new Uri(_consumer.ImageUrl));
                    logo.Smask = false;
                    logo.BackgroundColor = BaseColor.White;
                    // Divides both dimensions by 1.58, so a 158 by 79 image becomes 100 by 50;
                    // height and width are scaled separately by the same factor, which keeps the
                    // aspect ratio.
                    logo.ScaleAbsoluteHeight((float)(logo.Height / 1.58));
                    logo.ScaleAbsoluteWidth((float)(logo.Width / 1.58));                  

                    // A single column with a borderless cell, so the logo sits alone with no table
                    // lines around it.
                    contactLogoAsTable = new PdfPTable(1);
                    PdfPCell logoTd = new PdfPCell { Border = 0 };
                    logoTd.AddElement(logo);
                    contactLogoAsTable.AddCell(logoTd);
                }
                catch
                {
                }
            }
            return contactLogoAsTable;
        }

        /// <summary>
        /// Adds one borderless row, in fixed order, for each field that is non-null and not
        /// whitespace-only. The name uses the 10-point font and all other rows use the 7-point
        /// font. With every consumer field blank and a null core model, the table has no rows.
        /// </summary>
        internal PdfPTable GetContactInfoAsTable()
        {
            var contactInfoAsTable = new PdfPTable(1);
            PdfPCell cell;
            Phrase elem;

            if (_consumer.Name != null && _consumer.Name.Trim().Length != 0)
            {
                elem = new Phrase(_consumer.Name, parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial10);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            if (_consumer.Address1 != null && _consumer.Address1.Trim().Length != 0)
            {
                elem = new Phrase(_consumer.Address1, parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            if (_consumer.Address2 != null && _consumer.Address2.Trim().Length != 0)
            {
                elem = new Phrase(_consumer.Address2, parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            // Zip and city share one row and appear only when both are non-blank; for example, Zip
            // "1234" and City "Town" give "1234 Town".
            if (_consumer.Zip != null && _consumer.City != null && _consumer.Zip.Trim().Length != 0 && _consumer.City.Trim().Length != 0)
            {
                elem = new Phrase(_consumer.Zip + " " + _consumer.City,
                    parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            if (_consumer.Telephone != null && _consumer.Telephone.Trim().Length != 0)
            {
                elem = new Phrase("Telefon : " + _consumer.Telephone,
                    parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            if (_consumer.Telefax != null && _consumer.Telefax.Trim().Length != 0)
            {
                elem = new Phrase("Telefaks : " + _consumer.Telefax, parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            if (_consumer.EmailAddress != null && _consumer.EmailAddress.Trim().Length != 0)
            {
                elem = new Phrase("E-post: " + _consumer.EmailAddress, parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            if (_consumer.Url != null && _consumer.Url.Trim().Length != 0)
            {
                elem = new Phrase("Hjemmeside: " + _consumer.Url, parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                contactInfoAsTable.AddCell(cell);
            }
            
            // Both rows are added whenever the core model exists, even if ReferenceNumber is
            // blank; the date uses the current thread culture's short date pattern.
            if (_coreModel != null)
            {
                elem = new Phrase("Innsendt dato: " + _coreModel.SubmittedOn.ToShortDateString(),
                    parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                // Alignment 2 is iText's right alignment, which sets these two rows apart from the
                // left-aligned contact lines above.
                cell.HorizontalAlignment = 2;
                contactInfoAsTable.AddCell(cell);
               
                elem = new Phrase("Referansenummer: " + _coreModel.ReferenceNumber,
                    parentPdfDocument.ParentPdfGenerator.GeneratorSettings.Arial7);
                cell = new PdfPCell(elem) { Border = 0 };
                cell.HorizontalAlignment = 2;
                contactInfoAsTable.AddCell(cell);
            }
            return contactInfoAsTable;
        }
        #endregion

        #region Methods - Private

        /// <summary>
        /// Starts at 1 and adds one for each row test that GetContactInfoAsTable uses, except that
        /// the core model counts as a single row, and only when ReferenceNumber is non-blank. For a
        /// consumer with only a name and an e-mail and no core model, the result is 3.
        /// </summary>
        private int GetRowCount()
        {
            var rowCount = 1;
            if (_consumer.Name != null && _consumer.Name.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_consumer.Address1 != null && _consumer.Address1.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_consumer.Address2 != null && _consumer.Address2.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_consumer.Zip != null && _consumer.City != null && _consumer.Zip.Trim().Length != 0 && _consumer.City.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_consumer.Telephone != null && _consumer.Telephone.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_consumer.Telefax != null && _consumer.Telefax.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_consumer.EmailAddress != null && _consumer.EmailAddress.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_consumer.Url != null && _consumer.Url.Trim().Length != 0)
            {
                rowCount++;
            }
            if (_coreModel != null)
            {
                if (_coreModel.ReferenceNumber != null && _coreModel.ReferenceNumber.Trim().Length != 0)
                {
                    rowCount++;
                }
            }
            return rowCount;
        }

        #endregion

        #endregion

    }
}
