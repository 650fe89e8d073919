// Stand-in for WebSupergoo ABCpdf 8 (called members only). A Doc lays HTML out in its current
// rectangle on its current page: HtmlWorker turns the HTML into iText elements and a ColumnText
// writes them; what does not fit stays in the chain, and AddImageToChain goes on with it on
// the current page. Pages are written in order, so Page names the last page added.
using System;
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace WebSupergoo.ABCpdf8
{
    public class XHtmlOptions
    {
        /// <summary>True: HTML that does not fit the rectangle is kept for the next page of the chain.</summary>
        public bool Paged { get; set; }
    }

    /// <summary>A rectangle in PDF units, from the bottom left corner of the page.</summary>
    public class XRect
    {
        public double Left { get; set; }
        public double Bottom { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public void SetRect(double left, double bottom, double width, double height)
        {
            Left = left;
            Bottom = bottom;
            Width = width;
            Height = height;
        }
    }

    public class Doc
    {
        private readonly MemoryStream _stream = new MemoryStream();
        private readonly Document _document = new Document(PageSize.Letter);
        private PdfWriter _writer;
        private readonly List<ColumnText> _chains = new List<ColumnText>();
        private readonly List<bool> _truncated = new List<bool>();
        private int _pageCount;
        private byte[] _data;

        public Doc()
        {
            HtmlOptions = new XHtmlOptions();
            Rect = new XRect();
            Rect.SetRect(0, 0, PageSize.Letter.Width, PageSize.Letter.Height);
        }

        public XHtmlOptions HtmlOptions { get; private set; }
        public XRect Rect { get; private set; }

        /// <summary>The id of the current page; only the last page added can be drawn on.</summary>
        public int Page
        {
            get { return _pageCount; }
            set
            {
                if (value != _pageCount) throw new ArgumentException("Only the last page added can be drawn on.", "value");
            }
        }

        public int PageNumber { get; set; }

        private void Open()
        {
            if (_writer != null) return;
            _writer = PdfWriter.GetInstance(_document, _stream);
            _document.Open();
            _pageCount = 1;
        }

        public int AddPage()
        {
            Open();
            _document.NewPage();
            // iText opens the next page only once something is drawn on it.
            _writer.PageEmpty = false;
            return ++_pageCount;
        }

        /// <summary>Lays the HTML out in Rect on the current page; returns the id of the chain.</summary>
        public int AddImageHtml(string html)
        {
            Open();
            var column = new ColumnText(_writer.DirectContent);
            foreach (var element in HtmlWorker.ParseToList(new StringReader(html ?? ""), new StyleSheet()))
                column.AddElement(element);
            _chains.Add(column);
            _truncated.Add(false);
            return Go(_chains.Count - 1);
        }

        /// <summary>Goes on with what the chain left over, in Rect on the current page; returns the id of this link.</summary>
        public int AddImageToChain(int id)
        {
            var column = _chains[id - 1];
            _chains.Add(column);
            _truncated.Add(false);
            return Go(_chains.Count - 1);
        }

        private int Go(int index)
        {
            var column = _chains[index];
            column.SetSimpleColumn((float)Rect.Left, (float)Rect.Bottom, (float)(Rect.Left + Rect.Width), (float)(Rect.Bottom + Rect.Height));
            var more = ColumnText.HasMoreText(column.Go());
            _truncated[index] = more && HtmlOptions.Paged;
            return index + 1;
        }

        /// <summary>"Truncated": "1" when the HTML of this link did not all fit, else "0".</summary>
        public string GetInfo(int id, string type)
        {
            if (string.Equals(type, "Truncated", StringComparison.OrdinalIgnoreCase))
                return _truncated[id - 1] ? "1" : "0";
            return "";
        }

        /// <summary>The PDF; the document is closed by the first call.</summary>
        public byte[] GetData()
        {
            if (_data == null)
            {
                Open();
                _document.Close();
                _data = _stream.ToArray();
            }
            return _data;
        }
    }
}
