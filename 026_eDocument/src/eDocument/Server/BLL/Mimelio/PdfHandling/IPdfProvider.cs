using System.Xml;

namespace eDocument.Server.BLL.Mimelio.PdfHandling
{
    /// <summary>
    /// Turns a Mimelio form (XFT) into a PDF.
    /// </summary>
    internal interface IPdfProvider
    {
        byte[] Provide(XmlDocument xft);
    }
}
