/*
 * Base wrapper around one field element of an XFT template: it reads the field's access,
 * validation, caption and name, and writes a value into its value element. The data type is
 * derived from the first child of the ui element and cached. That type decides which child of
 * value holds the data: text, decimal, date, image or the name of the first items child. ValueNode
 * and InnerValueNode create these elements when they are missing, so InsertValue always has
 * somewhere to write. XftFieldFactory uses GetXftDataType to pick which subclass wraps an element,
 * and subclasses may override InsertValue.
 */
using System;
using System.Xml;


namespace eDocument.Core.ResponseGen.Xft
{
    public class XftField
    {
        readonly XmlElement xftElement;

        public XmlElement XftElement
        {
            get
            {
                return xftElement;
            }
        }
        /// <summary>
        /// Undefined means "not computed yet", so a field whose type really is Undefined is
        /// recomputed on every read.
        /// </summary>
        XftDataType dataType;
        public XftDataType DataType
        {
            get
            {
                if (dataType == XftDataType.Undefined) { dataType = GetXftDataType(xftElement); }
                return dataType;
            }
        }

        public bool Enabled
        {
            get
            {
                bool retVal = false;
                // Only access="protected" disables the field; no attribute, or any other access
                // value, counts as enabled.
                var node = xftElement.SelectSingleNode("@access");
                if (node == null)
                {
                    retVal = true;
                }
                else
                {
                    if (node.InnerText == "protected")
                    {
                        retVal = false;
                    }
                    else
                    {
                        retVal = true;
                    }

                }
                return retVal;
            }
        }

        XmlNode ValueNode
        {
            get
            {
                // Creates and appends an empty value element when the field has none, so callers
                // always get a node.
                var retVal = xftElement.SelectSingleNode("value");
                if (retVal == null)
                {
                    retVal = xftElement.OwnerDocument.CreateElement("value");
                    xftElement.AppendChild(retVal);
                }
                return retVal;
            }
        }

        public bool Mandatory
        {
            get
            {
                bool retVal = false;
                // A nullTest of warning or error makes the field mandatory; a missing attribute or
                // any other value does not.
                var caption = xftElement.SelectSingleNode("validate/@nullTest");
                if (caption != null)
                {
                    if (caption.InnerText == "warning")
                    {
                        retVal = true;
                    }
                    else if (caption.InnerText == "error")
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                    }
                }
                return retVal;
            }
        }

