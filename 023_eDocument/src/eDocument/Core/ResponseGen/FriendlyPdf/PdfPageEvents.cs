/*
 * Page event handler for iTextSharp that draws on each finished page: the title at the top of
 * every page after the first, and at the bottom a "Page N of" text followed by the total page
 * count plus optional footer text. The total is unknown while pages are written, so OnOpenDocument
 * creates a template that every footer places, and OnCloseDocument writes the count into it once.
 * OnOpenDocument must therefore run before any OnEndPage.
 */
using eDocument.Core.Resources;
using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
  /// <summary>
  /// Page event handler.
  /// </summary>
  public class PdfPageEvents : IPdfPageEvent
  {

    private PdfContentByte _content = null;
    private string _title = null;
    private string _footerText = null;
    private CultureInfo _currentCulture = null;
    /// <summary>
    /// Shared by all pages, so text written into it at close appears on every page.
    /// </summary>
    PdfTemplate totalPagesTemplate;
    private Dictionary<string, string> _pdfTexts = null;

    public PdfPageEvents(string title, string footerText, CultureInfo currentCulture, Dictionary<string, string> pdfTexts)
    {
      _title = title;
      _footerText = footerText;
      _currentCulture = currentCulture;
      _pdfTexts = pdfTexts;
    }
    #region IPdfPageEvent Members

    public void OnOpenDocument(PdfWriter writer, Document document)
    {
      _content = writer.DirectContent;
      // A 50 by 50 point area, enough for the page count digits.
      totalPagesTemplate = _content.CreateTemplate(50, 50);
    }

    public void OnStartPage(PdfWriter writer, Document document)
    {
    }

    public void OnEndPage(PdfWriter writer, Document document)
    { 
      // The first page gets no header title.
      if (writer.PageNumber > 1)
      {// w8 wit it, only draw on later pages...

        string headertext = _title;

        _content.BeginText();
        // Fonts come from the GeneratorSettings of a new FriendlyPdfGenerator made for each use.
        _content.SetFontAndSize(new FriendlyPdfGenerator().GeneratorSettings.Arial8.BaseFont, 8);
        _content.SetTextMatrix(60, writer.PageSize.Height - 25); // top left
        _content.ShowText(headertext);
        _content.EndText();
      }


      string pdfPageText = null;

      // A non-blank "Page" entry in the supplied texts wins over the culture's resource string;
      // "Of" below follows the same rule.
      if ((_pdfTexts != null) && (_pdfTexts.ContainsKey("Page") && (!string.IsNullOrWhiteSpace(_pdfTexts["Page"]))))
        pdfPageText = _pdfTexts["Page"];
      else
        pdfPageText = Messages.ResourceManager.GetString(@"Page", _currentCulture);

      string pdfOfPageText;
      if ((_pdfTexts != null) && (_pdfTexts.ContainsKey("Of") && (!string.IsNullOrWhiteSpace(_pdfTexts["Of"]))))
        pdfOfPageText = _pdfTexts["Of"];
      else
        pdfOfPageText = Messages.ResourceManager.GetString(@"Of", _currentCulture);

      // With "Page" and "of" this gives "Page 3 of " for page 3, trailing space included, so the
      // total lands after a gap.
      string pageString = pdfPageText + " " + writer.PageNumber.ToString() + " " + pdfOfPageText + " ";
      // Width is measured with the same 7 point font used to draw, so the template placed at 515
      // plus this width sits right after the text.
      float textWidth = new FriendlyPdfGenerator().GeneratorSettings.Arial7.BaseFont.GetWidthPoint(pageString, 7);


      _content.BeginText();
      _content.SetFontAndSize(new FriendlyPdfGenerator().GeneratorSettings.Arial7.BaseFont, 7);

      // Coordinates are in points from the bottom left, 25 points above the bottom edge.
      _content.SetTextMatrix(515, 25);
      _content.ShowText(pageString);
      _content.EndText();

      _content.AddTemplate(totalPagesTemplate, 515 + textWidth, 25);

      // The footer text starts at x 60 on the same baseline as the page counter.
      if (_footerText != null)
      {
        PdfContentByte cb = writer.DirectContent;
        cb.BeginText();
        cb.SetFontAndSize(new FriendlyPdfGenerator().GeneratorSettings.Arial7.BaseFont, 7);
        cb.SetTextMatrix(60, 25);
        PdfTextArray array = new PdfTextArray(_footerText);
        cb.ShowText(array);
        cb.EndText();
      }
    }

    /// <summary>
    /// Runs after the last page, so PageNumber here is one past the total page count shown in every
    /// footer.
    /// </summary>
    public void OnCloseDocument(PdfWriter writer, Document document)
    {
      totalPagesTemplate.BeginText();
      totalPagesTemplate.SetFontAndSize(new FriendlyPdfGenerator().GeneratorSettings.Arial7.BaseFont, 7);
      totalPagesTemplate.ShowText((writer.PageNumber - 1).ToString());
      totalPagesTemplate.EndText();
    }

    /// <summary>
    /// The remaining events are not used.
    /// </summary>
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
