using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Resources;
using eDocument.Core.ResponseGen.Json;
using eDocument.DOM;
using Antlr4.StringTemplate;
using Brevity;
using Brevity.StringTemplate;
using Newtonsoft.Json.Linq;

namespace eDocument.Controls {
	/// <summary>
	/// Represents a data grid.
	/// </summary>
	[Serializable]
	public partial class DataGrid : InputField, IRowContainer {
		private const string JsonProperty_InitialRows = "initialRows";
		private const string JsonProperty_RowCaption = "rowCaption";
		private const string JsonProperty_RequiredRowCount = "requiredRowCount";
		private const string JsonProperty_EnableAddDelete = "enableAddDelete";
		private const string JsonProperty_EnableMoveUpDown = "enableMoveUpDown";
		private const string JsonProperty_MinRows = "minRows";
		private const string JsonProperty_MaxRows = "maxRows";
		private const string JsonProperty_AddRowCaption = "addRowCaption";
		private const string JsonProperty_DeleteRowCaption = "deleteRowCaption";
		private const string JsonProperty_RowColumnFieldId = "rowColumnFieldId";
		private const string JsonProperty_Footer = "footer";
		private const string JsonProperty_Fields = "fields";

		private RowTemplate rowTemplate;
		private FooterRow footerRow;
		private int initialRows;

		private int maxRows; 
		private int minRows; 
		private bool showRowNumber; 
		private bool enableDelete; 
		private string rowNumberHeaderText;
		private string deleteRowHeaderText;
		private string deleteRowItemText;
		private ButtonTypes buttonType; 
		private bool enableAdd;
		private string addRowCaption;
		private int requiredRowCount;
		private string rowCaption;
		private bool hideHeaderRow;
		private bool hideFooterRow;
		private string footerRowCaption;
		private Alignment addButtonAlignment;
		private bool _hideUnmodifiedRows;
		private bool isShowBuiltInCaptionSet = false;

		/// <summary>
		/// Gets if if a custom header should be hidden or not
		/// </summary>
		public override bool ShowBuiltInCaption {
			get {
				// Until the setter has run, the getter reports false whatever the base value is.
				// Every constructor runs the setter through InitAttr.
				if (!this.isShowBuiltInCaptionSet) {
					return false;
				}

				return base.ShowBuiltInCaption;
			}
			set {
				this.isShowBuiltInCaptionSet = true;
				base.ShowBuiltInCaption = value;
			}
		}


		/// <summary>
		/// Gets or sets if unchanged input field in row that where found in parent element (formatter) should be executed or not in body
		/// </summary>
		[JsonSerializable("hideUnmodifiedRows", JsonSerializeContext.Mode.Designer)]
		public bool HideUnmodifiedRows {
			get { return this._hideUnmodifiedRows; }
			set { this._hideUnmodifiedRows = value; }
		}

		/// <summary>
		/// Gets or sets if the row index should be included in the data element name
		/// </summary>
		[JsonSerializable("appendRowIndexToFieldName", JsonSerializeContext.Mode.Designer)]
		public bool AppendRowIndexToFieldName {
			get {
				object result = this.GetPropertyValue("AppendRowIndexToFieldName");
				// When no property value is stored, the default is false. The start index, PDF key
				// start index and start row index below default to 1, 1 and 0.
				if (result == null) {
					// default
					return false;
				}
				else {
					return Convert.ToBoolean(result);
				}
			}
			set { this.SetPropertyValue("AppendRowIndexToFieldName", value); }
		}

		/// <summary>
		/// Gets or sets the start index when appending the row index to a fields variable name in a row
		/// </summary>
		[JsonSerializable("appendRowIndexToFieldNameStartIndex", JsonSerializeContext.Mode.Designer)]
		public int AppendRowIndexToFieldNameStartIndex {
			get {
				object result = this.GetPropertyValue("AppendRowIndexToFieldNameStartIndex");
				if (result == null) {
					// default
					return 1;
				}
				else {
					return Convert.ToInt32(result);
				}
			}
			set { this.SetPropertyValue("AppendRowIndexToFieldNameStartIndex", value); }
		}

		/// <summary>
		/// Gets or sets the start index of the PDF key increment
		/// </summary>
		[JsonSerializable("pdfKeyIncrementStartIndex", JsonSerializeContext.Mode.Designer)]
		public int PdfKeyIncrementStartIndex {
			get {
				object result = this.GetPropertyValue("PdfKeyIncrementStartIndex");
				if (result == null) {
					// default
					return 1;
				}
				else {
					return Convert.ToInt32(result);
				}
			}
			set { this.SetPropertyValue("PdfKeyIncrementStartIndex", value); }
		}

		/// <summary>
		/// Gets or sets the row index on which the PDF key increment starts
		/// </summary>
		[JsonSerializable("startPdfKeyIncrementOnRowIndex", JsonSerializeContext.Mode.Designer)]
		public int StartPdfKeyIncrementOnRowIndex {
			get {
				object result = this.GetPropertyValue("StartPdfKeyIncrementOnRowIndex");
				if (result == null)
					return 0; // default
				return Convert.ToInt32(result);
			}
			set { this.SetPropertyValue("StartPdfKeyIncrementOnRowIndex", value); }
		}

		/// <summary>
		/// The datagrids number and the generation of rows in XML is based on a soure fields content:
		/// Example: Count-of-rows * Price => Generates the number of rows appointed by the value of the [Count-of-rows] field multiplied by the [Price] value.
		///			 That is - if the source datasources count field says "5" and the price says "400", the datagrid will generate 5*400 = 2000 rows at runtime/generation.
		///			 The repeating field is the field that will be repeated, in eDocument' current state this should be datagrids RowTemplate references field 
		///			 that will generate all rows in the datagrid.
		/// </summary>
		[JsonSerializable("initialRowCountSourceField", JsonSerializeContext.Mode.Designer)]
		public Field InitialRowCountSourceField {
			// The value is stored under the "InitialRowSourceField" key, which differs from the
			// property name.
			get { return (Field)this.GetPropertyValue("InitialRowSourceField"); }
			set { this.SetPropertyValue("InitialRowSourceField", value); }
		}

