/*
 * Plain holder that links an input field to the identificator of its container and a PDF key
 * string. Its three properties are set independently, and none of them is set on construction.
 */
using eDocument.Controls;
using eDocument.Core.Model;

namespace eDocument.DOM
{
    public sealed class PdfField
    {
        private IInput _inputField;
        private IFieldIdentificator _container;
        private string _pdfKey;

        public IInput InputField
        {
            get { return _inputField; }
            set { _inputField = value; }
        }

        public IFieldIdentificator Container
        {
            get { return _container; }
            set { _container = value; }
        }

        public string PdfKey
        {
            get { return _pdfKey; }
            set { _pdfKey = value; }
        }
    }
}
