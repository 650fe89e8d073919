/*
 * Field wrapper whose InsertValue does nothing, so values are never written into it.
 */
using System.Xml;


namespace eDocument.Core.ResponseGen.Xft
{
    class XftExObject : XftField
    {
        public XftExObject(XmlElement xftElement) : base(xftElement) { }

        public override void InsertValue(string val)
        {
        }
    }
}
