/*
 * Date field whose format string comes from the dateTimeEdit SysFormat extra when present,
 * otherwise from format/picture, or is null when neither exists.
 */
using System.Xml;

namespace eDocument.Core.ResponseGen.Xft
{
    class XftDate : XftFormatField
    {
        public override string XftFormat
        {
            get
            {
                string retVal = null;
                // The SysFormat extra takes precedence even when a format/picture node also
                // exists.
                var node = XftElement.SelectSingleNode("ui/dateTimeEdit/extras/text[@name='SysFormat']");
                if (node != null)
                {
                    retVal = node.InnerText;
                }
                else
                {
                    node = XftElement.SelectSingleNode("format/picture");
                    if (node != null) { retVal = node.InnerText; }
                }

                return retVal;
            }
        }

        public XftDate(XmlElement xftElement) : base(xftElement) { }

    }
}
