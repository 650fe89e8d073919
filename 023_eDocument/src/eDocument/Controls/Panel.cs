using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Core.Util;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.Json;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Resources;
using Common.Logging;
using eDocument.Core.JsonSerializer;
using eDocument.DOM;
using Brevity.StringTemplate;

namespace eDocument.Controls
{
    /// <summary>
    /// Represents a panel with a set of input fields that can be replicated.
    /// </summary>
    [Serializable]
    public partial class Panel : InputField, IRowContainer, IField, IFieldContainer
    {
        #region JsonProperties
        /// <summary>
        /// Should we show a border around the panel?
        /// </summary>
        private const string JsonProperty_ShowBorder = "showBorder";

        /// <summary>
        /// Are we able to add/remove rows from the panel?
        /// </summary>
        private const string JsonProperty_Repeatable = "repeatable";

        /// <summary>
        /// Should the row number be shown for each row?
        /// </summary>
        private const string JsonProperty_ShowRowNumber = "showRowNumber";

        /// <summary>
        /// The number of rows we have when the document is first opened.
        /// </summary>
        private const string JsonProperty_InitialRows = "initialRows";

        /// <summary>
        /// Should we show a caption of panel on summary page instead of the value of the first field
        /// Value set on designer
        /// </summary>
        private const string JsonProperty_ShowSummaryCaption = "showSummaryCaption";

        /// <summary>
        /// Should the panel be collapsible or not?
        /// </summary>
        private const string JsonProperty_IsPanelCollapsible = "isPanelCollapsible";

        /// <summary>
        /// Should the panel have padding inside?
        /// </summary>
        private const string JsonProperty_HasPadding = "hasPadding";

        /// <summary>
        /// Specifies how many repeating rows that are required to have data. 
        /// </summary>
        private const string JsonProperty_RequiredRowCount = "requiredRowCount";

        /// <summary>
        /// Text to be used for each row
        /// </summary>
        private const string JsonProperty_RowCaption = "rowCaption";

        /// <summary>
        /// The color used for background color of header and border round panel
        /// </summary>
        private const string JsonProperty_PanelColor = "panelColor";
        
        /// <summary>
        /// Is the ability to add and delete rows of the panel enabled
        /// </summary>
        private const string JsonProperty_EnableAddDelete = "enableAddDelete";

        /// <summary>
        /// The minimum number of rows if the delete button enabled to enable deletion of rows 
        /// </summary>
        private const string JsonProperty_MinRows = "minRows";

        /// <summary>
        /// The maximum number of rows we can have on the panel.
        /// </summary>
        private const string JsonProperty_MaxRows = "maxRows";
        
        /// <summary>
        /// 'Add' button caption.
        /// </summary>
        private const string JsonProperty_AddRowCaption = "addRowCaption";

        /// <summary>
        /// Delete row caption.
        /// </summary>
        private const string JsonProperty_DeleteRowCaption = "deleteRowCaption";

        /// <summary>
        /// The name of the panel layout.
        /// </summary>
        private const string JsonProperty_Layout = "layout";
        #endregion

        #region Validation JsonProperties
        /// <summary>
        /// The fields for the panel - this is an array of <see cref="JObject"/> serialized field objects.
        /// </summary>
        private const string JsonProperty_Fields = "fields";
        private const string JsonProperty_MinRequiredFields = "minRequiredFields";
        private const string JsonProperty_MaxRequiredFields = "maxRequiredFields";
        private const string JsonProperty_ExactRequiredFields = "exactRequiredFields";
        private const string JsonProperty_InfoMessageRequiredFields = "infoMessageRequiredFields";
        private const string JsonProperty_ErrorMessageRequiredFields = "errorMessageRequiredFields";
        #endregion

        /// <summary>
        /// The default value for <see cref="ExcludePanelElementFromXML"/>.
        /// </summary>
        private const bool DefaultExcludePanelElementFromXml = true;

        /// <summary>
        /// The default value for <see cref="PanelRowName"/>.
        /// </summary>
        internal const string DefaultPanelRowName = "row";

        /// <summary>
        /// The fields that are children of this panel
        /// </summary>
        private List<Field> fields;

        /// <summary>
        /// Width of the panel
        /// </summary>
        private int width;

        /// <summary>
        /// Height of the panel
        /// </summary>
        private int height;

        /// <summary>
        /// Specifies if the panel should be shown with a border.
        /// </summary>
        private bool showBorder;

        /// <summary>
        /// A flag to indicate if the built in caption property was set from e.g. the designer.
        /// If the property is not set, the built in caption is not shown.
        /// </summary>
        private bool isShowBuiltInCaptionSet = false;

        /// <summary>
        /// Structured name of panel row to be used for XML/XSD representation.
        /// </summary>
        private string _panelRowName;

        private int? _initialRows;

        /// <summary>
        /// Used as <see cref="Panel.ShowPanelTitleOnSummaryPage"/>'s raw entry.
        /// </summary>
        private bool? _showPanelTitleOnSummaryPage;

        /// <summary>
        /// Specifies if a panel caption should be displayed or not.
        /// If the value isn't set, built in caption is not shown.
        /// If value is set, built in caption is show/hidden/.
        /// </summary>
        public override bool ShowBuiltInCaption
        {
            set
            {
                isShowBuiltInCaptionSet = true;
                base.ShowBuiltInCaption = value;
            }
            get
            {
                // Until a value is assigned through this property, the caption reads as hidden
                // whatever the base value is; the constructor sets the base directly so it does
                // not count as set.
                if (isShowBuiltInCaptionSet)
                    return base.ShowBuiltInCaption;
                else
                    return false;
            }
        }

        /// <summary>
        /// Specifies if the panel is a horizontal or vertical.
        /// Default value is false. Vertical panels is normal.
        /// </summary>
        [JsonSerializable("horizontal", JsonSerializeContext.Mode.Designer)]
        public bool Horizontal { get; set; }

