using System.Xml;

namespace eDocument.Core.ResponseGen.Xft
{
    class XftImage : XftField
    {
        /// <summary>
        /// Not used. Xft containing images are filled with images connected to the XFA xml
        /// </summary>
        public XftImage(XmlElement xftElement) : base(xftElement) { }

        /// <summary>
        /// Does nothing; values given for image fields are ignored.
        /// </summary>
        public override void InsertValue(string val)
        {
        }
    }
}