		/// <summary>
		/// The datagrids number count of required rows is based on a soure fields content:
		/// Example: Count-of-required-rows * Price => Sets the number of rows need to be entered appointed by the value of the [Count-of-required-rows] field multiplied by the [Price] value.
		///			 That is - if the source datasources count field says "5" and the price says "400", the datagrid will validate that 5*400 = 2000 rows are filld in.
		///			 The repeating field is the field that will be repeated, in eDocument' current state this should be datagrids RowTemplate references field 
		///			 that will generate all rows in the datagrid.
		/// </summary>
		[JsonSerializable("requiredRowCountSourceField", JsonSerializeContext.Mode.Designer)]
		public Field RequiredRowCountSourceField {
			get { return (Field)this.GetPropertyValue("RequiredRowCountSourceField"); }
			set { this.SetPropertyValue("RequiredRowCountSourceField", value); }
		}

		/// <summary>
		/// Gets or sets the field to use for retreiving the actual number of maximum rows at runtime.
		/// Setting a value on this property will ignore the <see cref="MaxRows"/> property of this datagrid control.
		/// </summary>
		[JsonSerializable("maxRowsSourceField", JsonSerializeContext.Mode.Designer)]
		public Field MaxRowsSourceField {
			get { return (Field)this.GetPropertyValue("MaxRowsSourceField"); }
			set { this.SetPropertyValue("MaxRowsSourceField", value); }
		}

		/// <summary>
		/// Gets or sets the field to use for retreiving the actual number of minimum rows at runtime.
		/// Setting a value on this property will ignore the <see cref="MinRows"/> property of this datagrid control.
		/// </summary>
		[JsonSerializable("minRowsSourceField", JsonSerializeContext.Mode.Designer)]
		public Field MinRowsSourceField {
			get { return (Field)this.GetPropertyValue("MinRowsSourceField"); }
			set { this.SetPropertyValue("MinRowsSourceField", value); }
		}

		/// <summary>
		/// Gets or sets the alignment of the add button
		/// </summary>
		[JsonSerializable("addButtonAlignment", JsonSerializeContext.Mode.Designer)]
		public Alignment AddButtonAlignment {
			get { return this.addButtonAlignment; }
			set { this.addButtonAlignment = value; }
		}

		/// <summary>
		/// Gets or sets if the footer row in the data grid should be hidden or not
		/// </summary>
		[JsonSerializable("hideFooterRow", JsonSerializeContext.Mode.Designer)]
		public bool HideFooterRow {
			get { return this.hideFooterRow; }
			set { this.hideFooterRow = value; }
		}

		/// <summary>
		/// Gets or sets the caption of the footer row in the grid
		/// </summary>
		[Localizable("Caption.FooterRow")]
		[JsonSerializable("footerRowCaption", JsonSerializeContext.Mode.Designer)]
		public string FooterRowCaption {
			get { return this.footerRowCaption; }
			set { this.footerRowCaption = value; }
		}

		/// <summary>
		/// Gets or sets the footer row of the data grid
		/// </summary>
		public FooterRow FooterRow {
			get { return this.footerRow; }
			set { this.footerRow = value; }
		}

		/// <summary>
		/// Gets or sets the number of rows that are required to be filled out by the user.
		/// </summary>
		[JsonSerializable("requiredRowCount", JsonSerializeContext.Mode.Designer)]
		public int RequiredRowCount {
			get { return this.requiredRowCount; }
			set { this.requiredRowCount = value; }
		}

		/// <summary>
		/// Gets or sets whether to hide the header row or not.
		/// </summary>
		[JsonSerializable("hideHeaderRow", JsonSerializeContext.Mode.Designer)]
		public bool HideHeaderRow {
			get { return this.hideHeaderRow; }
			set { this.hideHeaderRow = value; }
		}

