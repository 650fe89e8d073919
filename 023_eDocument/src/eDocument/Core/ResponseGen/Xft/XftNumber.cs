/*
 * Number field whose format string is the text of format/picture; a field without that node throws
 * on read.
 */
using System.Xml;

namespace eDocument.Core.ResponseGen.Xft
{
    class XftNumber : XftFormatField
    {
        public override string XftFormat
        {
            get
            {
                return XftElement.SelectSingleNode("format/picture").InnerText;
            }
        }

        public XftNumber(XmlElement xftElement) : base(xftElement) { }

    }

}
