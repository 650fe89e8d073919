using iTextSharp.text;
using System;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    /// <summary>
    /// Image item in the PDF content; it inherits caption, position and span from ContentItem.
    /// </summary>
    internal class ImageControl : ContentItem
    {
        public Image Image { get; set; }

        public Uri Href { get; set; }

        public string Alt { get; set; }

        public string Copyright { get; set; }

    }
}
