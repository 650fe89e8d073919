/*
 * Gives a label a data value. It reports its value as a string, writes that value into an XML
 * element and describes it as an XSD string element. Designer JSON reads and writes the raw stored
 * settings through the internal *Raw properties. The public properties add fallbacks: Name falls
 * back to Caption, PdfKey to Name, SummaryPageCaption to Caption, and InputTextAlignment to
 * "Left". Clone and CopyTo copy these stored settings along with the base field's state.
 */
using System;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    [Serializable]
    public class DataLabel : Label, IInput, IXMLDataSerializable, IXSDefinable, INameable, IClearable, eDocument.DOM.IPathContained, ICoreModelField, IeDocumentCoreObject, ICaptionable, IField, IFocusable, IInputAlignable
    {
        public override string ResourceKey
        {
            get { return base.ResourceKey; }
            // Setting the key also fills in the name, but only when no name is stored yet, so an
            // explicit name is never overwritten.
            set
            {
                base.ResourceKey = value;
                if (string.IsNullOrEmpty(this.name)) this.name = value;
            }
        }

        private string name;
        private string pdfKey;

        private bool _hideOnSummaryPage;

        [JsonSerializable("hideOnSummaryPage", JsonSerializeContext.Mode.Designer)]
        public bool HideOnSummaryPage { get => _hideOnSummaryPage; set => _hideOnSummaryPage = value; }

        [JsonSerializable("summaryPageCaption", JsonSerializeContext.Mode.Designer)]
        internal string SummaryPageCaptionRaw
        {
            // Returns the stored value without the Caption fallback, so a null value stays null
            // when serialized.
            get
            {
                return GetPropertyValue("SummaryPageCaption")?.ToString();
            }
            set
            {
                SetPropertyValue("SummaryPageCaption", value);
            }
        }

        [Core.Resources.Localizable("Caption.SummaryPage")]
        public string SummaryPageCaption
        {
            get
            {
                // A null, empty or whitespace-only stored value falls back to Caption; for example
                // "  " yields Caption rather than blanks.
                var v = GetPropertyValue("SummaryPageCaption");

                if (v == null)
                {
                    return Caption;
                }
                else if (v.ToString().Trim() == string.Empty)
                {
                    return Caption;
                }
                else return v.ToString();
            }
            set
            {
                SetPropertyValue("SummaryPageCaption", value);
            }
        }

        [JsonSerializable("tabIndex", JsonSerializeContext.Mode.Designer)]
        public int TabIndex
        {
            get
            {
                // A missing value reads as 0, and any other stored value is converted with
                // Convert.ToInt32.
                var v = GetPropertyValue("TabIndex");

                if (v == null)
                {
                    return 0;
                }
                else return Convert.ToInt32(GetPropertyValue("TabIndex"));
            }
            set
            {
                SetPropertyValue("TabIndex", value);
            }
        }

        [JsonSerializable("name", JsonSerializeContext.Mode.Designer)]
        internal string NameRaw
        {
            // Holds the name exactly as stored, without the NamingUtil processing or the Caption
            // fallback that Name applies.
            get { return name; }
            set { name = value; }
        }

        public string Name
        {
            get
            {
                // An empty stored name counts as unset. An empty Caption is not null, so it is
                // still passed to GetName; the literal "undefined" is used only when Caption is
                // null.
                if (!string.IsNullOrEmpty(name))
                {
                    return Core.Util.NamingUtil.Instance.GetName(name);
                }
                else if (this.Caption != null)
                {
                    return Core.Util.NamingUtil.Instance.GetName(this.Caption);
                }
                else return "undefined";
            }
            set { name = value; }
        }

        [JsonSerializable("pdfKey", JsonSerializeContext.Mode.Designer)]
        internal string PdfKeyRaw { get => pdfKey; set => pdfKey = value; }

        public string PdfKey
        {
            get
            {
                string x;
                // A whitespace-only key counts as unset and falls back to Name, which may itself
                // come from Caption or be "undefined".
                if (pdfKey != null && pdfKey.Trim().Length > 0)
                {
                    x = pdfKey;
                }
                else
                {
                    x = Name;
                }
                return x;
            }
            set { pdfKey = value; }
        }

        private string _inputTextAlignment;

        [JsonSerializable("inputTextAlignment", JsonSerializeContext.Mode.Designer)]
        internal string InputTextAlignmentRaw { get => _inputTextAlignment; set => _inputTextAlignment = value; }

        public string InputTextAlignment
        {
            get
            {
                // Only null gives the default "Left"; an empty string is returned unchanged.
                if (_inputTextAlignment == null) return "Left";
                return _inputTextAlignment;
            }
            set
            {
                _inputTextAlignment = value;
            }
        }

        public DataLabel()
        {
            this.HideOnSummaryPage = false;
        }

        public bool IsEmpty(Core.Model.ICoreModel model, Core.Model.IFieldIdentificator containerIdentificator)
        {
            // Only a null or empty value counts as empty, so a whitespace-only value is not empty.
            string val = GetStringValue(model, containerIdentificator);

            bool ok = !string.IsNullOrEmpty(val);

            if (!ok)
            {
                return true;
            }
            return false;
        }

        public System.Xml.XmlElement GetXMLData(Core.GetXMLDataRequest request)
        {
            System.Xml.XmlElement result;

            // When the parent name is included, the element is named "Parent.Name" and Parent must
            // not be null.
            if (request.IncludeParentName) result = request.XmlDocument.CreateElement(this.Parent.Name + "." + this.Name);
            else result = request.XmlDocument.CreateElement(this.Name);

            string value = string.Empty;

            // A null or empty value leaves the element with no inner text rather than an empty
            // text node.
            if (this.GetStringValue(request.Model, request.ContainerIdentificator) != null)
            {
                value = this.GetStringValue(request.Model, request.ContainerIdentificator);
            }

            if (value != string.Empty)
            {
                result.InnerText = value;
            }

            return result;
        }

        public System.Xml.Schema.XmlSchemaElement GetXSDefinition()
        {
            System.Xml.Schema.XmlSchemaElement element = new System.Xml.Schema.XmlSchemaElement();

            // Uses Name alone, with no parent prefix, even when GetXMLData adds one.
            element.Name = this.Name;

            System.Xml.XmlQualifiedName qname = new System.Xml.XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");

            element.SchemaTypeName = qname;
            return element;
        }

        public string GetPresentationStringValue(Core.Model.ICoreModel model, Core.Model.IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        public override Field Clone()
        {
            DataLabel to = new DataLabel();
            // Uses CopyTo, so the clone gets both the base field state and this type's settings.
            this.CopyTo(to);
            return to;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            // The cast throws if the target is not a DataLabel.
            DataLabel toTyped = (DataLabel)to;

            toTyped.name = this.name;
            toTyped.pdfKey = this.pdfKey;
            toTyped._hideOnSummaryPage = this._hideOnSummaryPage;
            toTyped._inputTextAlignment = this._inputTextAlignment;

            // A null caption is not copied, so the target keeps any summary caption it already
            // has.
            if (this.SummaryPageCaptionRaw != null)
            {
                toTyped.SummaryPageCaptionRaw = this.SummaryPageCaptionRaw;
            }

        }

        public override string ToString()
        {
            // Returns the resolved Name, with its fallbacks, not the raw stored name.
            return this.Name;
        }
    }

}
