/*
 * Radio-button field that reads its group name from the checkButton extras and its on and off
 * values from the first and second items entries. The item element name comes from
 * ValueNodeChildNodeName, so with items/integer children it reads items/integer[1] and
 * items/integer[2]. XftCheck extends this with a third, neutral value.
 */
using System.Xml;


namespace eDocument.Core.ResponseGen.Xft
{
    public class XftRadio : XftField
    {
        public virtual string GroupName
        {
            get
            {
                // Null when the groupname extra is missing.
                string retVal = null;
                var caption = XftElement.SelectSingleNode("ui/checkButton/extras/text[@name='groupname']");
                if (caption != null)
                {
                    retVal = caption.InnerText;
                }

                return retVal;
            }
        }

        public string OnValue
        {
            get
            {
                var node = XftElement.SelectSingleNode("items/" + ValueNodeChildNodeName + "[1]");
                if (node == null)
                    return null;
                else
                    return node.InnerText;
            }
        }

        public string OffValue
        {
            get
            {
                var node = XftElement.SelectSingleNode("items/" + ValueNodeChildNodeName + "[2]");
                if (node == null)
                    return null;
                else
                    return node.InnerText;
            }
        }

        public XftRadio(XmlElement xftElement) : base(xftElement) { }
    }
}
