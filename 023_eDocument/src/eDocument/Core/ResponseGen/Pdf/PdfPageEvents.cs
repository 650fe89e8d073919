using System;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace eDocument.Core.ResponseGen.Pdf
{
    using System.Globalization;

    /// <summary>
    /// Represents a proper iTextSharp event handler class
    /// </summary>
    public class PdfPageEvents : IPdfPageEvent
    {
        #region Variables

        /// <summary>
        /// Set from the writer in OnOpenDocument; OnEndPage draws on it, so that event must come
        /// first.
        /// </summary>
        private PdfContentByte _content;

        private string _title;
        private string _footerText;
        private CultureInfo _currentCulture;

        /// <summary>
        /// Placeholder for the page total. OnEndPage places it on each page while it is still
        /// empty, and OnCloseDocument later writes the number into it, which then shows on all
        /// those pages.
        /// </summary>
        private PdfTemplate totalPagesTemplate;

        #endregion

        #region Constructors and Destructors

        public PdfPageEvents(string title, string footerText, CultureInfo currentCulture)
        {
            _title = title;
            _footerText = footerText;
            _currentCulture = currentCulture;
        }

        #endregion

        #region Methods - Public

        public void OnOpenDocument(PdfWriter writer, Document document)
        {
            _content = writer.DirectContent;
            // A 50 by 50 point template leaves room for the few digits of a page count.
            totalPagesTemplate = _content.CreateTemplate(50, 50);
        }

        public void OnStartPage(PdfWriter writer, Document document)
        {
        }

        [Obsolete("Use FriendlyPdf", true)]
        public void OnEndPage(PdfWriter writer, Document document)
        {
            // The title header is skipped on page 1; on later pages it is drawn 60 points from the
            // left and 25 below the top edge, at 8 points.
            if (writer.PageNumber > 1)
            {
                var firstContent = _title;
                _content.BeginText();
                _content.SetFontAndSize(new PdfGenerator().GeneratorSettings.Arial7.BaseFont, 8);
                _content.SetTextMatrix(60, writer.PageSize.Height - 25);
                _content.ShowText(firstContent);
                _content.EndText();
            }

            // write the number of the current page and the total number of pages
            var secondContent = eDocument.Core.Resources.Messages.ResourceManager.GetString("Page", _currentCulture) + " "
                                + writer.PageNumber.ToString() + " "
                                + eDocument.Core.Resources.Messages.ResourceManager.GetString("Of", _currentCulture) + " ";
            // The label's width at 7 points decides where the template goes: a label 40 points
            // wide puts the total at x = 555, right after the text.
            float secondContentSize = new PdfGenerator().GeneratorSettings.Arial7.BaseFont.GetWidthPoint(secondContent, 7);

            _content.BeginText();
            _content.SetFontAndSize(new PdfGenerator().GeneratorSettings.Arial7.BaseFont, 7);
            _content.SetTextMatrix(515, 25);
            _content.ShowText(secondContent);
            _content.EndText();
            _content.AddTemplate(totalPagesTemplate, 515 + secondContentSize, 25);

            // The footer goes at the bottom left, at the same height as the page label, and only
            // when footer text was given.
            if (_footerText != null)
            {
                PdfContentByte cb = writer.DirectContent;
                cb.BeginText();
                cb.SetFontAndSize(new PdfGenerator().GeneratorSettings.Arial7.BaseFont, 7);
                cb.SetTextMatrix(60, 25);
                PdfTextArray footer = new PdfTextArray(_footerText);
                cb.ShowText(footer);
                cb.EndText();
            }
        }

        [Obsolete("Use FriendlyPdf", true)]
        public void OnCloseDocument(PdfWriter writer, Document document)
        {
            // Runs once when the document closes and writes writer.PageNumber at that moment into
            // the shared template, so every page that added the template shows this same number.
            totalPagesTemplate.BeginText();
            totalPagesTemplate.SetFontAndSize(new PdfGenerator().GeneratorSettings.Arial7.BaseFont, 7);
            totalPagesTemplate.ShowText((writer.PageNumber).ToString());
            totalPagesTemplate.EndText();
        }

        public void OnParagraph(PdfWriter writer, Document document, float paragraphPosition)
        {
        }

        public void OnParagraphEnd(PdfWriter writer, Document document, float paragraphPosition)
        {
        }

        public void OnChapter(PdfWriter writer, Document document, float paragraphPosition, Paragraph title)
        {
        }

        public void OnChapterEnd(PdfWriter writer, Document document, float paragraphPosition)
        {
        }

        public void OnSection(PdfWriter writer, Document document, float paragraphPosition, int depth, Paragraph title)
        {
        }

        public void OnSectionEnd(PdfWriter writer, Document document, float paragraphPosition)
        {
        }

        public void OnGenericTag(PdfWriter writer, Document document, Rectangle rect, string text)
        {
        }

        #endregion
    }
}