        public string Caption
        {
            get
            {
                // Empty string, not null, when there is no caption text.
                string retVal = "";
                var caption = xftElement.SelectSingleNode("caption/value/text");
                if (caption != null)
                {
                    retVal = caption.InnerText;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Returns the name of the child node of value node, that should be of data type.
        /// </summary>
        protected string ValueNodeChildNodeName
        {
            get
            {
                // Button, Undefined and any unlisted type give null, so such fields have no value
                // element name.
                switch (DataType)
                {
                    case XftDataType.String:
                    case XftDataType.Ddl:
                    case XftDataType.ExObject:
                        return "text";
                    case XftDataType.Image:
                        return "image";
                    case XftDataType.Number:
                        return "decimal";
                    case XftDataType.Date:
                        return "date";
                    case XftDataType.Check:
                    case XftDataType.Radio:
                        // Items contains the boolean value
                        var items = xftElement.SelectSingleNode("items/*[1]");
                        // for xtype="choiceList" with multiSelect="1"
                        if (items != null)
                        {
                            return items.Name;
                        }
                        return "text";
                    case XftDataType.Button:
                        return null;
                    default:
                        return null;
                }
            }
        }

        XmlNode InnerValueNode
        {
            get
            {
                var vn = ValueNode;
                // Looked up again on every access, so after ValueNode.RemoveAll the next access
                // recreates the element.
                var retVal = vn.SelectSingleNode(ValueNodeChildNodeName);
                if (retVal == null)
                {
                    retVal = xftElement.OwnerDocument.CreateElement(ValueNodeChildNodeName);
                    vn.AppendChild(retVal);
                }
                return retVal;
            }
        }

        public string Name
        {
            get
            {
                // Expects a name attribute on the element; without one this throws.
                return XftElement.Attributes["name"].InnerText;
            }
        }

        public XftField(XmlElement xftElement)
        {
            // dataType starts as Undefined so the DataType getter computes it lazily on first
            // read.
            this.xftElement = xftElement ?? throw new ArgumentNullException("xftElement");
            dataType = XftDataType.Undefined;
        }

        /// <summary>
        /// Insert a value into an Xft.
        /// If the value to isert is null or empty, then it will remove the data content of the field, and mark it as empty..
        /// </summary>
        /// <param name="val">The value to insert into the Xft field.</param>
        public virtual void InsertValue(string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                // The inner element's attributes are copied out first because RemoveAll strips
                // both the children and the attributes of value. The next InnerValueNode access
                // then creates a fresh inner element, and the copied attributes are appended to
                // it. For example, <value><text x="1">abc</text></value> ends as <value><text
                // x="1"/></value>.
                var attrs = new XmlAttribute[InnerValueNode.Attributes.Count];
                InnerValueNode.Attributes.CopyTo(attrs, 0);
                ValueNode.RemoveAll();
                for (int i = 0; i < attrs.Length; i++)
                {
                    InnerValueNode.Attributes.Append(attrs[i]);
                }
            }
            else
            {
                // Clearing InnerXml drops every child, including ones named for other types, but
                // keeps the value element's own attributes; the inner element is then recreated
                // and given the text.
                ValueNode.InnerXml = string.Empty;
                InnerValueNode.InnerText = val;
            }
        }


        /// <summary>
        /// Gets the Xft data type of the field.
        /// </summary>
        /// <param name="xftElement">The Xft element.</param>
        /// <returns></returns>
        public static XftDataType GetXftDataType(XmlNode xftElement)
        {
            XftDataType retVal;
            // Only the first element under ui decides the type, by its name.
            var ui = xftElement.SelectSingleNode("ui/*[1]");
            if (ui == null)
            {
                retVal = XftDataType.Undefined;
            }
            else if (ui.Name == "textEdit")
            {
                retVal = XftDataType.String;
            }
            else if (ui.Name == "checkButton")
            {
                // A shape of round means radio; square, any other shape or no shape attribute
                // means checkbox.
                var shape = xftElement.SelectSingleNode("ui/" + ui.Name + "/@shape");
                if (shape != null)
                {
                    if (shape.InnerText == "round")
                    {
                        retVal = XftDataType.Radio;
                    }
                    else if (shape.InnerText == "square")
                    {
                        retVal = XftDataType.Check;
                    }
                    else
                    {
                        retVal = XftDataType.Check;
                    }
                }
                else
                {
                    retVal = XftDataType.Check;
                }
            }
            else if (ui.Name == "choiceList")
            {
                retVal = XftDataType.Ddl;
            }
            else if (ui.Name == "numericEdit")
            {
                retVal = XftDataType.Number;
            }
            else if (ui.Name == "dateTimeEdit")
            {
                retVal = XftDataType.Date;
            }
            else if (ui.Name == "exObject")
            {
                retVal = XftDataType.ExObject;
            }
            else if (ui.Name == "button")
            {
                retVal = XftDataType.Button;
            }
            else
            {
                try
                {
                    // Unknown ui elements fall back to checking whether the field's first child's
                    // first child is named image, in any case. Any exception here, such as from a
                    // missing child, yields Undefined.
                    var node = xftElement.ChildNodes[0].ChildNodes[0];
                    if (node != null && node.Name.ToUpper() == "IMAGE")
                        retVal = XftDataType.Image;
                    else
                        retVal = XftDataType.Undefined;
                }
                catch
                {
                    retVal = XftDataType.Undefined;
                }
            }
            return retVal;
        }


    }
}
