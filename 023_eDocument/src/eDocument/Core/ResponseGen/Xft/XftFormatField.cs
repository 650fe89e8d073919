/*
 * Abstract base for field types that expose a format picture string.
 */
using System.Xml;

namespace eDocument.Core.ResponseGen.Xft
{
    abstract class XftFormatField : XftField
    {
        public abstract string XftFormat { get; }

        public XftFormatField(XmlElement xftElement) : base(xftElement) { }
    }
}
