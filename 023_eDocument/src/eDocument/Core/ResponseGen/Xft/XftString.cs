/*
 * Text field that adds nothing to the base XftField behaviour.
 */
using System.Xml;

namespace eDocument.Core.ResponseGen.Xft
{
    class XftString : XftField
    {
        public XftString(XmlElement xftElement) : base(xftElement) { }
    }

}
