/*
 * Represents one selectable option of a choice field. The option stores its own name, caption, PDF
 * key and resource key, but reads its selection and lock state from the parent field's value in
 * the core model. Several text properties fall back to another one: Name falls back to Caption,
 * PdfKey and ResourceKey fall back to Name, and SummaryPageCaption falls back to Caption. The
 * matching Raw properties expose the stored values unchanged for designer JSON. IsSelected looks
 * for the bracketed name inside the parent's string value, and GetXMLData and GetXSDefinition
 * produce and describe a boolean element for the option.
 */
using eDocument.Controls.Validators;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Resources;
using eDocument.Core.Util;
using eDocument.DOM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using Antlr4.StringTemplate;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    /// <summary>
    /// Class that is used to represent options in Field
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(FieldOptionConverter))]
    public partial class FieldOption : IFieldOption, IResourceLookup, IInput, IXMLDataSerializable, IXSDefinable, INameable, IClearable, IPathContained, ICoreModelField, IeDocumentCoreObject, ICaptionable, IField, IFocusable
    {
        /// <summary>
        /// Wraps the public ParentField field so the designer JSON serializer can write and restore
        /// the link to the owning field.
        /// </summary>
        [JsonSerializable("parentFieldRef", JsonSerializeContext.Mode.Designer)]
        internal Field ParentFieldRef
        {
            get => ParentField;
            set => ParentField = value;
        }

        private string name;
        private string caption;
        /// <summary>
        /// Stays null until the three-argument constructor or a direct assignment sets it; lock,
        /// path and selection queries all depend on it, and IsSelected throws while it is null.
        /// </summary>
        public Field ParentField = null;
        private string pdfKey;
        /// <summary>
        /// Both constructors fill this with a new GUID string, and it is serialized as "id" through
        /// OuterGuid.
        /// </summary>
        private string guid = null;
        private string _resourceKey;
        private string _summaryPageCaption;

        /// <summary>
        /// Serializes the stored key only, so the Name fallback of ResourceKey is not written back
        /// as if it were an explicit key.
        /// </summary>
        [JsonSerializable("resourceKey", JsonSerializeContext.Mode.Designer)]
        internal string ResourceKeyRaw
        {
            get => _resourceKey;
            set => _resourceKey = value;
        }
        [Category("Datavalg")]
        [Browsable(true)]
        [DisplayName("Språknøkkel")]
        public string ResourceKey
        {
            get
            {
                // An unset key resolves to the current Name, which may itself be the caption.
                return string.IsNullOrEmpty(_resourceKey) ? this.Name : _resourceKey;
            }
            set
            {
                _resourceKey = value;
                // Setting a key on an unnamed option also names it: ResourceKey = "opt1" on an
                // option with no name makes Name return "opt1".
                if (string.IsNullOrEmpty(this.name))
                    name = value;
            }
        }

        public bool IsInSelectedPath(Core.Model.ICoreModel model)
        {
            bool inSelectedPath = false;

            // Both branches give the same result: the option is in the selected path only when a
            // parent field exists and that field reports being in the path.
            if (Parent != null)
            {
                inSelectedPath = ((ParentField != null) && ParentField.IsInSelectedPath(model));
            }
            else if (ParentField != null)
            {
                inSelectedPath = ParentField.IsInSelectedPath(model);
            }

            return inSelectedPath;
        }

        [Browsable(false)]
        public bool HideOnSummaryPage => false;

        [Core.Resources.Localizable("Caption.SummaryPage", DefaultsToProperty = "Caption")]
        [Browsable(true)]
        [DisplayName("Ledetekst på sammendragssiden")]
        [Category("Utseende")]
        public string SummaryPageCaption
        {
            // A null or empty summary caption shows the normal Caption instead.
            get => (!(string.IsNullOrEmpty(_summaryPageCaption))) ? _summaryPageCaption : Caption;
            set => _summaryPageCaption = value;
        }
        [JsonSerializable("summaryPageCaption", JsonSerializeContext.Mode.Designer)]
        internal string SummaryPageCaptionRaw
        {
            get => _summaryPageCaption;
            set => _summaryPageCaption = value;
        }

        [Browsable(false)]
        public int TabIndex
        {
            // Options take no part in tab order, so the getter always returns -1 and the setter
            // discards the value.
            get => -1;
            set { }
        }

        [Browsable(false)]
        public Section Parent
        {
            // An option has no section of its own; it reports its parent field's section, or null
            // when there is no parent field.
            get => ParentField?.Parent;
            set => ParentField.Parent = value;
        }

        [Browsable(false)]
        public string InnerGuid
        {
            // Always null, and assignments are ignored.
            get => null;
            set { }
        }

        [Browsable(false)]
        [JsonSerializable("id", JsonSerializeContext.Mode.Designer)]
        public string OuterGuid
        {
            get => guid;
            set => guid = value;
        }

        [Browsable(false)]
        [JsonSerializable("pdfKey", JsonSerializeContext.Mode.Designer)]
        public string PdfKeyRaw
        {
            get => pdfKey;
            set => pdfKey = value;
        }

        /// <summary>
        /// Key used for the option in PDF output. Defaults to the name of the option if left empty.
        /// </summary>
        [Category("Datavalg")]
        [Browsable(true)]
        [DisplayName("Pdf nøkkel")]
        public string PdfKey
        {
            get
            {
                string key;
                // Whitespace counts as unset here: a pdfKey of "  " yields Name, while "K1" is
                // returned as stored.
                if (pdfKey != null && pdfKey.Trim().Length != 0)
                {
                    key = pdfKey;
                }
                else
                {
                    key = Name;
                }
                return key;
            }
            set { pdfKey = value; }
        }

        [Browsable(false)]
        public string ModelValue
        {
            // The format is "[Name]~[Caption]", for example "[yes]~[Yes]". IsSelected searches the
            // parent's value for the "[Name]~[" prefix of this string.
            get { return "[" + Name + "]~[" + Caption + "]"; }
        }

        [Browsable(false)]
        public bool IsVirtual { get; set; }

        [Browsable(true)]
        [DisplayName("Standardverdi")]
        [Category("Datavalg")]
        [JsonSerializable("isDefaultSelected", JsonSerializeContext.Mode.Designer)]
        public bool IsDefaultSelected { get; set; }

        #region Class Members

        [Category("Utseende")]
        [Browsable(true)]
        [DisplayName("Ledetekst")]
        [Core.Resources.Localizable("Caption")]
        [JsonSerializable("caption", JsonSerializeContext.Mode.Designer)]
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// Name of the option. Defaults to the caption of the option if left empty.
        /// </summary>
        [Category("Datavalg")]
        [Browsable(true)]
        [DisplayName("Navn")]
        public string Name
        {
            get
            {
                // Returns an empty string, never null, when both name and caption are empty.
                string fieldName = string.Empty;
                if (!string.IsNullOrEmpty(name))
                {
                    fieldName = name;
                }
                else if (!string.IsNullOrEmpty(caption))
                {
                    fieldName = caption;
                }
                return fieldName;
            }
            set { name = value; }
        }

        /// <summary>
        /// Serializes only an explicitly stored name, so a name derived from the caption is not
        /// persisted as a name.
        /// </summary>
        [JsonSerializable("name", JsonSerializeContext.Mode.Designer)]
        internal string NameRaw
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Returns the name of the option made usable as an XML element name.
        /// </summary>
        protected string XmlFriendlyName
        {
            // Converts Name to an XML element name using NamingUtil; GetXMLData and
            // GetXSDefinition both use this so element and schema names match.
            get { return NamingUtil.Instance.GetName(Name); }
        }

        [Browsable(false)]
        public string Id
        {
            get { return OuterGuid; }
            set { OuterGuid = value; }
        }

        #endregion Class Members
        #region Constructors

        /// <summary>
        /// Constructor for deserialization purposes
        /// </summary>
        public FieldOption()
        {
            // Each deserialized instance starts with its own GUID; a serialized "id" can then
            // overwrite it through OuterGuid.
            this.guid = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Constructor that accepts initial values for the FieldOption. If name is null or an empty string, the caption is used
        /// as the name for the option.
        /// </summary>
        /// <param name="name">Name of the option. Defaults to caption if left empty.</param>
        /// <param name="caption">Caption of the option. This is the string the user sees.</param>
        /// <param name="parentChoiceControl">The choice control to which this option belongs.</param>
        public FieldOption(string name, string caption, IChoiceControl parentChoiceControl)
        {
            // A parent is required, but the "as" cast below leaves ParentField null when the
            // choice control is not a Field.
            if (parentChoiceControl == null) throw new ArgumentNullException("parentChoiceControl");
            this.caption = caption;
            Name = name;
            this.guid = System.Guid.NewGuid().ToString();
            this.ParentField = parentChoiceControl as Field;
        }

        #endregion Constructors

        #region Methods

        public bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return false;
        }

        /// <summary>
        /// Makes a copy of the option.
        /// </summary>
        /// <returns>A new instance of the option.</returns>
        public FieldOption Clone()
        {
            // The copy is built from the public getters, so fallback values become stored ones. An
            // option with only the caption "Yes" produces a clone whose name, PdfKey and summary
            // caption are all stored explicitly. The clone gets a new GUID and no ParentField, and
            // IsDefaultSelected and ResourceKey are not copied.
            FieldOption clone = new FieldOption()
            {
                Caption = this.Caption,
                Name = this.Name,
                PdfKey = this.PdfKey,
                SummaryPageCaption = this.SummaryPageCaption
            };

            return clone;
        }

        public string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return Caption;
        }

        

        [Obsolete("No longer in use", true)]
        public void ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {

        }

        /// <summary>
        /// Locking applies to the whole parent field; without a parent field the call does nothing.
        /// </summary>
        public void SetLock(ICoreModel model, IFieldIdentificator containerIdentificator, bool isLocked)
        {
            if (ParentField != null)
            {
                this.ParentField.SetLock(model, containerIdentificator, isLocked);
            }
        }

        /// <summary>
        /// Without a parent field the option reports itself as unlocked.
        /// </summary>
        public bool IsLocked(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            bool isLocked = false;

            if (ParentField != null)
            {
                isLocked = ParentField.IsLocked(model, containerIdentificator);
            }

            return isLocked;
        }

        /// <summary>
        /// The given container is returned as the only element of a new list.
        /// </summary>
        public List<IFieldIdentificator> GetRealContainer(ICoreModel model, IFieldIdentificator container)
        {
            return new List<IFieldIdentificator>() { container };
        }

        public bool IsSelected(ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            if (this.ParentField == null)
            {
                throw new InvalidOperationException("Cannot determine if the option " + this.ModelValue + " is selected because the option has no ParentField. Set the option's ParentField before invoking FieldOption.IsSelected.");
            }
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            bool isSelected = false;

            // The parent field holds the selection as one string; the options have no stored
            // values of their own.
            string StringValue = ParentField.GetStringValue(model, containerIdentificator);
            if (!string.IsNullOrEmpty(StringValue))
            {
                // Matching is ordinal and uses the name only, so one parent value can select
                // several options. For example, "[a]~[A][b]~[B]" selects both the options named a
                // and b, whatever their captions.
                isSelected = (StringValue.IndexOf("[" + this.Name + "]~[", StringComparison.Ordinal) != -1);
            }
            if (!isSelected)
            {
                // A drop-down list with an empty value and no blank item reports its first option
                // as selected when nothing matched.
                DropDownList temp = this.ParentField as DropDownList;
                if (temp != null && temp.IsEmpty(model, containerIdentificator))
                {
                    if (!temp.InsertBlankItem)
                    {
                        if (temp.Options.Count > 0 && temp.Options[0] == this)
                        {
                            isSelected = true;
                        }
                    }
                }
            }
            return isSelected;
        }

        public virtual XmlElement GetXMLData(GetXMLDataRequest request)
        {
            try
            {
                XmlElement optionNode;

                // When the request asks for it and the parent is an InputField, the element name
                // is prefixed with the parent's name, for example "Color.Red".
                if (request.IncludeParentName)
                {
                    InputField temp = this.ParentField as InputField;
                    if (temp != null)
                    {
                        optionNode = request.XmlDocument.CreateElement(temp.Name + "." + XmlFriendlyName);
                    }
                    else
                    {
                        optionNode = request.XmlDocument.CreateElement(XmlFriendlyName);
                    }
                }
                else
                {
                    optionNode = request.XmlDocument.CreateElement(XmlFriendlyName);
                }

                // The selection is written twice, as a "value" attribute and as element text, both
                // "true" or "false".
                XmlAttribute attrNode = request.XmlDocument.CreateAttribute("value");

                if (IsSelected(request.Model, request.ContainerIdentificator))
                {
                    attrNode.Value = "true";
                    optionNode.InnerText = "true";
                }
                else
                {
                    attrNode.Value = "false";
                    optionNode.InnerText = "false";
                }

                optionNode.Attributes.Append(attrNode);
                return optionNode;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing ParentField in IsSelected, is rethrown with the
                // option's name added and the original exception as the inner exception.
                throw new Exception("Error in FieldOption.GetXMLData(). FieldOption.Name = " + this.Name + " Exception: " + ex.Message, ex);
            }
        }

        public virtual XmlSchemaElement GetXSDefinition()
        {
            // Describes the element GetXMLData writes: a complex type with boolean simple content,
            // extended with a required boolean "value" attribute.
            XmlSchemaElement element = new XmlSchemaElement();
            element.Name = XmlFriendlyName;
            XmlSchemaComplexType complexType = new XmlSchemaComplexType();
            element.SchemaType = complexType;
            XmlSchemaSimpleContent simpleContent = new XmlSchemaSimpleContent();
            XmlSchemaSimpleContentExtension extension = new XmlSchemaSimpleContentExtension();
            extension.BaseTypeName = new XmlQualifiedName("boolean", "http://www.w3.org/2001/XMLSchema");
            simpleContent.Content = extension;
            complexType.ContentModel = simpleContent;

            XmlSchemaAttribute valueAttributeNode = new XmlSchemaAttribute();
            extension.Attributes.Add(valueAttributeNode);
            valueAttributeNode.Name = "value";
            valueAttributeNode.SchemaTypeName = new XmlQualifiedName("boolean", "http://www.w3.org/2001/XMLSchema");
            valueAttributeNode.Use = XmlSchemaUse.Required;
            return element;
        }

        /// <summary>
        /// Options contribute nothing to the core model; the parent field holds the value.
        /// </summary>
        public void FillCoreModel(ICoreModel model, IFieldIdentificator container)
        {

        }

        [Obsolete("No longer in use", true)]
        public string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // Marked obsolete as an error, so callers cannot compile against it; it would map the
            // selection to "1" or "0".
            return (this.IsSelected(model, containerIdentificator) ? "1" : "0");
        }

        [Obsolete("No longer in use", true)]
        public void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {

        }

        /// <summary>
        /// Options carry no validators, so both adding and removing validators throw
        /// NotSupportedException.
        /// </summary>
        public void AddValidator(IValidator validator)
        {
            throw new NotSupportedException( "Cannot add validator to FieldOption" );
        }

        public void RemoveValidator(IValidator validator)
        {
            throw new NotSupportedException( "Cannot remove validator from FieldOption" );
        }
        /// <summary>
        /// Returns the caption of the option
        /// </summary>
        /// <returns>the caption property</returns>
        public override string ToString()
        {
            // Returns an empty string instead of null when no caption is set.
            return Caption ?? string.Empty;
        }

        #endregion Methods
    }
}
