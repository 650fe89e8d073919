/*
 * Drop-down list field exposing its multi-select and free-text flags, the item texts under
 * items/text, and indexed access to a single item text. Both item members query the same
 * items/text list, so a position in DropDownListItems matches the index passed to GetItemText.
 */
using System.Xml;
using System.Collections;


namespace eDocument.Core.ResponseGen.Xft
{
    class XftDdl : XftField
    {
        public bool AllowMultipleSelection
        {
            get
            {
                bool retVal = false;
                var node = XftElement.SelectSingleNode("ui/choiceList/extras/integer[@name='MultiSelect']");
                if (node != null)
                {
                    // Only the exact value -1 enables multi-selection; 0, 1 or a missing node
                    // yield false.
                    if (node.InnerText == "-1")
                    {
                        retVal = true;
                    }
                }
                return retVal;
            }
        }

        public bool TextEntry
        {
            get
            {
                bool retVal = false;
                var node = XftElement.SelectSingleNode("ui/choiceList/@textEntry");
                if (node != null)
                {
                    if (node.InnerText == "0")
                    {
                        retVal = false;
                    }
                    else if (node.InnerText == "1")
                    {
                        retVal = true;
                    }
                }
                return retVal;
            }
        }

        public ArrayList DropDownListItems
        {
            get
            {
                var retVal = new ArrayList();

                var itemList = XftElement.SelectNodes("items/text");
                // Null, not an empty list, when the field has no items.
                if (itemList.Count == 0) return null;
                else
                {
                    foreach (XmlNode item in itemList)
                    {
                        // Items are upper-cased here, while GetItemText returns the original
                        // casing, so compare them case-insensitively.
                        retVal.Add(item.InnerText.ToUpper());
                    }
                    return retVal;
                }
            }
        }

        public XftDdl(XmlElement xftElement) : base(xftElement) { }

        public string GetItemText(int index)
        {
            string retVal = null;
            var itemList = XftElement.SelectNodes("items/text");

            // XmlNodeList returns null for an out-of-range index, so a bad index gives null rather
            // than throwing.
            if (itemList.Count != 0) { var item = itemList[index]; if (item != null) { retVal = itemList[index].InnerText; } }

            return retVal;

        }


    }

}
