/*
 * Checkbox field that reads its on, off and neutral values, and whether neutral is allowed, from
 * the field XML. It reuses the item lookup it inherits from XftRadio.
 */
using System.Xml;


namespace eDocument.Core.ResponseGen.Xft
{
    internal class XftCheck : XftRadio
    {
        public override string GroupName
        {
            get
            {
                // Checkboxes are never grouped, so no groupname extra is read.
                return null;
            }
        }

        public string NeutralValue
        {
            get
            {
                // Third entry under items, after the on and off values read by XftRadio; with
                // items/integer children this reads items/integer[3].
                var node = XftElement.SelectSingleNode("items/" + ValueNodeChildNodeName + "[3]");
                if (node == null)
                    return null;
                else
                    return node.InnerText;
            }
        }

        public bool AllowNeutral
        {
            get
            {
                var retVal = false;
                var item = XftElement.SelectSingleNode("ui/checkButton/@allowNeutral");

                if (item != null)
                {
                    // Only "0" and "1" are recognised; a missing attribute or any other value
                    // leaves this false.
                    if (item.InnerText == "0")
                    {
                        retVal = false;
                    }
                    else if (item.InnerText == "1")
                    {
                        retVal = true;
                    }
                }
                return retVal;
            }
        }

        public XftCheck(XmlElement xftElement) : base(xftElement) { }
    }
}