		/// <summary>
		/// Gets or sets the caption is displayed for each row.
		/// </summary>
		[Localizable("Caption.Row")]
		[JsonSerializable("rowCaption", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public string RowCaption {
			get { return this.rowCaption; }
			set { this.rowCaption = value; }
		}

		/// <summary>
		/// Gets or sets the caption of the 'Add Row' button.
		/// </summary>
		[Localizable("Caption.AddRow")]
		[JsonSerializable("addRowCaption", JsonSerializeContext.Mode.Designer)]
		public string AddRowCaption {
			get { return this.addRowCaption; }
			set { this.addRowCaption = value; }
		}

        /// <summary>
        /// Gets or sets come property which indicates the row add type. 
        /// </summary>
        [JsonSerializable("addRowType", JsonSerializeContext.Mode.Designer)]
        public AddRowTypes AddRowType { get; set; }

		/// <summary>
		/// Gets or sets the caption of the 'Add Row On Top' link.
		/// </summary>
		[Localizable("Caption.AddRowOnTop")]
		[JsonSerializable("addRowOnTopCaption", JsonSerializeContext.Mode.Designer)]
		public string AddRowOnTopCaption { get; set; }

		/// <summary>
		/// Gets or sets if rows are to be added or not.
		/// </summary>
		[PropertyLayer]
		[JsonSerializable("enableAdd", JsonSerializeContext.Mode.Designer, SerializeDefault = true)]
		public bool EnableAdd {
			get { return PropertyLayerAttribute.Get(this, this.enableAdd); }
			set { if (!PropertyLayerAttribute.Set(this, value)) this.enableAdd = value; }
		}

		/// <summary>
		/// Gets or sets the type of button
		/// </summary>
		[JsonSerializable("buttonType", JsonSerializeContext.Mode.Designer)]
		public ButtonTypes ButtonType {
			get { return this.buttonType; }
			set { this.buttonType = value; }
		}

		/// <summary>
		/// Gets or sets the caption for the 'Row Number' header.
		/// </summary>
		[Localizable("Caption.RowNumberHeader")]
		[JsonSerializable("rowNumberHeaderText", JsonSerializeContext.Mode.Designer)]
		public string RowNumberHeaderText {
			get { return this.rowNumberHeaderText; }
			set { this.rowNumberHeaderText = value; }
		}

		/// <summary>
		/// Gets or sets the caption for the 'Delete Row' header.
		/// </summary>
		[Localizable("Caption.DeleteRowHeader")]
		[JsonSerializable("deleteRowHeaderText", JsonSerializeContext.Mode.Designer)]
		public string DeleteRowHeaderText {
			get { return this.deleteRowHeaderText; }
			set { this.deleteRowHeaderText = value; }
		}

		/// <summary>
		/// Gets or sets the caption for the 'Delete' link.
		/// </summary>
		[Localizable("Caption.DeleteRowItem")]
		[JsonSerializable("deleteRowItemText", JsonSerializeContext.Mode.Designer)]
		public string DeleteRowItemText {
			get { return this.deleteRowItemText; }
			set { this.deleteRowItemText = value; }
		}

		/// <summary>
		/// Gets or sets the name of the row template.
		/// </summary>
		[JsonSerializable("rowTemplateName", JsonSerializeContext.Mode.Designer)]
		public string RowTemplateName {
			get { return this.RowTemplate.Name; }
			set { this.RowTemplate.Name = value; }
		}

		/// <summary>
		/// Gets or sets the initial number of rows in the grid.
		/// </summary>
		[JsonSerializable("initialRows", JsonSerializeContext.Mode.Designer)]
		public int? InitialRows {
			get { return this.initialRows; }
			// A null value is stored as 0, so the getter never returns null.
			set { this.initialRows = value != null ? (int)value : 0; }
		}

		/// <summary>
		/// Gets or sets the maximum number of rows in the grid.
		/// </summary>
		[JsonSerializable("maxRows", JsonSerializeContext.Mode.Designer)]
		public int MaxRows {
			get { return this.maxRows; }
			set { this.maxRows = value; }
		}

		/// <summary>
		/// Gets or sets the minimum number of rows in the grid. Minimum rows must includes the header row.
		/// Example:
		/// Minimum of 3 rows includes 1 header and 2 data rows. 
		///	Minimum of 2 rows includes 1 header and 1 data row.
		/// </summary>
		[JsonSerializable("minRows", JsonSerializeContext.Mode.Designer)]
		public int MinRows {
			get { return this.minRows; }
			set { this.minRows = value; }
		}

		/// <summary>
		/// Gets a read only collection of the columns in the grid.
		/// </summary>
		/// <value></value>
		public IEnumerable<Field> Columns {
			get {
				// The columns are enumerated lazily on each iteration, and null fields are yielded
				// as they are.
				foreach (RowColumn column in this.RowTemplate.RowColumns) {
					yield return column.Field;
				}
			}
		}

		/// <summary>
		/// Gets or sets the row template that defines each data row in the grid.
		/// </summary>
		public RowTemplate RowTemplate {
			get { return this.rowTemplate; }
			set {
				this.rowTemplate = value;
				// Assigning a template also makes this grid its parent.
				if (this.RowTemplate != null) {
					this.RowTemplate.ParentDataGrid = this;
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the row numbers are shown.
		/// </summary>
		[JsonSerializable("showRowNumber", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public bool ShowRowNumber {
			get { return this.showRowNumber; }
			set { this.showRowNumber = value; }
		}

		/// <summary>
		/// Gets the number of rows filled that have the minimum required data in them.
		/// </summary>
		/// <param name="model"></param>
		/// <param name="containerIdentificator"></param>
		public int GetNumberOfRowsWithRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator) {
			// Initial rows are created first, so a grid with no stored value is counted after its
			// default rows exist.
			EnsureInitialRows(model, containerIdentificator);

			int count = 0;

			RowInstance[] rows = this.GetRowInstances(model, containerIdentificator, true);
			if (rows != null && rows.Length > 0) {
				foreach (RowInstance row in rows) {
					if (row.HasRequiredData(model)) {
						count++;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// Gets or sets whether rows can be deleted.
		/// </summary>
		[PropertyLayer]
		[JsonSerializable("enableDelete", JsonSerializeContext.Mode.Designer, SerializeDefault = true)]
		public bool EnableDelete {
			get { return PropertyLayerAttribute.Get(this, this.enableDelete); }
			set { if (!PropertyLayerAttribute.Set(this, value)) this.enableDelete = value; }
		}

		/// <summary>
		/// Gets or sets whether the rows can be moved up or down
		/// </summary>
		[JsonSerializable("enableMoveUpDown", JsonSerializeContext.Mode.Designer)]
		public bool EnableMoveUpDown { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGrid"/> class.
		/// </summary>
		public DataGrid() {
			this.InitAttr();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGrid"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public DataGrid(ISection parent)
			: base(string.Empty, parent) {
			this.InitAttr();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGrid"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="parent">The parent.</param>
		public DataGrid(string name, ISection parent)
			: base(name, parent) {
			this.InitAttr();
		}

		/// <summary>
		/// Clones a DataGrid container with all of the RowTemplate and its columns for this instance
		/// </summary>
		/// <returns></returns>
		public override Field Clone() {
			DataGrid grid = new DataGrid();
			this.CopyTo(grid);

			return grid;
		}

		/// <summary>
		/// Copies a DataGrid container with all of the RowTemplate and its columns for this instance
		/// </summary>
		/// <param name="to"></param>
		public override void CopyTo(Field to) {
			base.CopyTo(to);
			DataGrid grid = (DataGrid)to;
			if (this.RowTemplate != null) {
				// The template is cloned with the copy passed in, and the setter then makes the
				// copy its parent grid, so the two grids do not share a row template.
				grid.RowTemplate = this.RowTemplate.Clone(grid);
			}

			grid.initialRows = this.initialRows;
			grid.maxRows = this.maxRows;
			grid.minRows = this.minRows;
			grid.ShowRowNumber = this.ShowRowNumber;
			grid.enableDelete = this.enableDelete;
			grid.rowNumberHeaderText = this.rowNumberHeaderText;
			grid.deleteRowHeaderText = this.deleteRowHeaderText;
			grid.deleteRowItemText = this.deleteRowItemText;
			grid.buttonType = this.buttonType;
			grid.enableAdd = this.enableAdd;
			grid.addRowCaption = this.addRowCaption;
			grid.requiredRowCount = this.requiredRowCount;
			grid.rowCaption = this.rowCaption;
			grid.hideHeaderRow = this.hideHeaderRow;
			grid.hideFooterRow = this.hideFooterRow;
			grid.footerRowCaption = this.footerRowCaption;
			grid.addButtonAlignment = this.addButtonAlignment;
			grid.EnableMoveUpDown = this.EnableMoveUpDown;
		}

		/// <summary>
		/// Returns presentation value for input field.
		/// Amount of rows in datagrid, followed by Caption of the datagrid.
		/// Example: "3 Lines", "2 Bases"
		/// </summary>
		public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator) {
			// Only rows with data are counted. For example, 3 filled rows and a caption of "Lines"
			// give "3 Lines".
			return this.GetNumberOfRowsWithData(model, containerIdentificator) + " " + this.Caption;
		}

		/// <summary>
		/// Initializes atributes including maximum rows
		/// minimum rows and row template
		/// </summary>
		private void InitAttr() {
			// Defaults are a maximum of 10, 4 initial rows and a minimum of 2, with adding and
			// deleting enabled.
			this.maxRows = 10;
			this.initialRows = 4;
			this.minRows = 2;
			this.showRowNumber = false;
			this.enableDelete = true;
			this.enableAdd = true;
			this.ButtonType = ButtonTypes.LinkButton;
			// The RowTemplate must be assigned before RowTemplateName is set, because that setter
			// dereferences RowTemplate.
			this.RowTemplate = new RowTemplate();
			this.RowTemplate.ParentDataGrid = this;
			this.RowTemplateName = "row";
			this.ShowBuiltInCaption = false;
		}

		/// <summary>
		/// Determines whether the grid has any rows that contain data.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <returns>
		/// 	<c>true</c> if grid has any rows that contain data; otherwise, <c>false</c>.
		/// </returns>
		public bool HasRowsWithData(ICoreModel model, IFieldIdentificator containerIdentificator) {
			RowInstance[] rows = this.GetRowInstances(model, containerIdentificator, true);
			if (rows != null && rows.Length > 0) {
				foreach (RowInstance row in rows) {
					if (!row.IsEmpty(model)) {
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Gets the number of rows that contain data.
		/// </summary>
		/// <returns></returns>
		public int GetNumberOfRowsWithData(ICoreModel model, IFieldIdentificator containerIdentificator) {
			int numRows = 0;
			RowInstance[] rows = this.GetRowInstances(model, containerIdentificator, true);
			if (rows != null && rows.Length > 0) {
				foreach (RowInstance row in rows) {
					if (!row.IsEmpty(model)) {
						numRows++;
					}
				}
			}

			return numRows;
		}

		/// <summary>
		/// Gets the initial number of rows.
		/// </summary>
		/// <returns></returns>
		public int GetInitialRowCount(ICoreModel model, IFieldIdentificator containerIdentificator) {
			int count = this.initialRows;

			if (this.InitialRowCountSourceField != null) {
				// When int.TryParse fails it sets count to 0, so non-numeric text from the source
				// field gives 0 initial rows, not the initialRows default. A null or empty value
				// also parses as 0 here.
				int.TryParse(this.InitialRowCountSourceField.GetStringValue(model, containerIdentificator), out count);
			}

			return count;
		}

		/// <summary>
		/// Gets the number of rows filled out that are required.
		/// </summary>
		/// <returns></returns>
		public int GetRequiredRowCount(ICoreModel model, IFieldIdentificator containerIdentificator) {
			int count = this.requiredRowCount;

			if (this.RequiredRowCountSourceField != null) {
				string value = this.RequiredRowCountSourceField.GetStringValue(model, containerIdentificator);
				// if a field with value of zero is passed, we'll default to the "requiredRowCount" property value
				if (!string.IsNullOrEmpty(value))
					int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out count);
			}

			return count;
		}

		/// <summary>
		/// Gets the maximum number of rows allowed.
		/// </summary>
		/// <returns></returns>
		public int GetMaxRowCount(ICoreModel model) {
			int count = this.maxRows;

			if (this.MaxRowsSourceField != null) {
				// The source field is read with a null container identificator, unlike the min,
				// required and initial counts.
				string value = this.MaxRowsSourceField.GetStringValue(model, null);
				// if a field with value of zero is passed, we'll default to the "maxRows" property value
				if (!string.IsNullOrEmpty(value))
					int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out count);
			}

			return count;
		}

		/// <summary>
		/// Gets the minimum number of rows allowed, including the header row.
		/// Header row will always be included and cannot be deleted.
		/// </summary>
		/// <returns></returns>
		public int GetMinRowCount(ICoreModel model, IFieldIdentificator containerIdentificator) {
			int count = this.minRows;

			if (this.MinRowsSourceField != null) {
				string value = this.MinRowsSourceField.GetStringValue(model, containerIdentificator);
				// if a field with value of zero is passed, we'll default to the "minRows" property value
				if (!string.IsNullOrEmpty(value))
					int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out count);
			}

			return count;
		}


		/// <summary>
		/// Clears the value of this field.
		/// </summary>
		public override void ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false) {
			// After the value is set to null, the next read through EnsureInitialRows creates the
			// initial rows again with new ids.
			RowInstance[] rows = this.GetRowInstances(model, containerIdentificator, true);
			if (rows != null && rows.Length > 0) {
				foreach (RowInstance row in rows) {
					row.ClearValue(model);
				}
			}

			this.SetStringValue(null, model, containerIdentificator, false);
		}

		/// <summary>
		/// Ensure that the requested number of rows is present in the model.
		/// If less rows are present in the model than the specified, the model 
		/// gets updated with the missing rows.
		/// </summary>
		/// <param name="index"></param>
		public void EnsureRowInstances(int index, ICoreModel model, IFieldIdentificator containerIdentificator) {
			// index is a target row count, not a position. Rows are only ever added at the end,
			// never removed. For example, 3 stored rows and an index of 5 add 2 rows.
			int missing = index - this.GetRowInstanceCount(model, containerIdentificator);
			if (missing > 0) {
				// add missing rows
				for (int i = 0; i < missing; ++i) {
					this.AddRow(model, containerIdentificator);
				}
			}
		}

		/// <summary>
		/// Gets the XML data.
		/// </summary>
		/// <returns></returns>
		public override XmlElement GetXMLData(GetXMLDataRequest request) {
			XmlElement element;

			if (request.IncludeParentName) {
				element = request.XmlDocument.CreateElement(this.Parent.Name + "." + this.Name);
			}
			else {
				element = request.XmlDocument.CreateElement(this.Name);
			}

			RowInstance[] rows = this.GetRowInstances(request.Model, request.ContainerIdentificator, true);
			// ContainerIdentificator in param is InstanceID in this table.
			IFieldIdentificator oldIdentificator = request.ContainerIdentificator;
			if (rows != null && rows.Length > 0) {
				foreach (RowInstance row in rows) {
					// Empty rows are never written, and when HideUnmodifiedRows is set, rows that
					// are not modified are skipped too.
					if (!row.IsEmpty(request.Model)) {
						if (!this.HideUnmodifiedRows || row.IsModified(request.Model, oldIdentificator)) {

							row.Name = this.RowTemplate.Name;
							request.ContainerIdentificator = new FieldIdentificator(row.RowInstanceID);
							XmlElement xmlElement = row.GetXMLData(request);
							element.AppendChild(xmlElement);
						}
					}
				}
				request.ContainerIdentificator = oldIdentificator;
			}

			if (this.FooterRow != null) {
				// The footer is always written without the parent-name prefix, and the caller's
				// setting is restored afterwards.
				bool tmpIncludeParentName = request.IncludeParentName;
				request.IncludeParentName = false;
				XmlElement xmlElement = this.FooterRow.GetXmlData(request, request.Model);
				request.IncludeParentName = tmpIncludeParentName;

				element.AppendChild(xmlElement);
			}

			return element;
		}

		/// <summary>
		/// Gets the XML schema definition for the grid.
		/// </summary>
		/// <returns></returns>
		public override XmlSchemaElement GetXSDefinition() {
			XmlSchemaElement element = new XmlSchemaElement();
			element.Name = this.Name;

			if (this.RowTemplate != null) {
				XmlSchemaComplexType complexType = new XmlSchemaComplexType();
				element.SchemaType = complexType;
				XmlSchemaSequence sequence = new XmlSchemaSequence();
				// The sequence order, row element then footer element, matches the order in which
				// GetXMLData appends them.
				complexType.Particle = sequence;

				if (this.RowTemplate != null) {
					// The row template's parent is set again before its schema is built.
					this.RowTemplate.ParentDataGrid = this;
					XmlSchemaElement rowElement = this.RowTemplate.GetXSDefinition();
					if (rowElement != null) {
						sequence.Items.Add(rowElement);
					}
				}

				if (this.FooterRow != null) {
					XmlSchemaElement xmlSchemaElement = this.FooterRow.GetXSDefinition();
					if (xmlSchemaElement != null) {
						sequence.Items.Add(xmlSchemaElement);
					}
				}
			}

			return element;
		}

		/// <summary>
		/// Determines if the specified field exists in the grid.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <returns>
		/// 	<c>true</c> if the field exists in the grid; otherwise, <c>false</c>.
		/// </returns>
		public bool ContainsField(Field field) {
			if (this.RowTemplate != null && this.RowTemplate.RowColumns != null) {
				foreach (RowColumn column in this.RowTemplate.RowColumns) {
					if (column.Field == field) {
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Determines if the specified field type exists in the data grid.
		/// </summary>
		/// <typeparam name="TFieldType"></typeparam>
		/// <returns>
		/// 	<c>true</c> if the field exists in the grid; otherwise, <c>false</c>.
		/// </returns>
		public bool ContainsField<TFieldType>() {
			return this.RowTemplate != null &&
					this.RowTemplate.RowColumns != null &&
					this.RowTemplate.HasColumns &&
					this.RowTemplate.RowColumns.Any(column => (column.Field.GetType() == typeof (TFieldType)));
		}

		/// <summary>
		/// Determines if a grid is empty.
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator) {
			// Because the count first ensures initial rows, a grid with no stored value is empty
			// only when its initial row count resolves to 0.
			return GetRowInstanceCount(model, containerIdentificator) <= 0;
		}

		/// <summary>
		/// Determines if more rows can be added, based on the <see cref="DataGrid.MaxRows" /> property.
		/// </summary>
		/// <param name="model"></param>
		/// <param name="containerIdentificator"></param>
		/// <returns></returns>
		public bool CanAddRowInstances(ICoreModel model, IFieldIdentificator containerIdentificator) {
			// True while the stored row count is below the limit. For example, with 10 rows and a
			// limit of 10 it is false.
			bool result = this.GetRowInstanceCount(model, containerIdentificator) < this.GetMaxRowCount(model);
			return result;
		}

		/// <summary>
		/// Determines if more rows can be removed, based on the <see cref="DataGrid.MinRows" /> property.
		/// </summary>
		/// <param name="model"></param>
		/// <param name="containerIdentificator">Unique instance key</param>
		/// <returns></returns>
		public bool CanRemoveRowInstances(ICoreModel model, IFieldIdentificator containerIdentificator) {
			// The stored row count is compared directly with the minimum. For example, a minimum
			// of 2 with 2 rows gives false.
			var result = this.GetRowInstanceCount(model, containerIdentificator) > this.GetMinRowCount(model, containerIdentificator);
			return result;
		}

		/// <summary>
		/// Returns each row (they are stored as container fields)
		/// </summary>
		/// <param name="model"></param>
		/// <param name="containerIdentificator"></param>
		/// <returns></returns>
		public IEnumerable<IFieldIdentificator> GetRows(ICoreModel model, IFieldIdentificator containerIdentificator, bool ensureInitialRows = true) {
			// Returns null when the grid has no rows.
			return GetRowInstances(model, containerIdentificator, ensureInitialRows);
		}

		/// <summary>
		/// Gets the field instance within the grid with the specified name (instead of Id like try to find it via this.DataGrid.ParentEDocument.GetFieldById(id)
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public Field GetFieldWithName(string name) {
			if (this.RowTemplate == null) return null;
			if (this.RowTemplate.RowColumns == null) return null;

			foreach (RowColumn rowTemplateRowColumn in this.RowTemplate.RowColumns) {
				if (rowTemplateRowColumn.Field == null)
					continue;
				var fieldNameCandidate = rowTemplateRowColumn.Field as INameable;
				
				if (fieldNameCandidate == null)
					continue;

				// Returns the first column whose field implements INameable and has this name, or
				// null if there is none.
				if (fieldNameCandidate.Name == name)
					return fieldNameCandidate as Field;
			}
			return null;
		}

		/// <summary>
		/// Gets the series of row data instances from the model.
		/// </summary>
		/// <param name="model">The model.</param>
		public RowInstance[] GetRowInstances(ICoreModel model, IFieldIdentificator containerIdentificator = null, bool initializeRows = true) {
			if (initializeRows) this.EnsureInitialRows(model, containerIdentificator);

			RowInstance[] rowInstances = null;

			string value;
			// if merged diff => we need to display both models (original and new)
			string mergedValue = this.GetMeta("diffMerged", model, containerIdentificator);
			if (!string.IsNullOrEmpty(mergedValue))
				value = mergedValue;
			else
				value = this.GetStringValue(model, containerIdentificator);
			if (!string.IsNullOrEmpty(value)) {
				string[] tokens = value.Split('|');

				ArrayList list = new ArrayList();
				if (tokens.Length > 0) {
					foreach (string token in tokens) {
						RowInstance rowInstance = new RowInstance(token, this);
						list.Add(rowInstance);
					}
					rowInstances = (RowInstance[])list.ToArray(typeof(RowInstance));
				}
			}

			// This returns null, not an empty array, when there are no rows, so every caller
			// checks for null.
			return rowInstances;
		}

		/// <summary>
		/// Gets the number of row instances.
		/// </summary>
		/// <returns></returns>
		public int GetRowInstanceCount(ICoreModel model, IFieldIdentificator containerIdentificator = null) {
			this.EnsureInitialRows(model, containerIdentificator);

			int rowCount = 0;
			// This counts '|'-separated tokens in the stored value only. For example, "gA|gB|gC"
			// gives 3.
			string value = this.GetStringValue(model, containerIdentificator);
			if (!string.IsNullOrEmpty(value)) {
				string[] tokens = value.Split('|');
				rowCount = tokens.Length;
			}
			return rowCount;
		}

		/// <summary>
		/// Ensures the initial rows.
		/// </summary>
		public void EnsureInitialRows(ICoreModel model, IFieldIdentificator containerIdentificator) {
			// Rows are created only while the stored value is null or empty. A negative initial
			// count is raised to 1, and zero creates no rows, so the value stays empty and the
			// next call tries again. Because callers such as GetRowInstanceCount and IsEmpty run
			// this first, reading a grid can write rows into the model.
			string value = this.GetStringValue(model, containerIdentificator);
			if (string.IsNullOrEmpty(value)) {
				int numRows = this.GetInitialRowCount(model, containerIdentificator);
				if (numRows < 0) {
					numRows = 1;
				}
				if (numRows > 0) {
					StringBuilder sb = new StringBuilder();
					List<string> rowInstanceIds = new List<string>();
					for (int i = 0; i < numRows; i++) {
						var rowInstanceId = GenerateRowId();
						sb.Append(rowInstanceId);
						sb.Append("|");
						rowInstanceIds.Add(rowInstanceId);
					}

					// This drops the trailing '|' left by the loop, so four rows give
					// "id1|id2|id3|id4". The loop always runs at least once here, so the builder
					// is never empty.
					sb.Remove(sb.Length - 1, 1);

					// The joined value is written before any row is initialized, so the grid
					// already lists every new id when each row is set up.
					this.SetStringValue(sb.ToString(), model, containerIdentificator, false);

					foreach (var rowInstanceId in rowInstanceIds) {
                        Panel.InitializeRow(this, model,
                            FieldIdentificator.Create(rowInstanceId));
					}
				}
			}
		}

		/// <summary>
		/// Determines whether the grid has the minimum required data in it.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <returns>
		/// 	<c>true</c> if this instance has required data; otherwise, <c>false</c>.
		/// </returns>
		public override bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator) {
			int requiredRowCount = this.GetNumberOfRowsWithRequiredData(model, containerIdentificator);

			bool hasRequiredData = requiredRowCount >= this.GetRequiredRowCount(model, containerIdentificator);

			return hasRequiredData;
		}

		/// <summary>
		/// Adds a new row to the end of tha grid.
		/// </summary>
		/// <param name="ensureInitialRows">If true the initial row(s) are added to this.DataGrid as well</param>
		/// <returns></returns>
		public string AddRow(ICoreModel model, IFieldIdentificator containerIdentificator, string rowId = null, bool ensureInitialRows = true) {
			return this.AddRowInPosition(model, containerIdentificator, null, rowId, ensureInitialRows);
		}

		/// <summary>
		/// Adds a new row at the given position (or to the end)
		/// </summary>
		/// <param name="position"></param>
		/// <param name="id"></param>
		/// <param name="ensureInitialRows"></param>
		/// <returns></returns>
		public string AddRowInPosition(ICoreModel model, IFieldIdentificator containerIdentificator, int? position = null, string id = null, bool ensureInitialRows = true) {
			// Locking on the model object serializes concurrent adds that share the same model
			// instance.
			lock (model) {
				// With an empty value and initial rows enabled, the initial rows are created first
				// and the new row comes after them. For example, an initial count of 4 gives 5
				// rows after one AddRow.
				if (ensureInitialRows) this.EnsureInitialRows(model, containerIdentificator);

				// A null, empty or whitespace-only id is replaced by a generated one.
				var rowInstanceId = !string.IsNullOrWhiteSpace(id) ? id : GenerateRowId();
				string value = this.GetStringValue(model, containerIdentificator);
				if (!string.IsNullOrEmpty(value)) {
					if (!position.HasValue) {
						this.SetStringValue(value + "|" + rowInstanceId, model, containerIdentificator, false);
					}
					else {
						// Position 0 puts the new id before all existing ones.
						if (position == 0) {
							this.SetStringValue(rowInstanceId + "|" + value, model, containerIdentificator, false);
						}
						else {
							this.SetStringValue(value + "|" + rowInstanceId, model, containerIdentificator, false);
						}
					}
				}
				else {
					// If the value is still empty, for example with ensureInitialRows false or an
					// initial count of 0, the new id becomes the whole value with no delimiter.
					this.SetStringValue(rowInstanceId, model, containerIdentificator, false);
				}
                Panel.InitializeRow(this, model,
                    FieldIdentificator.Create(rowInstanceId));

				return rowInstanceId;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this container/member is repeating. Datagrids are repeating.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is repeating; otherwise, <c>false</c>.
		/// </value>
		public bool IsRepeating {
			get { return true; }
		}

		/// <summary>
		/// Genereates a new row instance id, based on a new GUID.
		/// </summary>
		/// <returns></returns>
		private static string GenerateRowId() {
			// The result is "g" followed by the 32 hex digits of the GUID, 33 characters in all,
			// and it never contains the '|' row delimiter.
			string id = Guid.NewGuid().ToString();
			id = id.Replace("-", "");
			id = id.Insert(0, "g");

			return id;
		}

		/// <summary>
		/// Deletes a row instance identified with its unique rowInstanceId.
		/// </summary>
		/// <param name="rowInstanceId">The row instance id.</param>
		/// <param name="model">The model.</param>
		/// <returns></returns>
		public bool DeleteRow(string rowInstanceId, ICoreModel model, IFieldIdentificator containerIdentificator) {
			// Rows are stored in the grid's value as row instance ids joined by '|'. The id is
			// found by a plain substring search, and then the id is removed together with one
			// delimiter. For example, deleting "gB" from "gA|gB|gC" finds it at 3, gives "gA||gC",
			// then drops index 2 to leave "gA|gC". Deleting the first id drops the '|' after it
			// instead, and deleting the only id leaves an empty string with nothing further to
			// remove.
			bool res = false;
			string value = this.GetStringValue(model, containerIdentificator);
			if (!string.IsNullOrEmpty(value)) {
				int pos = value.IndexOf(rowInstanceId, StringComparison.Ordinal);
				if (pos != -1) {
					value = value.Remove(pos, rowInstanceId.Length);
					// We need to remove a delimiter before this RowInstanceId, however if it (this.Value) is empty we get an exception
					// We need to remove delimiters before of after. Only one should be removed.
					if (value.Length > 0) {
						if (pos == 0) {
							value = value.Remove(0, 1);
						}
						else {
							value = value.Remove(pos - 1, 1);
						}
					}

					// The value is updated before the row's fields are cleared, so the id is
					// already gone from the grid when ClearRow runs.
					this.SetStringValue(value, model, containerIdentificator, false);
					this.ClearRow(rowInstanceId, model);
					res = true;
				}
			}

			return res;
		}

		/// <summary>
		/// Clears the values of all fields in the corresponding row identified by rowInstanceId.
		/// </summary>
		/// <param name="rowInstanceId"></param>
		/// <param name="model"></param>
		public void ClearRow(string rowInstanceId, ICoreModel model) {
			// The row is rebuilt from its id alone, so this works for ids that are no longer
			// listed in the grid's value.
			RowInstance row = new RowInstance(rowInstanceId, this);
			row.ClearValue(model);
		}

		/// <summary>
		/// Deletes a row instance at a particular index.
		/// </summary>
		/// <param name="rowIndex">The index.</param>
		/// <returns></returns>
		public bool DeleteRow(int rowIndex, ICoreModel model, IFieldIdentificator containerIdentificator) {
			bool res = false;
			string value = this.GetStringValue(model, containerIdentificator);
			if (!string.IsNullOrEmpty(value)) {
				string[] tokens = value.Split('|');
				if (rowIndex < tokens.Length) {
					// rowIndex is zero-based in stored order.
					res = DeleteRow(tokens[rowIndex], model, containerIdentificator);
				}
			}
			return res;
		}

		/// <summary>
		/// Special behavior for data grid: validates input field, but each individual field validation is ignored.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public override ValidateResult Validate(IValidateRequest request) {
			ValidateResult result = base.Validate(request);
			if (result.IsValid) {
				// The row count is checked only in Strict or Mandatory mode, only when base
				// validation passed, and only when the field evaluates as required.
				if ((request.ValidationMode == ValidationMode.Strict) || (request.ValidationMode == ValidationMode.Mandatory)) {
					if (this.EvaluateRequired(request.Model, request.ContainerIdentificator)) {
						// Validation counts rows with any data, while HasRequiredData counts rows
						// that pass the row's HasRequiredData. Both compare their count against
						// GetRequiredRowCount.
						result.IsValid = this.GetNumberOfRowsWithData(request.Model, request.ContainerIdentificator) >=
							this.GetRequiredRowCount(request.Model, request.ContainerIdentificator);
						if (!result.IsValid) {
							result.ErrorMessage = !string.IsNullOrEmpty(this.MessageMissingMandatoryInput)
													  ? this.MessageMissingMandatoryInput
													  : InputField.GetValidationMessage("DataGrid_MissingMandatoryInput", request);
							if (!string.IsNullOrEmpty(result.ErrorMessage)) {
								var requiredRowCount = this.GetRequiredRowCount(request.Model, request.ContainerIdentificator);
								// The message template can use either numbered or named
								// placeholders: 0 or caption for the grid caption, 1 or
								// requiredRowCount for the count, and 2 or rowCaption for the row
								// caption.
								result.ErrorMessage = result.ErrorMessage
									.Set("0", this.Caption)
									.Set("caption", this.Caption)
									.Set("1", requiredRowCount)
									.Set(JsonProperty_RequiredRowCount, requiredRowCount)
									.Set("2", this.RowCaption)
									.Set(JsonProperty_RowCaption, this.RowCaption)
									.Render();
							}
						}
					}
				}
			}

			return result;
		}

		internal string GetFooterColumnSum(ICoreModel model, IFieldIdentificator containerIdentificator) {
			string sumValue = null;

			if (this.FooterRow != null && this.FooterRow.FooterColumns != null && this.FooterRow.FooterColumns.Count > 0) {
				// Only the last footer column is used. Its calculation is run to refresh its
				// output fields before that column's field is read.
				FooterColumn lastFooterColumn = this.FooterRow.FooterColumns[this.FooterRow.FooterColumns.Count - 1] as FooterColumn;
				if (lastFooterColumn != null) {
					Calculation.Calculation calculation = lastFooterColumn.GetCalculation(model, containerIdentificator);
					// Output fields are updated with a null container identificator.
					calculation.UpdateOutputFields(model, null);

					if (lastFooterColumn.Field != null) {
						sumValue = lastFooterColumn.Field.GetStringValue(model, null);
					}
				}
			}

			return sumValue;
		}

		/// <summary>
		/// Return the internal fields of th DataGrid.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<Field> GetFields() {
			FieldCollection fieldCollection = new FieldCollection();

			if (rowTemplate != null && rowTemplate.RowColumns != null) {
				foreach (RowColumn rowColumn in this.RowTemplate.RowColumns) {
					// Columns without a field are skipped.
					if (rowColumn.Field != null) {
						fieldCollection.Add(rowColumn.Field);
					}
				}
			}

			return fieldCollection;
		}

		/// <summary>
		/// Helper method for adding a new field into the internal row template column collection
		/// </summary>
		/// <param name="field"></param>
		public void AddField(Field field) {
			if (field == null) throw new ArgumentNullException("field");
			RowColumn column = new RowColumn {Field = field};
			this.RowTemplate.AddRowColumn(column);
		}

		/// <summary>
		/// Helper method for removing a field out of the internal row template column collection
		/// </summary>
		/// <param name="field"></param>
		/// <returns>True if it was removed, false if there are no column for the field and it needs to be removed via a direct call into parents eDocument.RemoveFieldFromConditions(field).</returns>
		public bool RemoveField(Field field) {
			if (field == null) throw new ArgumentNullException("field");
			RowColumn column = null;
			foreach (RowColumn rowColumn in this.RowTemplate.RowColumns) {
				if (rowColumn.Field == field) {
					column = rowColumn;
					break;
				}
			}

			// The field is removed from the document's conditions here only when no column holds
			// it. A false return tells the caller that.
			if (column != null) {
				this.RowTemplate.RemoveRowColumn(column);
				return true;
			}

			this.ParentEDocument.RemoveFieldFromConditions(field);
			return false;
		}

		public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, Newtonsoft.Json.JsonWriter writer, Core.ResponseGen.Json.Options options) {
			RowInstance[] rows = GetRowInstances(model, container);
			// Writes nothing at all, not even an empty array, when the grid has no rows. Empty
			// rows inside the array are skipped.
			if (rows == null || rows.Length == 0)
				return;
			writer.WriteStartArray();
			foreach (RowInstance row in rows) {
				if (row.IsEmpty(model))
					continue;
				// Each row is named after the row template before it is written.
				row.Name = this.RowTemplate.Name;
				row.AppendJsonData(model, writer, options);
			}
			writer.WriteEndArray();
		}

		public IEnumerable<object> GetObjects() {
			IEnumerable<object> rowCollection = this.GetFields().Cast<object>();
			if (rowCollection == null)
				return new List<object>();
			List<object> rowList = new List<object>(rowCollection);

			if (this.FooterRow != null && this.FooterRow.FooterColumns != null) {
				foreach (FooterColumn item in this.FooterRow.FooterColumns) {
					// Footer fields follow the row fields, in footer column order.
					rowList.Add(item.Field);
				}
			}

			return rowList;
		}

		internal override string JsonUiType { get { return "datagrid"; } }

		public override string JsonValidationType {
			get { return "repeatingContainer"; }
		}

		public override JObject JsonSerialize(JsonSerializeContext context) {
			var result = base.JsonSerialize(context);
			
			var fields = GetFields();
			DOM.Section.JsonSerializeFields(fields, context, result, true);


			if (this.FooterRow != null && this.FooterRow.FooterColumns != null && this.FooterRow.FooterColumns.Count > 0) {
				JArray array = new JArray();
				result.Add(JsonProperty_Footer, array);
				foreach (FooterColumn footerColumn in this.FooterRow.FooterColumns) {
					// Footer entries are emitted only when both the footer field and its linked
					// column field exist. The link is sent as rowColumnFieldId.
					if (footerColumn.Field != null && footerColumn.RowColumn != null && footerColumn.RowColumn.Field != null) {
						var individualResult = footerColumn.Field.JsonSerialize(context);
						individualResult[JsonProperty_RowColumnFieldId] = footerColumn.RowColumn.Field.Id;

						int? precision = null;
						var currency = footerColumn.Field as CurrencyBox;
						if (currency != null) {
							precision = currency.Precision;
							individualResult["precision"] = precision.Value;
						}

						array.Add(individualResult);

						// In viewer mode each footer field gets a "sum(<column field id>)"
						// calculation that writes into it, and CurrencyBox precision is carried
						// into that calculation.
						if (context.SerializationMode == JsonSerializeContext.Mode.Viewer) {
							var calculation = new Calculation.Calculation() {
								Parent = this.Parent,
								CalculationUnits = new ArrayList()
								{
									new Calculation.Constant<string>("sum(" + footerColumn.RowColumn.Field.Id + ")")
								}
							};

							if (precision != null) {
								calculation.Precision = precision.Value;
							}

							calculation.OutputFields.Add(footerColumn.Field);
							context.Calculations.Add(calculation);
						}
					}
				}
			}

			// Designer output stops here. The row limits and captions below are written only for
			// other modes.
			if (context.SerializationMode == JsonSerializeContext.Mode.Designer) return result;


			var hasAddDelete = EnableAdd || EnableDelete;

			priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_InitialRows, () => InitialRows.ToString(), result);
			// requiredRowCount is written only when it is at least 1.
			if (RequiredRowCount >= 1)
				result[JsonProperty_RequiredRowCount] = RequiredRowCount;
			// This block runs when either adding or deleting is enabled, but the enableAddDelete
			// value passed is EnableDelete alone.
			if (hasAddDelete) {
				priroRo.JsonAddIfTrue(JsonProperty_EnableAddDelete, () => EnableDelete, result);
				priroRo.JsonAddIfTrue(JsonProperty_EnableMoveUpDown, () => EnableMoveUpDown, result);
				priroRo.JsonAddIfNotNullOrEmpty<int>(JsonProperty_MinRows, () => MinRows, result);
				priroRo.JsonAddIfNotNullOrEmpty<int>(JsonProperty_MaxRows, () => MaxRows, result);
				if (!string.IsNullOrWhiteSpace(this.AddRowCaption))
					result[JsonProperty_AddRowCaption] = this.AddRowCaption;
				if (!string.IsNullOrWhiteSpace(this.DeleteRowItemText))
					result[JsonProperty_DeleteRowCaption] = this.DeleteRowItemText;
			}

			return result;
		}

		internal override void JsonDeserialize(JObject json, JsonDeserializeContext context) {
			base.JsonDeserialize(json, context);

			// Columns must be deserialized before the footer, because each footer entry resolves
			// its rowColumnFieldId against RowTemplate.RowColumns.
			JToken jFieldsToken = json[JsonProperty_Fields];
			IJEnumerable<JToken> jFields = jFieldsToken == null ? null : jFieldsToken.AsJEnumerable();
			DOM.Section.JsonDeserializeFields(jFields, AddField, context);

			JArray jFooter = json[JsonProperty_Footer] as JArray;
			if (jFooter != null) {
				// An existing FooterRow is replaced only when the JSON holds a footer array.
				// Without one, the current footer is kept.
				FooterRow = new FooterRow();
				foreach (JToken jField in jFooter) {
					JObject jFooterField = (JObject)jField;
					Field field = Field.CreateFieldFromJsonField(jFooterField, context);
					// Footer fields take the grid's parent as their parent, not the grid itself.
					field.Parent = Parent;
					field.JsonDeserialize(jFooterField, context);

					FooterColumn fc = new FooterColumn() { Field = field };

					FooterRow.FooterColumns.Add(fc);
					context.AddField(field);

					// If no column has the given field id, RowColumn is left null.
					fc.RowColumn = GetRowColumnForFieldId(jFooterField.Value<string>(JsonProperty_RowColumnFieldId));
				}
			}
		}

		private RowColumn GetRowColumnForFieldId(string id) {
			foreach (RowColumn rowColumn in RowTemplate.RowColumns) {
				// Returns the first column whose field id matches, or null if none does.
				if (rowColumn.Field.Id == id)
					return rowColumn;
			}
			return null;
		}
		

		/// <summary>
		/// Determines if the data grid contains the provided rows instance id.
		/// </summary>
		/// <param name="model"></param>
		/// <param name="rowId">Identification of the row</param>
		/// <returns></returns>
		public bool ContainsRow(ICoreModel model, string rowId, IFieldIdentificator containerIdentificator) {
			string value = this.GetStringValue(model, containerIdentificator);
			if (string.IsNullOrEmpty(value)) return false;

			var rows = new List<string>(value.Split('|'));

			// Matches whole tokens exactly, so a partial id does not count.
			return rows.Contains(rowId);
		}
	}
}