        /// <summary>
        /// Collection of POM DOM fields that are columns in a PanelGrid layout.
        /// </summary>
        public IEnumerable<Field> Columns
        {
            get { return Fields; }
        }

        /// <summary>
        /// If it's set to true, it is hidden when a panel fields are added to
        /// xml.
        /// </summary>
        [JsonSerializable("excludePanelElementFromXml", JsonSerializeContext.Mode.Designer, DefaultValue = true)]
        public bool ExcludePanelElementFromXML { get; set; }

        #region ShowSummaryCaption

        /// <summary>
        /// Specifies if a panel title should be displayed on summary page instead of the value of the first field.
        /// </summary>
        [JsonSerializable(Panel.JsonProperty_ShowSummaryCaption, JsonSerializeContext.Mode.Designer)]
        internal bool? ShowPanelTitleOnSummaryPageRaw
        {
            get => this._showPanelTitleOnSummaryPage;
            set => this._showPanelTitleOnSummaryPage = value;
        }

        /// <summary>
        /// If value is not set - returns whether rows can be added to the panel
        /// If value is set - return value
        /// </summary>
        [JsonSerializable(Panel.JsonProperty_ShowSummaryCaption, JsonSerializeContext.Mode.Viewer)]
        public bool? ShowPanelTitleOnSummaryPage
        {
            // When no value is stored, the summary title follows EnableAdd, and the getter never
            // returns null.
            get => this._showPanelTitleOnSummaryPage ?? this.EnableAdd;
            set => this._showPanelTitleOnSummaryPage = value;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Container with fields, any fields (text, listbox, container) can be a field
        /// </summary>
        public List<Field> Fields
        {
            get { return fields; }
            set { fields = value; }
        }

        /// <summary>
        /// Structured name of panel row to be used for XML/XSD representation.
        /// </summary>
        [JsonSerializable("panelRowName", JsonSerializeContext.Mode.Designer,
            DefaultValue = DefaultPanelRowName)]
        internal string PanelRowNameRaw
        {
            get => _panelRowName;
            set => _panelRowName = value;
        }

        public string PanelRowName
        {
            get
            {
                // The raw name is passed through NamingUtil before use in XML; when it is empty
                // the literal "undefined" is used.
                if (!String.IsNullOrEmpty(_panelRowName))
                    return NamingUtil.Instance.GetName(_panelRowName);
                else
                    return "undefined";
            }
            set => _panelRowName = value;
        }

        #endregion

        #region WIDTH and HEIGHT

        /// <summary>
        /// Width of the panel
        /// </summary>
        [JsonSerializable("width", JsonSerializeContext.Mode.Designer)]
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// Height of the panel
        /// </summary>
        [JsonSerializable("height", JsonSerializeContext.Mode.Designer)]
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Specifies if the panel should be shown with a border.
        /// </summary>
        [JsonSerializable(JsonProperty_ShowBorder,
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer, SerializeDefault = true)]
        public bool ShowBorder
        {
            get { return showBorder; }
            set { showBorder = value; }
        }

        #endregion

        #region InitialRows

        /// <summary>
        /// Specifies the initial number of rows in the panel 
        /// </summary>
        [JsonSerializable(JsonProperty_InitialRows,
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int? InitialRows
        {
            get { return _initialRows; }
            set { _initialRows = value; }
        }

        #endregion

        #region AddRowCaption

        /// <summary>
        /// Specifies text that will be displayed next to the 'Add' icon/text.
        /// </summary>
        [Localizable("Caption.AddRow")]
        [JsonSerializable(JsonProperty_AddRowCaption, JsonSerializeContext.Mode.Designer)]
        public string AddRowCaption { get; set; }

        #endregion

        #region EnableAdd

        /// <summary>
        /// Specifies if the addrow button should be enabled or not.
        /// </summary>
        [JsonSerializable("enableAdd", JsonSerializeContext.Mode.Designer)]
        public bool EnableAdd
        {
            [PropertyLayer]
            get;

            [PropertyLayer]
            set;
        }

        #endregion

        #region DeleteRowText

        /// <summary>
        /// Specifies text that will be displayed next to the 'delete' row icon/text.
        /// </summary>
        [Localizable("Caption.DeleteRowtext")]
        [JsonSerializable(JsonProperty_DeleteRowCaption, JsonSerializeContext.Mode.Designer)]
        public string DeleteRowText { get; set; }

        #endregion

        #region MaxRows

        /// <summary>
        /// Specifies the maximum number of rows in the panel 
        /// </summary>
        [JsonSerializable(JsonProperty_MaxRows, JsonSerializeContext.Mode.Designer)]
        public int MaxRows { get; set; }

        #endregion

        #region MinRows

        /// <summary>
        /// Specifies the minimum number of rows in the panel 
        /// </summary>
        [JsonSerializable(JsonProperty_MinRows, JsonSerializeContext.Mode.Designer)]
        public int MinRows { get; set; }

        #endregion

        #region EnableDelete

        /// <summary>
        /// Specifies if the delete row function should be available.
        /// </summary>
        [JsonSerializable("enableDelete", JsonSerializeContext.Mode.Designer)]
        public bool EnableDelete
        {
            [PropertyLayer]
            get;

            [PropertyLayer]
            set;
        }

        #endregion

        #region ShowRowNumber

        /// <summary>
        /// Specifies if the row number should be shown before each row
        /// </summary>
        [JsonSerializable(JsonProperty_ShowRowNumber,
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool ShowRowNumber { get; set; }

        #endregion

        #region IsRepeating

        /// <summary>
        /// Indicate whether the panel supports dynamically adding rows (via the 'Add another row' text/icon) or not.
        /// Default value: False.
        /// </summary>
        [JsonSerializable(JsonProperty_Repeatable,
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool IsRepeating
        {
            get
            {
                // MaxRows above 1 alone makes the panel repeating, even with add and delete turned
                // off.
                return EnableAdd || EnableDelete || MaxRows > 1;
            }

            set
            {
                // Setting false clears add and delete, but the panel still reads as repeating
                // while MaxRows is above 1.
                EnableAdd = EnableDelete = value;
            }
        }

        #endregion

        #region PanelColor

        /// <summary>
        /// Kind of panel/color. Default is Undefined
        /// </summary>
        [JsonSerializable(JsonProperty_PanelColor,
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public PanelColors PanelColor { get; set; }

        #endregion

        #region HasPadding

        /// <summary>
        /// Indicate if the padding inside panel
        /// </summary>
        [JsonSerializable(JsonProperty_HasPadding, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer,
            SerializeDefault = true)]
        public bool HasPadding { get; set; }

        #endregion

        #region IsCollapse

        /// <summary>
        /// Indicate if the panel is able to collapse
        /// </summary>
        [JsonSerializable(JsonProperty_IsPanelCollapsible,
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer, SerializeDefault = true)]
        public bool IsPanelCollapsible { get; set; }

        #endregion

        #region RowCaption

        /// <summary>
        /// Specifies the name of the rows that is replicated.
        /// </summary>
        [JsonSerializable(JsonProperty_RowCaption,
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string RowCaption { get; set; }

        #endregion

        #region RequiredRowCount

        /// <summary>
        /// Specifies how many repeating rows that are required to have data. 
        /// </summary>
        [JsonSerializable(JsonProperty_RequiredRowCount, JsonSerializeContext.Mode.Designer)]
        public int? RequiredRowCount { get; set; }

        #endregion

        #region Panel validation

        #region MinRequiredFields

        [JsonSerializable(JsonProperty_MinRequiredFields, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int? MinRequiredFields { get; set; }

        #endregion

        #region MaxRequiredFields

        [JsonSerializable(JsonProperty_MaxRequiredFields, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int? MaxRequiredFields { get; set; }

        #endregion

        #region ExactRequiredFields

        [JsonSerializable(JsonProperty_ExactRequiredFields, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int? ExactRequiredFields { get; set; }

        #endregion

        #region InfoMessageRequiredFields

        [JsonSerializable(JsonProperty_InfoMessageRequiredFields, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string InfoMessageRequiredFields { get; set; }

        #endregion

        #region ErrorMessageRequiredFields

        [JsonSerializable(JsonProperty_ErrorMessageRequiredFields, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string ErrorMessageRequiredFields { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// Default class constructor
        /// </summary>
        public Panel() : base()
        {
            width = 400;
            height = 100;
            ShowBorder = true;
            fields = new List<Field>();
            // A new panel starts with one initial row and allows exactly one row.
            _initialRows = 1;
            MaxRows = 1;
            MinRows = 1;
            ShowRowNumber = false;
            EnableDelete = false;
            EnableAdd = false;
            ExcludePanelElementFromXML = DefaultExcludePanelElementFromXml;
            HasPadding = true;
            IsPanelCollapsible = true;
            PanelRowName = DefaultPanelRowName;
            // Set on the base so the flag above stays unset.
            base.ShowBuiltInCaption = false;
        }

        #region IRowContainer

        /// <summary>
        /// Gets the rows in the panel
        /// </summary>
        /// <param name="model"></param>
        /// <param name="containerIdentificator">Identification of the container the panel is part of</param>
        /// <param name="ensureInitialRows"></param>
        public IEnumerable<IFieldIdentificator> GetRows(ICoreModel model,
            IFieldIdentificator containerIdentificator, bool ensureInitialRows = true)
        {
            return GetPanelRowInstances(model, containerIdentificator, ensureInitialRows);
        }

        #endregion

        /// <summary>
        /// Adds a Field to the panel.
        /// </summary>
        /// <param name="field"></param>
        public void AddField(Field field)
        {
            if (field == null)
                throw new System.ArgumentNullException(nameof(field));

            // Prefill integration fields are put at the front so they come before all other child
            // fields.
            if (field is IPrefillIntegration)
                fields.Insert(0, field);
            else
                fields.Add(field);

            // A child gets this panel's Parent, not the panel, as its Parent; ParentPanel links it
            // to the panel.
            field.Parent = this.Parent;
            field.ParentPanel = this;

            // The field's property table is registered with the document only when both exist.
            if (field.FieldPropertyHashtable != null && Parent != null)
            {
                Parent.AddFieldPropertyHashtable(field);
            }
        }

        /// <summary>
        /// Removes a Field from the panel.
        /// </summary>
        /// <param name="field">the field to remove</param>
        public bool RemoveField(Field field)
        {
            if (field == null)
                throw new ArgumentNullException(nameof(field));

            if (fields.Contains(field))
            {
                if (Parent != null)
                {
                    // The property table is taken back onto the field before it is removed from
                    // the document, so the field keeps it after removal.
                    field.FieldPropertyHashtable = Parent.GetFieldPropertyHashtable(field.InnerGuid, false);
                    Parent.RemoveFieldPropertyHashtable(field.InnerGuid);
                }

                // A nested container also removes its own children, so their property tables and
                // conditions are handled in the same way.
                IFieldContainer iFieldContainer = field as IFieldContainer;
                if(iFieldContainer != null)
                {
                    //Also remove field properties for all child fields of the field
                    foreach (Field f in iFieldContainer.GetFields())
                    {
                        iFieldContainer.RemoveField(f);
                    }
                }    
                // The field is dropped from conditions before it leaves the list.
                ParentEDocument.RemoveFieldFromConditions(field);
                field.Parent = null;
                return fields.Remove(field);
            }
            else 
                return false;
        }

        /// <summary>
        /// Gets all the fields.
        /// </summary>
        /// <returns>the result list</returns>
        public List<Field> GetFields()
        {
            return this.fields;
        }

        /// <summary>
        /// Returns the field with the specified name. This method serch recursive through all child containers.
        /// </summary>
        /// <param name="fieldName">the field name to search for</param>
        /// <returns>field with name or null if not found</returns>
        public Field GetFieldWithName(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return null;

            if (GetFields() == null)
                return null;

            foreach (Field field in GetFields())
            {
                INameable fieldWithName = field as INameable;
                if (fieldWithName == null)
                    continue;

                // A direct name match wins over a match found deeper inside a nested panel that
                // comes earlier in the list.
                if (fieldWithName.Name == fieldName)
                    return field;
                //3. serch recursive
                Panel panel = field as Panel;
                if (panel != null)
                {
                    Field result = panel.GetFieldWithName(fieldName);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }
        
        /// <inheritdoc />
        public override Field Clone()
        {
            Panel p = new Panel();
            this.CopyTo(p);
            return p;
        }

        /// <inheritdoc />
        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            Panel p = (Panel) to;
            p.Width = this.Width;
            p.Height = this.Height;
            p.MinRows = this.MinRows;
            p.MaxRows = this.MaxRows;
            p.showBorder = this.showBorder;
            p.InitialRows = this._initialRows;
            p.ShowRowNumber = this.ShowRowNumber;
            p.EnableDelete = this.EnableDelete;
            p.EnableAdd = this.EnableAdd;

            if(this.Fields != null)
            {
                foreach (Field field in this.Fields)
                {
                    // Children are cloned one by one and added through AddField, so each copy is
                    // linked to the new panel and not to this one.
                    p.AddField(field.Clone());
                }
            }
        }

        /// <summary>
        /// Determines if the panel contains data for its dependent elements. Panel is not considered to contain data if it is not repeating or the only row in it contains no data.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="containerIdentificator"></param>
        /// <returns>True if any value of the panel or it's dependent elements contains a value, false otherwise</returns>
        public bool ContainsData(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // Checking for data can create the panel's initial rows in the model.
            PanelRowInstance[] instances = GetPanelRowInstances(model, containerIdentificator, true);

            //not if panel is not repeating
            //not if panel has one row and it is empty
            if (instances != null && instances.Length > 0)
            {
                foreach (PanelRowInstance instance in instances)
                {
                    if (instance != null && !instance.IsEmpty(model))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if the panel is empty.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="containerIdentificator"></param>
        /// <returns>True if empty, false otherwise.</returns>
        public override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // A panel will not have any data using SetValue.
            return String.IsNullOrEmpty(GetStringValue(model, containerIdentificator));
        }

        /// <inheritdoc />
        public override bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            //return true for panel
            return true;
        }

        /// <inheritdoc />
        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            XmlElement node;
            PanelRowInstance[] rows = GetPanelRowInstances(request.Model, request.ContainerIdentificator, true);

            // A repeating panel always gets its own element, even when ExcludePanelElementFromXML
            // is set.
            bool excludePanelElement = ExcludePanelElementFromXML && !IsRepeating;

            if (excludePanelElement)
            {
                // Only the first row is written when the panel element is excluded; any further
                // rows are not exported.
                if (rows != null && rows.Any())
                {
                    PanelRowInstance firstRowInstance = rows.First();

                    firstRowInstance.Name = PanelRowName;
                    // The caller's identificator is kept and restored once the row is exported.
                    IFieldIdentificator outerContainerIdentificator = request.ContainerIdentificator;
                    request.ContainerIdentificator =
                        new FieldIdentificator(firstRowInstance.RowInstanceID);

                    XmlElement xmlElement = firstRowInstance.GetXMLData(request);

                    // The row element's children are moved straight into the caller's current
                    // element, so the non-repeating panel leaves no element of its own in the XML.
                    node = request.CurrentElement;

                    // Apparently, the new element becomes a floating node, so when it is added to the DOM,
                    // the child node will be implicitly added to the parent as well.
                    while (xmlElement.ChildNodes.Count != 0)
                    {
                        // AppendChild moves the node out of xmlElement, so the child count shrinks
                        // each pass and the loop ends once all children are moved.
                        XmlNode xmlNode = xmlElement.FirstChild;
                        node.AppendChild(xmlNode);
                    }

                    request.ContainerIdentificator = outerContainerIdentificator;
                }

                // Continue to the next sibling.
                return null;
            }

            if (request.IncludeParentName)
                node = request.XmlDocument.CreateElement(Parent.Name + "." + Name);
            else
                node = request.XmlDocument.CreateElement(Name);

            request.CurrentElement.AppendChild(node);

            // Add an empty element for this panel.
            if (rows == null || rows.Length == 0)
                return node;

            // Worked before request.ContainerIdentificator is switched to row ids in the loop
            // below.
            bool containsData = ContainsData(request.Model, request.ContainerIdentificator);
            int rowIndex = 1;
            IFieldIdentificator parentContainerIdentificator = request.ContainerIdentificator;

            foreach (PanelRowInstance row in rows)
            {

                // Add a row in case the panel is not repeating or has one row and it has a value,
                // add the first row if the panel has no other rows with values
                if (!row.IsEmpty(request.Model) 
                    || (row.IsEmpty(request.Model) && !containsData && rowIndex == 1))
                {
                    row.Name = PanelRowName;

                    request.ContainerIdentificator =
                        new FieldIdentificator(row.RowInstanceID);

                    XmlElement rowizedXmlNode = row.GetXMLData(request);

                    node.AppendChild(rowizedXmlNode);
                }
                rowIndex++;
            }

            // The caller's identificator is restored so sibling fields are read from the right
            // container.
            request.ContainerIdentificator = parentContainerIdentificator;
            // The element is already appended to the current element, so null is returned as in
            // the excluded case.
            return null;
        }

        /// <inheritdoc />
        public override XmlSchemaElement GetXSDefinition()
        {
            // With no child fields the panel is described as a bare element with no row structure.
            if (fields == null || fields.Count <= 0)
            {
                return new XmlSchemaElement
                {
                    Name = Name
                };
            }
            XmlSchemaElement panelSchemaElement = new XmlSchemaElement
            {
                Name = Name
            };
            XmlSchemaComplexType panelPanelSchemaType = new XmlSchemaComplexType();
            panelSchemaElement.SchemaType = panelPanelSchemaType;
            XmlSchemaSequence panelPanelSchemaTypeSequence = new XmlSchemaSequence();
            panelPanelSchemaType.Particle = panelPanelSchemaTypeSequence;

            // MinRows and MaxRows feed minOccurs and maxOccurs of the row element directly, so
            // with both at their default of 1 exactly one row is allowed.
            XmlSchemaElement panelRowSchemaElement = new XmlSchemaElement
            {
                Name = PanelRowName,
                MinOccursString = this.MinRows.ToString(),
                MaxOccursString = this.MaxRows.ToString()
            };
            XmlSchemaComplexType schemaRowComplexType = new XmlSchemaComplexType();
            panelRowSchemaElement.SchemaType = schemaRowComplexType;
            XmlSchemaSequence panelRowSchemaTypeSequence = new XmlSchemaSequence();
            schemaRowComplexType.Particle = panelRowSchemaTypeSequence;

            foreach (Field field in GetFields())
            {
                // Only input fields that return a definition are added to the row sequence.
                InputField inputField = field as InputField;
                if (inputField != null)
                {
                    XmlSchemaElement subElement = inputField.GetXSDefinition();
                    if (subElement != null)
                    {
                        panelRowSchemaTypeSequence.Items.Add(subElement);
                    }
                }
            }
            panelPanelSchemaTypeSequence.Items.Add(panelRowSchemaElement);

            return panelSchemaElement;
        }

        /// <inheritdoc />
        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return this.Caption;
        }

        /// <summary>
        /// Determines if the panel contains the given field.
        /// </summary>
        /// <param name="field"></param>
        /// <returns>True if the field is in the panel or false if it isn't or the panel is empty.</returns>
        public bool ContainsField(Field field)
        {
            if (fields != null)
            {
                foreach (Field f in fields)
                {
                    if (f == field)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region IFieldContainer Members

        /// <summary>
        /// Returns the collection of POM fields
        /// </summary>
        /// <returns></returns>
        IEnumerable<Field> IFieldContainer.GetFields()
        {
            FieldCollection fieldCollection = new FieldCollection();

            if (fields != null)
            {
                foreach (Field f in fields)
                {
                    if (f != null)
                        fieldCollection.Add(f);
                }
            }

            return fieldCollection;
        }

        #endregion

        /// <summary>
        /// Appends the panel's json data to the <see cref="JsonWriter"/>.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="container">Refers to the
        /// surrounding panel if the panel is nested within a panel</param>
        /// <param name="writer"></param>
        /// <param name="options"></param>
        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options)
        {
            PanelRowInstance[] rows = GetPanelRowInstances(model, container, true);

            if(rows == null || rows.Length == 0)
                return;

            writer.WriteStartArray();
            foreach (PanelRowInstance panelRow in rows)
            {
                // Empty rows are left out of the JSON array, so a panel whose rows are all empty
                // still writes an empty array, while a panel with no rows writes nothing.
                if (panelRow.IsEmpty(model))
                {
                    continue;
                }

                panelRow.Name = PanelRowName;
                panelRow.AppendJsonData(model, writer, options);
            }
            writer.WriteEndArray();
        }

        /// <inheritdoc />
        public int CompareTo(object obj)
        {
            if (this.Equals(obj))
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Gets the row instances of the panel.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="containerIdentificator"></param>
        /// <param name="ensureInitialRows"></param>
        public IRowInstance[] GetRowInstances(ICoreModel model, IFieldIdentificator containerIdentificator, bool ensureInitialRows = true)
        {
            var instances = GetPanelRowInstances(model, containerIdentificator, ensureInitialRows);
            // Null from the row lookup is passed on as null rather than as an empty array.
            return instances == null ? null : instances.Cast<IRowInstance>().ToArray();
        }

        /// <summary>
        /// Gets the row instances of the panel.
        /// </summary>
        /// <param name="coreModel"></param>
        /// <param name="containerIdentificator"></param>
        /// <param name="initializeRows"></param>
        /// <returns></returns>
        public PanelRowInstance[] GetPanelRowInstances(ICoreModel coreModel, 
            IFieldIdentificator containerIdentificator, bool initializeRows = true)
        {
            if(initializeRows)
                EnsureInitialRows(coreModel, containerIdentificator);

            PanelRowInstance[] instances = null;

            string rowValue;
            // A "diffMerged" meta value, when present, replaces the stored row list for reading,
            // so rows from it are returned even though GetPanelRowInstanceCount and DeleteRow read
            // only the stored value.
            string mergedRowValue = GetMeta("diffMerged", coreModel, containerIdentificator);
            if (!String.IsNullOrEmpty(mergedRowValue))
                rowValue = mergedRowValue;
            else
                rowValue = GetStringValue(coreModel, containerIdentificator);

            if (!String.IsNullOrEmpty(rowValue))
            {
                // The panel's own value is the list of its row instance ids joined by '|', in
                // display order; every row read, add and delete in this class relies on that
                // format.
                string[] rowIDs = rowValue.Split('|');

                ArrayList rowInstanceList = new ArrayList();

                if (rowIDs.Length > 0)
                {
                    foreach (string rowID in rowIDs)
                    {
                        PanelRowInstance rowInstance = new PanelRowInstance(rowID, this);
                        rowInstanceList.Add(rowInstance);
                    }

                    // The result is null, not an empty array, when the panel has no row value, so
                    // callers check for both null and zero length.
                    instances = (PanelRowInstance[])rowInstanceList.ToArray(typeof(PanelRowInstance));
                }
            }

            return instances;
        }

        /// <summary>
        /// Returns the number of instances the panel has.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="containerIdentificator"></param>
        /// <param name="ensureInitialRows"></param>
        /// <returns>Number of panel instances.</returns>
        public int GetPanelRowInstanceCount(ICoreModel model, IFieldIdentificator containerIdentificator, 
            bool ensureInitialRows = true)
        {
            if (ensureInitialRows)
                EnsureInitialRows(model, containerIdentificator);

            int numberOfInstances = 0;
            string rowValue = GetStringValue(model, containerIdentificator);
            if (!String.IsNullOrEmpty(rowValue))
            {
                var values = rowValue.Split('|');
                numberOfInstances = values.Length;
            }

            return numberOfInstances;
        }

        public int GetNumberOfRowsWithData(ICoreModel model, IFieldIdentificator containerIdentificator, bool ensureInitialRows = true)
        {
            int numberOfRowsWithData = 0;

            var rowInstances = GetRowInstances(model, containerIdentificator, ensureInitialRows);
            if (rowInstances != null)
            {
                foreach (var rowInstance in rowInstances)
                {
                    IRowInstance row = rowInstance;

                    if (!row.IsEmpty(model))
                    {
                        numberOfRowsWithData++;
                    }
                }
            }

            return numberOfRowsWithData;
        }

        /// <inheritdoc />
        public override ValidateResult Validate(IValidateRequest request)
        {
            ValidateResult result = base.Validate(request);
            // The row and field count checks run only when the base validation passed and the mode
            // is Strict or Mandatory.
            if (result.IsValid && (request.ValidationMode == ValidationMode.Strict
                || request.ValidationMode == ValidationMode.Mandatory))
            {
                // note: required is checked on the fields that are in panel this is just a quick count
                if(EvaluateRequired(request.Model, request.ContainerIdentificator))
                {
                    // When required, an unset RequiredRowCount skips the field count checks below
                    // too, because the method returns here.
                    if (!RequiredRowCount.HasValue)
                        return result;

                    // Row counting uses ensureInitialRows true, so validating a panel can create
                    // its initial rows.
                    result.IsValid = GetNumberOfRowsWithData(request.Model, request.ContainerIdentificator) >= RequiredRowCount.Value;
                    if (!result.IsValid)
                    {
                        result.ErrorMessage = !string.IsNullOrEmpty(this.MessageMissingMandatoryInput) ? this.MessageMissingMandatoryInput :
                            GetValidationMessage("DataGrid_MissingMandatoryInput", request);

                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            int requiredRowCount = RequiredRowCount.Value;
                            // The message template can name the caption, count and row caption
                            // both by position (0, 1, 2) and by name.
                            result.ErrorMessage = result.ErrorMessage.Set("0", this.Caption).Set("caption", this.Caption).Set("1", requiredRowCount).Set(JsonProperty_RequiredRowCount, requiredRowCount).Set("2", this.RowCaption).Set(JsonProperty_RowCaption, this.RowCaption).Render();
                        }
                    }
                }
                if(result.IsValid)
                {
                    //validate count of fields with data using MinRequiredFields, MaxRequiredFields and ExactRequiredFields.
                    int fieldsWithDataCount = 0;
                    if (MinRequiredFields != null ||
                        MaxRequiredFields != null ||
                        ExactRequiredFields != null)
                    {
                        // Each input field with data in any of the panel's rows counts once; e.g.
                        // with MinRequiredFields 2 and only one non-empty input field, validation
                        // fails.
                        var rows = GetRows(request.Model, request.ContainerIdentificator) ?? Enumerable.Empty<IFieldIdentificator>();
                        foreach (var field in Fields)
                        {
                            if (field is InputField)
                                if (rows.Any(row => !((InputField)field).IsEmpty(request.Model, row)))
                                    fieldsWithDataCount++;
                        }
                        // Min is checked before max and exact, so only the first failing rule sets
                        // the message key.
                        if (MinRequiredFields != null && fieldsWithDataCount < MinRequiredFields)
                        {
                            result.IsValid = false;
                            result.ErrorMessage = "Group_MinRequiredFields";
                        }
                        else if (MaxRequiredFields != null && fieldsWithDataCount > MaxRequiredFields)
                        {
                            result.IsValid = false;
                            result.ErrorMessage = "Group_MaxRequiredFields";
                        }

                        else if (ExactRequiredFields != null && fieldsWithDataCount != ExactRequiredFields)
                        {
                            result.IsValid = false;
                            result.ErrorMessage = "Group_ExactRequiredFields";
                        }

                        if (!result.IsValid)
                        {
                            // A custom ErrorMessageRequiredFields replaces whichever message key
                            // was set.
                            if (!string.IsNullOrWhiteSpace(ErrorMessageRequiredFields))
                                result.ErrorMessage = ErrorMessageRequiredFields;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks that the value of the panel is not null or empty, otherwise the initial rows are added to the panel
        /// </summary>
        public void EnsureInitialRows(ICoreModel coreModel, 
            IFieldIdentificator containerIdentificator)
        {
            string value = GetStringValue(coreModel, containerIdentificator);

            if (String.IsNullOrEmpty(value))
            {
                // A missing or negative InitialRows yields one row; zero is the only setting that
                // leaves a new panel with no rows.
                int? rowsToSet = InitialRows;
                if (!rowsToSet.HasValue || rowsToSet < 0)
                    rowsToSet = 1;

                if (rowsToSet > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    var rowsToInitialize = new List<string>();

                    for (int i = 0; i < rowsToSet; i++)
                    {
                        string rowInstanceID = GeneratePanelRowId();
                        sb.Append(rowInstanceID);
                        sb.Append("|");
                        rowsToInitialize.Add(rowInstanceID);
                    }
                    // Drops the trailing '|' left by the loop, so three rows give "gA|gB|gC".
                    sb.Remove(sb.Length - 1, 1);

                    // so that no ClearValue is invoked within InitializeRow
                    SetStringValue(sb.ToString(), coreModel, containerIdentificator, setEmpty: false);

                    // The rows are initialized only after the full row list is stored, so every
                    // row id already belongs to the panel when its defaults are written.
                    foreach (string rowInstanceID in rowsToInitialize)
                    {
                        // Each row gets its own identificator built from its row id, so child
                        // field values are kept per row rather than per panel.
                        InitializeRow(this, coreModel, FieldIdentificator.Create(rowInstanceID));
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a row panel row, i.e. gets the default value and clear values that should be read only.
        /// </summary>
        /// <param name="fieldContainer"></param>
        /// <param name="model"></param>
        /// <param name="containerIdentificator"></param>
        internal static void InitializeRow(IFieldContainer fieldContainer, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // Nested row containers get their own initial rows under this row's identificator;
            // other fields get their default value, or are set to an empty string when their
            // access level is unspecified or read-only.
            IEnumerable<Field> fields = fieldContainer.GetFields();
            if (fields != null)
            {
                foreach (Field field in fields)
                {
                    IRowContainer container = field as IRowContainer;
                    if (container != null)
                    {
                        container.EnsureInitialRows(model, containerIdentificator);
                    }
                    else
                    {
                        JsonValue.AccessLevel accessLevel = 
                            JsonValue.GetAccessLevel(model, field, containerIdentificator, false);
                        // No access is treated the same as read access.
                        bool readOnlyFlag = accessLevel == JsonValue.AccessLevel.NoAccess || accessLevel == JsonValue.AccessLevel.ReadAccess;
                        
                        InputField inputField = field as InputField;
                        bool hasDefaultValue = inputField != null && !string.IsNullOrWhiteSpace(inputField.DefaultValue);

                        //set default value if it is not set and not null
                        if (hasDefaultValue)
                        {
                            // The read-only flag is passed on so that a default written into a
                            // read-only field is stored the same way as the empty value below.
                            field.SetStringValue(inputField.DefaultValue, model, containerIdentificator, readOnlyFlag);
                        }
                        else if (readOnlyFlag)
                        {
                            field.SetStringValue(string.Empty, model, containerIdentificator, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure that row number <code>index</code> is initialized (and every intermediate row)
        /// </summary>
        /// <param name="index">the row number to ensure initialization</param>
        /// <param name="model"></param>
        /// <param name="containerIdentificator"></param>
        public void EnsureRowInstances(int index, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // With 2 existing rows and index 5, three rows are added; the initial rows are created
            // first, so they count toward the index.
            int count = index - GetPanelRowInstanceCount(model, containerIdentificator, ensureInitialRows: true);
            if (count <= 0) return;
            for (int i = 0; i < count; i++)
                AddRow(model, containerIdentificator);
        }

        /// <summary>
        /// Returns a new panel row id.
        /// </summary>
        /// <returns></returns>
        private string GeneratePanelRowId()
        {
            // A row id is "g" followed by the 32 hex digits of a new Guid without dashes, so it
            // never contains '|' and cannot break the list format.
            string generatedString = Guid.NewGuid().ToString();
            generatedString = generatedString.Replace("-", "");
            generatedString = generatedString.Insert(0, "g");
            return generatedString;
        }

        /// <summary>
        /// Clears the value of the panel
        /// </summary>
        public override void ClearValue(ICoreModel model, IFieldIdentificator container, bool setEmpty = false)
        {
            // Child fields are cleared in every row before the row list itself is cleared by the
            // base call.
            if (!IsEmpty(model, container))
            {
                // Clears all child fields
                IEnumerable<IFieldIdentificator> rows = GetRows(model, container);
                foreach (IFieldIdentificator row in rows)
                {
                    foreach (Field field in Fields)
                    {
                        field.ClearValue(model, row, setEmpty);
                    }
                }
                
            }
            base.ClearValue(model, container, setEmpty);
        }

        /// <summary>
        /// Deletes a row row in the panel using the rowinstance ID
        /// </summary>
        /// <param name="rowInstanceId"></param>
        /// <param name="model"></param>
        /// <param name="container"></param>
        /// <returns>returns false if the rowinstance to delete is not found</returns>
        public bool DeleteRow(string rowInstanceId,
            ICoreModel model, IFieldIdentificator container)
        {
            bool success = false;
            string value = GetStringValue(model, container);
            if (!string.IsNullOrEmpty(value))
            {
                // The match is an ordinal substring search on the pipe-joined row list, so the id
                // is taken out first and then the one adjacent separator: the one after it when it
                // was the first entry, otherwise the one before it. With "gA|gB|gC", deleting "gB"
                // leaves "gA||gC" and then "gA|gC"; deleting "gA" leaves "|gB|gC" and then
                // "gB|gC".
                int index = value.IndexOf(rowInstanceId, StringComparison.Ordinal);
                if (index != -1)
                {
                    value = value.Remove(index, rowInstanceId.Length);
                    // When the deleted id was the only row the value is already empty and there is
                    // no separator left to remove.
                    if (value.Length != 0)
                    {
                        if (index == 0)
                        {
                            value = value.Remove(0, 1);
                        }
                        else
                        {
                            value = value.Remove(index - 1, 1);
                        }
                    }
                    // The shortened list is stored before the row's child values are cleared;
                    // setEmpty is false here as it is everywhere else this method writes the row
                    // list.
                    SetStringValue(value, model, container, setEmpty: false);
                    var rowInstance = new PanelRowInstance(rowInstanceId, this);
                    rowInstance.ClearValue(model);

                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Deletes the panel row at index <paramref name="rowIndex"/>.
        /// </summary>
        /// <param name="rowIndex">The 0-based panel row index to delete.</param>
        /// <param name="model"></param>
        /// <param name="container"></param>
        /// <returns>Returns <c>true</c> if the panel row instance was deleted successfully, else <c>false</c>.</returns>
        public bool DeleteRow(int rowIndex, ICoreModel model, IFieldIdentificator container)
        {
            bool success = false;
            string value = GetStringValue(model, container);
            if (!String.IsNullOrEmpty(value))
            {
                string[] rowInstanceIds = value.Split('|');
                // A negative index is not guarded against.
                if (rowIndex < rowInstanceIds.Length)
                {
                    success = DeleteRow(rowInstanceIds[rowIndex], model, container);
                }
            }
            return success;
        }

        /// <summary>
        /// Returns true or false depending on if the panel contains the specified row or not.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="rowId"></param>
        /// <param name="containerIdentificator"></param>
        /// <returns></returns>
        public bool ContainsRow(ICoreModel model, string rowId, IFieldIdentificator containerIdentificator)
        {
            string value = GetStringValue(model, containerIdentificator);
            if (String.IsNullOrEmpty(value))
                return false;
            List<string> rowsList = new List<string>(value.Split('|'));
            bool containsRow = rowsList.Contains(rowId);
            return containsRow;
        }

        /// <summary>
        /// Adds a row row to the panel and sets the value.
        /// </summary>
        /// <param name="coreModel"></param>
        /// <param name="containerIdentificator"></param>
        /// <param name="rowId"></param>
        /// <param name="ensureInitialRows"></param>
        /// <returns>Row's ID</returns>
        public string AddRow(ICoreModel coreModel, IFieldIdentificator containerIdentificator, string rowId = null, bool ensureInitialRows = true)
        {
            // The lock on the model makes the read, append and write of the row list one step for
            // other callers that also lock on the same model.
            lock (coreModel)
            {
                // The initial rows are created before the new one is appended, so adding to an
                // unopened panel gives InitialRows + 1 rows and not just one.
                if (ensureInitialRows)
                    EnsureInitialRows( coreModel, containerIdentificator);

                // A caller-supplied id is appended as given; it must not contain '|' and must not
                // already be in the list, or the list format breaks.
                if (string.IsNullOrEmpty(rowId))
                    rowId = GeneratePanelRowId();

                string rowValue = GetStringValue(coreModel, containerIdentificator);
                if (!string.IsNullOrEmpty(rowValue))
                {
                    SetStringValue(rowValue + "|" + rowId, coreModel, containerIdentificator, setEmpty: false);
                }
                else
                {
                    SetStringValue(rowId, coreModel, containerIdentificator, setEmpty: false);
                }

                // Defaults are set only after the id is part of the stored row list.
                InitializeRow(this, coreModel, FieldIdentificator.Create(rowId));

                return rowId;
            }
        }

        /// <inheritdoc />
        internal override string JsonUiType => "panel";

        /// <summary>
        /// Specifies the type extension to use for validation.
        /// </summary>
        public override string JsonValidationType => "repeatingContainer";

        /// <inheritdoc />
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject jsonPanel = base.JsonSerialize(context);
            
            if(context.SerializationMode == JsonSerializeContext.Mode.Viewer)
            {
                if (Horizontal)
                    jsonPanel[JsonProperty_Layout] = "horizontal";

                if (!IsRepeating)
                {
                    // A non-repeating panel always sends one required row to the viewer, whatever
                    // RequiredRowCount holds.
                    jsonPanel[JsonProperty_RequiredRowCount] = 1;
                }
                else
                {
                    // min required rows to show should be at least 1 row or more
                    if (RequiredRowCount >= 1)
                        jsonPanel[JsonProperty_RequiredRowCount] = RequiredRowCount;                   
                }

                if (IsRepeating)
                {
                    priroRo.JsonAddIfTrue(JsonProperty_EnableAddDelete, () => IsRepeating, jsonPanel);
                    priroRo.JsonAddIfNotNullOrEmpty<int>(JsonProperty_MinRows, () => MinRows, jsonPanel);
                    priroRo.JsonAddIfNotNullOrEmpty<int>(JsonProperty_MaxRows, () => MaxRows, jsonPanel);
                    
                    if (!String.IsNullOrWhiteSpace(AddRowCaption))
                        jsonPanel[JsonProperty_AddRowCaption] = AddRowCaption;
                    
                    if (!string.IsNullOrWhiteSpace(DeleteRowText))
                        jsonPanel[JsonProperty_DeleteRowCaption] = DeleteRowText;
                }
            }

            var fields = GetFields();

            // Serialize fields first.
            Section.JsonSerializeFields(new FieldCollection(fields.ToArray()), context, jsonPanel, false);

            return jsonPanel;
        }

        /// <inheritdoc />
        internal override void JsonDeserialize(JObject json, 
            JsonDeserializeContext context)
        {
            base.JsonDeserialize(json, context);
            IJEnumerable<JToken> fields = json[JsonProperty_Fields]?.AsJEnumerable();

            // Make sure we add fields lastly because they refer to this panel's instance id.
            Section.JsonDeserializeFields(fields, AddField, context);
        }

        #region Utility Methods

        /// <inheritdoc />
        public IEnumerable<object > GetObjects()
        {
            return GetFields();
        }

        /// <summary>
        /// Sorts the fields recursively using FieldCollection.SortHelper
        /// </summary>
        public void SortFields()
        {
            // The sort is done by FieldCollection.SortHelper on the live field list.
            FieldCollection.SortHelper(fields);
        }

        #endregion

        /// <summary>
        /// The panel colors.
        /// </summary>
        public enum PanelColors
        {
            /// <summary>
            /// Undefined color, white is used.
            /// </summary>
            Undefined = 0,

            white = 1,

            blue = 2,

            lightBlue = 3,
        }
    }
}
