using System;
using System.Linq;
using System.Collections;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Controls;
using DataGridBase = eDocument.Controls.DataGrid;
using eDocument.DOM;
using eDocument.Viewer.Controls.Validators;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Resources;
using TextBox = eDocument.Viewer.Controls.Fields.TextBox;
using eDocument.Core.Model;

namespace eDocument.Viewer.Controls.Fields
{
	/// <summary>
	/// Class representing a dataGrid control in Viewer
	/// </summary>
	internal class DataGrid : InputField, IFieldContainer, INamingContainer, IEventListener
	{
		/// <summary>
		/// Logger for this type; the name is the full type name so entries can be filtered per
		/// class.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(DataGrid).FullName);

		/// <summary>
		/// This inner webControl has all the rows, columns and cells. It will be added to the controls collection when child
		/// controls are being created. This is done to make the generated html close to the other fields' html.
		/// </summary>
		private System.Web.UI.WebControls.Table tblTable;

		/// <summary>
		/// ArrayList containing all the rowInstances webControls
		/// </summary>
		private ArrayList rowInstances;

		/// <summary>
		/// Holds the footer built by CreateTableFooterRow; stays null when the footer is hidden or
		/// has no columns, so SaveValue checks for null before using it.
		/// </summary>
		private FooterRow footerRow;

		/// <summary>
		/// Reads or writes the CSS class of the inner table. Before Construct has created the
		/// table, the getter returns null and the setter is ignored.
		/// </summary>
		internal override string InnerCssClass
		{
			get
			{
				string returnValue = null;

				if (this.tblTable != null)
				{
					returnValue = this.tblTable.CssClass;
				}

				return returnValue;
			}
			set
			{
				if (this.tblTable != null)
				{
					this.tblTable.CssClass = value;
				}
			}
		}

		private string uniqueFocusFieldID;

		private Hashtable viewerFields;

		/// <summary>
		/// Set this field's AutoPostBack property
		/// </summary>
		public override bool AutoPostBack
		{
			// The grid itself never posts back; postback is switched on per text box in
			// RegisterEventListener instead.
			set { }
		}

		#region IFocusable Members

		/// <summary>
		/// Checks whether this field can be given focus
		/// </summary>
		/// <exception cref="Exception">The field was not constructed</exception>
		public override bool CanHaveFocus
		{
			get
			{
				// Focus is allowed only when the grid holds data in the current core model.
				var returnValue = !CoreInputField.IsEmpty(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				return returnValue;
			}
		}

		#endregion

		#region IEventListener Members

		/// <summary>
		/// Retrieves an ArrayList with the inner guid of each field on wich the dataGrid depends.
		/// Used for registering the depending fields as event listenners of this field.
		/// </summary>
		public string[] FieldToListenToInnerGuid
		{
			get
			{
				// Lists the fields that drive the required, initial, maximum and minimum row
				// counts. Unset sources are skipped, so the array has between zero and four
				// entries.
				ArrayList returnValue = new ArrayList();

				DataGridBase coreDataGrid = (DataGridBase)CoreField;

				if (coreDataGrid.RequiredRowCountSourceField != null)
				{
					returnValue.Add(coreDataGrid.RequiredRowCountSourceField.InnerGuid);
				}

				if (coreDataGrid.InitialRowCountSourceField != null)
				{
					returnValue.Add(coreDataGrid.InitialRowCountSourceField.InnerGuid);
				}

				if (coreDataGrid.MaxRowsSourceField != null)
				{
					returnValue.Add(coreDataGrid.MaxRowsSourceField.InnerGuid);
				}

				if (coreDataGrid.MinRowsSourceField != null)
				{
					returnValue.Add(coreDataGrid.MinRowsSourceField.InnerGuid);
				}

				string[] innerGuidArray = new string[returnValue.Count];

				for (int i = 0; i < innerGuidArray.Length; i++)
				{
					innerGuidArray[i] = (string)returnValue[i];
				}

				return innerGuidArray;
			}
		}

		/// <summary>
		/// Holds a hashtable with the viewerfields that should be listening to this dataGrid.
		/// </summary>
		public Hashtable ViewerFields
		{
			get
			{
				return this.viewerFields;
			}
			set
			{
				viewerFields = value;
			}
		}
		#endregion

		/// <summary>
		/// Gets the unique Id of a field to focus
		/// </summary>
		internal override string UniqueFocusFieldID
		{
			get
			{
				return uniqueFocusFieldID;
			}
		}

		/// <summary>
		/// Gets an Arraylist with all the rowInstances webcontrols
		/// </summary>
		public ArrayList RowInstances
		{
			get
			{
				return this.rowInstances;
			}
			set
			{
				this.rowInstances = value;
			}
		}

		/// <summary>
		/// Footer webControl
		/// </summary>
		public FooterRow FooterRow
		{
			get
			{
				return this.footerRow;
			}
			set
			{
				footerRow = value;
			}
		}

		/// <summary>
		/// Gets Arraylist containing all the innerWebContrtols that should take part of the event handling
		/// </summary>
		public override ArrayList InnerWebControls
		{
			get
			{
				ArrayList returnValue = new ArrayList();

				returnValue.Add(this.tblTable);

				return returnValue;
			}
		}

		/// <summary>
		/// Gets the webControl to give focus
		/// </summary>
		protected override string FocusFieldID
		{
			get
			{
				string returnValue;

				if (this.tblTable != null)
				{
					returnValue = this.tblTable.ID;
				}
				else
				{
					returnValue = "";
				}

				return returnValue;
			}
		}

		/// <summary>
		/// Gets or sets not supported. Its value is always an empty string.
		/// </summary>
		public override string StringValue
		{
			get { return ""; }
			set { }
		}

		/// <summary>
		/// Instantiates a new <see cref="DataGrid"/>.
		/// </summary>
		public DataGrid(ViewerModel viewerModel)
			: base(viewerModel)
		{
			// Created here so RowInstances and ViewerFields are never null, even before Construct
			// runs.
			this.rowInstances = new ArrayList();
			viewerFields = new Hashtable();
		}

		/// <summary>
		/// Constructs this Field with the Constructor from the webControl
		/// </summary>
		/// <param name="coreField">Field from the core containing all information</param>
		public override void Construct(eDocument.Controls.Field coreField)
		{
			base.Construct(coreField);

			DataGridBase coreDataGrid = (DataGridBase)coreField;

			// Order matters: the table must exist before header, rows, footer and add row are
			// appended, and rows are appended in that visual order.
			this.InitializeTable(coreDataGrid);
			this.InitializeTableHeader(coreDataGrid);
			this.InitializeTableRows(coreDataGrid);
			this.InitializeTableFooter(coreDataGrid);
			this.InitializeTableAdd(coreDataGrid);
		}

		#region IFieldContainer Members

		/// <summary>
		/// Register a TextChanged event of a ViewerFied if it is a TextBox
		/// </summary>
		/// <param name="viewerField">ViewerField that wants to register to the event</param>
		public void RegisterEventListener(Field viewerField)
		{
			if (viewerField != null)
			{
				TextBox viewerTextBox = viewerField as TextBox;

				if (viewerTextBox != null)
				{
					// A change in a text box this grid listens to saves that box and rebuilds the
					// section, so dependent row counts are recalculated.
					viewerTextBox.InnerTextBox.TextChanged += (s, args) => this.TextBox_TextChanged(viewerTextBox, args);

					// Auto postback is on only when the text box is on the same page as the grid;
					// otherwise there is no grid to refresh.
					viewerTextBox.InnerTextBox.AutoPostBack = viewerTextBox.IsOnSamePageAs(this);
				}
			}
		}

		#endregion

		/// <summary>
		/// Creates and initializes the webControl representing a table
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		private void InitializeTable(DataGridBase coreDataGrid)
		{
			// show table
			this.tblTable = new System.Web.UI.WebControls.Table();
			// The table ID is the core inner GUID, which makes it the focus target returned by
			// FocusFieldID.
			this.tblTable.ID = coreDataGrid.InnerGuid;
			this.tblTable.ApplyStyle(this.ViewerModel.DataGridTableStyle);
			// View state is off because the table is rebuilt from the core model on every
			// Construct.
			this.tblTable.EnableViewState = false;
		}

		/// <summary>
		/// Creates and initializes the webControl representing the header of the table
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		private void InitializeTableHeader(DataGridBase coreDataGrid)
		{
			if (coreDataGrid.HideHeaderRow)
			{
				return;
			}
			TableRow row = new TableRow();
			row.ApplyStyle(ViewerModel.DataGridHeaderItemStyle);
			this.tblTable.Rows.Add(row);

			if (coreDataGrid.ShowRowNumber)
			{
				// show rownumber header
				TableCell rowNumberHeaderCell = new TableCell();
				rowNumberHeaderCell.VerticalAlign = VerticalAlign.Top;
				rowNumberHeaderCell.Text = coreDataGrid.RowNumberHeaderText;
				row.Cells.Add(rowNumberHeaderCell);
			}

			foreach (RowColumn rc in coreDataGrid.RowTemplate.RowColumns)
			{
				if (rc.Visible)
				{
					// show modified column Header
					TableCell headerCell = new TableCell();
					Literal headerRow = new Literal();
					headerRow.Text = rc.ColumnHeader;
					headerCell.VerticalAlign = VerticalAlign.Top;
					headerCell.Controls.Add(headerRow);
					row.Cells.Add(headerCell);
					var inputField = rc.Field as eDocument.Controls.InputField;
					
					if (inputField != null)
					{
						// The required suffix is appended only when it is configured and the
						// column's field is required.
						if (!String.IsNullOrEmpty(ViewerModel.RequiredFieldSuffix)
							&& inputField.Required)
							headerRow.Text += ViewerModel.RequiredFieldSuffix;

						if (inputField.HasExplanation)
						{
							headerRow.Text += "&nbsp;";

							string headerExplanationHref = string.Empty;
							string headerExplanation = inputField.Explanation;
							// Double quotes are escaped so the explanation can sit inside the
							// quoted script call in the href.
							headerExplanation = headerExplanation.Replace("\"", "&quot;");
							headerExplanationHref +=
								 JavaScriptRepository.GetFieldExplanationFunctionCall(headerExplanation);

							HtmlAnchor anchor = new HtmlAnchor();
							anchor.HRef = headerExplanationHref;
							HtmlImage image = new HtmlImage();
							image.Border = 0;
							image.Src = ViewerModel.ExplanationImageUrlDeselected;
							anchor.Controls.Add(image);
							headerCell.Controls.Add(anchor);
						}
					}
					
				}
				// Keep header of hidden columns for row number usage:
				// the header is written out in an invisible literal control
				// inside its own TableCell
				else if (rc.Field.IsHidden)
				{
					// A hidden field still gets a header cell, holding an invisible literal, so
					// the header stays aligned with the row cells. A column that is invisible for
					// any other reason gets no header cell at all.
					TableCell headerCell = new TableCell();
					Literal headerRow = new Literal();
					headerRow.Text = rc.ColumnHeader;
					headerRow.Visible = false;

					headerCell.VerticalAlign = VerticalAlign.Top;
					headerCell.Controls.Add(headerRow);
					row.Cells.Add(headerCell);
				}
			}

			// The delete header appears only when deleting is allowed and the field evaluates as
			// enabled, the same condition under which rows would show delete controls.
			if (coreDataGrid.EnableDelete && EvaluateEnabled())
			{
				// Add last header for delete columnn
				TableCell deleteHeaderCell = new TableCell();
				deleteHeaderCell.Text = coreDataGrid.DeleteRowHeaderText;
				deleteHeaderCell.VerticalAlign = VerticalAlign.Top;
				row.Cells.Add(deleteHeaderCell);
			}
		}

		/// <summary>
		/// Creates and initializes the webControl representing the table rows
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		private void InitializeTableRows(DataGridBase coreDataGrid)
		{
			// Clears the list because Construct runs again after every add, delete or move;
			// without this, rows would pile up.
			rowInstances.Clear();

			// Check if the header row is hidden, this is used for
			// providing an alternating style for the rows
			int alternatingStyleCounter = 0;
			// Starting at 1 when a header is shown shifts the parity, so the first data row gets
			// the alternating style only when there is no header.
			if (!coreDataGrid.HideHeaderRow)
			{
				alternatingStyleCounter = 1;
			}

			eDocument.Controls.RowInstance[] rowInstanceArray = coreDataGrid.GetRowInstances(ViewerModel.ViewerContext.CoreModel);
			// The value -1 means no rows are marked. Otherwise the counter is the number of
			// required rows still without data. For example, 3 required and 1 filled gives 2, so
			// the first two empty rows are marked.
			int markErrorRowCounter = -1;
			if (ViewerModel.CssClassError != null				// this means that error rows shall be marked
				&& ViewerModel.CssClassError.Length > 0
				&& ViewerModel.Validators.Contains(
					ContainerIdentificator + "_" + CoreInputField.InnerGuid)	// error rows shall only be used if there are validators
				)
			{
				// This can come out zero or negative when enough rows are filled, and then no row
				// is marked.
				markErrorRowCounter = coreDataGrid.GetRequiredRowCount(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator) - 
					coreDataGrid.GetNumberOfRowsWithData(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
			}
			
			if (rowInstanceArray != null)
			{
				bool markRow;
				foreach (eDocument.Controls.RowInstance rowInstance in rowInstanceArray)
				{
					// Only empty rows are marked, in order, until the count of missing required
					// rows is used up.
					markRow = (markErrorRowCounter > 0 && rowInstance.IsEmpty(ViewerModel.ViewerContext.CoreModel));
					// This inner table row represents the Html table row
					TableRow tblRow = CreateTableInstanceRow(coreDataGrid, rowInstance, alternatingStyleCounter, markRow);
					tblRow.ApplyStyle(ViewerModel.DataGridItemStyle);

					if (markRow)
					{
						tblRow.CssClass = ViewerModel.CssClassError;
						markErrorRowCounter--;
					}

					// Subheading rows do not advance the alternating counter, so striping
					// continues unbroken across them.
					if (rowInstance.IsSubHeading)
					{
						// This means this row just contains a subheading (and nothing else) so just use the style for that
						tblRow.ApplyStyle(ViewerModel.DataGridSubHeadingItemStyle);
					}
					else
					{
						// If the style of the item is correct then the style for alternatingItems shall be added
						if (alternatingStyleCounter % 2 == 0)
						{
							tblRow.ApplyStyle(ViewerModel.DataGridAlternatingItemStyle);
						}
						alternatingStyleCounter++;
					}

					tblTable.Rows.Add(tblRow);
					rowInstances.Add(tblRow);
				}
			}
		}

		/// <summary>
		/// Creates and initializes the webControl representing the footer of the table
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		private void InitializeTableFooter(DataGridBase coreDataGrid)
		{
			if (coreDataGrid.HideFooterRow)
			{
				return;
			}
			// There is no footer when it has no definition or no columns.
			if (coreDataGrid.FooterRow == null) { return; }
			if (coreDataGrid.FooterRow.FooterColumns == null) { return; }
			if (coreDataGrid.FooterRow.FooterColumns.Count == 0) { return; }

			TableRow row = CreateTableFooterRow();

			row.ApplyStyle(ViewerModel.DataGridFooterItemStyle);
			tblTable.Rows.Add(row);
		}

		/// <summary>
		/// Creates and initializes the webControl representing the add element of the table
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		private void InitializeTableAdd(DataGridBase coreDataGrid)
		{
			if (coreDataGrid.EnableAdd && EvaluateEnabled())
			{
				bool enableButton = false;

				// The button is still rendered when no more rows can be added, but it is disabled.
				if (coreDataGrid.CanAddRowInstances(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator))
				{
					enableButton = true;
				}

				TableRow addElementRow = new TableRow();
				addElementRow.Cells.Add(GetAddRowCell(coreDataGrid, enableButton));
				tblTable.Rows.Add(addElementRow);
			}
		}

		/// <summary>
		/// Method that return the add in a cell
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		/// <param name="enableButton">boolean containing if the add button should be enabled</param>
		/// <returns></returns>
		private TableCell GetAddRowCell(DataGridBase coreDataGrid, bool enableButton)
		{
			TableCell addElementcell = new TableCell();
			// The add cell spans four columns regardless of how many columns the grid actually
			// has.
			addElementcell.ColumnSpan = 4;

			if (coreDataGrid.AddRowType == AddRowTypes.Bottom || coreDataGrid.AddRowType == AddRowTypes.BottomAndTop)
			{
				WebControl button = GetAddButton(coreDataGrid, enableButton);
				addElementcell.Controls.Add(button);
				addElementcell.Controls.Add(new LiteralControl("&nbsp;"));
			}

			if (coreDataGrid.AddRowType == AddRowTypes.Top || coreDataGrid.AddRowType == AddRowTypes.BottomAndTop)
			{
				WebControl buttonTop = GetAddButtonTop(coreDataGrid, enableButton);
				addElementcell.Controls.Add(buttonTop);
			}

			return addElementcell;
		}

		/// <summary>
		/// Returns the add button as button or link in a WebControl
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		/// <param name="enableButton">true if the button should be enabled, false if not</param>
		/// <returns></returns>
		private WebControl GetAddButton(DataGridBase coreDataGrid, bool enableButton)
		{
			WebControl addButton = null;

			string caption = coreDataGrid.AddRowCaption;

			if (caption == null)
			{
				// With no caption configured, the localized default is used in the model's
				// effective UI culture.
				caption = TextProperties.ResourceManager.GetString("DataGrid_AddRowText",
					new CultureInfo(this.ViewerModel.ViewerContext.CoreModel.EffectiveUICulture));
			}

			// Create either a button or link button depending on the Controls.ButtonType
			if (coreDataGrid.ButtonType == ButtonTypes.Button)
			{
				Button button = new Button();
				button.Text = caption;
				button.Click += this.AddButton_Click;
				addButton = button;
			}
			else if (coreDataGrid.ButtonType == ButtonTypes.LinkButton)
			{
				LinkButton linkButton = new LinkButton();
				linkButton.Text = caption;
				linkButton.Click += this.AddButton_Click;
				addButton = linkButton;
			}
			addButton.Enabled = enableButton;
			return addButton;
		}

		/// <summary>
		/// Returns the add button as button or link in a WebControl which shall be positioned in the top of the control
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		/// <param name="enableButton">true if the button should be enabled, false if not</param>
		/// <returns></returns>
		private WebControl GetAddButtonTop(DataGridBase coreDataGrid, bool enableButton)
		{
			WebControl addButtonTop = null;

			string caption = coreDataGrid.AddRowOnTopCaption;

			if (caption == null)
				caption = TextProperties.ResourceManager.GetString("DataGrid_AddRowOnTopText",
					new CultureInfo(this.ViewerModel.ViewerContext.CoreModel.EffectiveUICulture));

			// Create either a button or link button depending on the Controls.ButtonType
			if (coreDataGrid.ButtonType == ButtonTypes.Button)
			{
				Button button = new Button();
				button.Text = caption;
				button.Click += this.AddButtonTop_Click;
				addButtonTop = button;
			}
			else if (coreDataGrid.ButtonType == ButtonTypes.LinkButton)
			{
				LinkButton linkButton = new LinkButton();
				linkButton.Text = caption;
				linkButton.Click += this.AddButtonTop_Click;
				addButtonTop = linkButton;
			}
			addButtonTop.Enabled = enableButton;
			return addButtonTop;
		}

		/// <summary>
		/// Initializes the empty rowInstances so that all required fields are addressed.
		/// Should be initialized whenever a dataGrid is being used in viewer.
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		[Obsolete("No longer in use", true)]
		private void EnsureInitialRows(DataGridBase coreDataGrid)
		{
			int rowInstanceCount = coreDataGrid.GetRowInstanceCount(this.ViewerModel.ViewerContext.CoreModel);

			// Only adds rows to reach the initial count; it never removes rows when there are
			// already more.
			if (coreDataGrid.GetInitialRowCount(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator) > rowInstanceCount)
			{
				int newRowInstanceCount = coreDataGrid.GetInitialRowCount(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator) - rowInstanceCount;

				for (int i = 0; i < newRowInstanceCount; i++)
				{
					coreDataGrid.AddRow(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
				}
			}
		}

		/// <summary>
		/// Constructs a new rowInstance webControl
		/// </summary>
		/// <param name="coreDataGrid">Field from the Core</param>
		/// <param name="rowInstance">rowteplate used to create a new rowinstance</param>
		/// <param name="rowCount">Index of the rowinstance inside the collection</param>
		/// <param name="markRow">mark an error / required row? not supported when row template depends on restriction formula</param>
		/// <returns></returns>
		private TableRow CreateTableInstanceRow(DataGridBase coreDataGrid, eDocument.Controls.RowInstance rowInstance, int rowCount, bool markRow)
		{
			RowInstance viewerRowInstance = new RowInstance(this.ViewerModel);
			viewerRowInstance.Construct(coreDataGrid, this, rowInstance, rowCount, markRow);

			viewerRowInstance.Delete += this.RowInstance_Delete;
			viewerRowInstance.MoveUp += this.RowInstanceMoveUp;
			viewerRowInstance.MoveDown += this.RowInstanceMoveDown;

			// if there is a summarypage we should not focus on a field
			//  if there already were more than one page.
			if (!ViewerContext.IsShowingSummaryPage ||
				!ViewerContext.IsShowingSummaryPage)
			{
				// Focus goes to the first row that is not a subheading and has a focusable field;
				// later rows do not overwrite it.
				if (uniqueFocusFieldID == null && !rowInstance.IsSubHeading)
				{
					if (viewerRowInstance.UniqueFocusFieldID != null)
					{
						uniqueFocusFieldID = viewerRowInstance.UniqueFocusFieldID;
					}
				}
			}

			return viewerRowInstance;
		}

		/// <summary>
		/// Constructs a new Footer WebControl
		/// </summary>
		/// <returns></returns>
		private TableRow CreateTableFooterRow()
		{
			this.footerRow = new FooterRow(this.ViewerModel);
			this.footerRow.Construct(this);
			return this.footerRow;
		}

		/// <summary>
		/// Adds the webcontrols to the controls
		/// </summary>
		protected override void CreateChildControls()
		{
			// Clearing first lets this method run again after Construct without duplicating
			// children.
			this.Controls.Clear();

			if (((DataGridBase)this.CoreField).ShowBuiltInCaption)
			{
				this.Controls.Add(lblLabel);
				this.Controls.Add(new LiteralControl("<br/>"));
			}

			this.Controls.Add(tblTable);

			// Without relative positioning, the field is placed absolutely using the layout
			// coordinates.
			if (!this.coreField.UseRelativePositioning)
			{
				Style.Add("POSITION", "absolute");
			}
		}

		public bool HasRowsWithData()
		{
			return ((DataGridBase)coreField).HasRowsWithData(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
		}

		/// <summary>
		/// Iterates the rowInstances and calls save value of them
		/// </summary>
		public override void SaveValue()
		{
			// Only rows that are row instances are saved; header, footer and add rows are passed over
			for (int i = 0; i < this.tblTable.Rows.Count; i++)
			{
				RowInstance rowInstance = this.tblTable.Rows[i] as RowInstance;
				if (rowInstance != null)
				{
					// Save the value of rowInstance
					rowInstance.SaveValue();
				}
			}
			// Save the value of footerRow also
			if (this.FooterRow != null)
			{
				this.FooterRow.SaveValue();
			}
		}

		// ******************
		// * Eventhandlers
		// ******************
		/// <summary>
		/// The rowInstances trigger this eventhandler when theyre deleted
		/// </summary>
		private void RowInstance_Delete(object sender, EventArgs e)
		{
			try
			{
				RowInstance rowInstance = (RowInstance) sender;

				// The flag is set before the section saves, so the row being deleted is marked
				// during that save.
				rowInstance.IsMarkedForDeletion = true;

				// Values posted from every field are saved before the core changes, so edits are
				// not lost when the controls are rebuilt.
				ViewerModel.ViewerSection.SaveValues();

				// Inform the core that the row shall be deleted
				DataGridBase dataGrid = (DataGridBase) coreField;
				// The row is removed by its index in the core, which shifts the indexes of the
				// rows after it. That is why the controls are rebuilt from the core straight away.
				dataGrid.DeleteRow(rowInstance.RowIndex, this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

				// Save the value
				SaveValue();

				// Recreate the webControls with the newly retrieved
				// information
				Construct(coreField);
				CreateChildControls();
				ViewerModel.ViewerSection.UpdateChildControls();
			}
			catch { RegisterException(); throw; }
		}

		/// <summary>
		/// The addbutton triggers this eventhandler when clicked
		/// </summary>
		private void AddButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Save information so it doesnt get destroyed when the addition
				// is made
				this.ViewerModel.ViewerSection.SaveValues();

				DataGridBase dataGrid = (DataGridBase) coreField;

				// Add row in the Core
				string newRowID = dataGrid.AddRow(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);

				// Save the newly added value
				SaveValue();

				// Recreate the webcontrols
				Construct(coreField);
				CreateChildControls();

				// Must run after Construct; it only records the field and row IDs that the section
				// should focus.
				SetRowFocus(dataGrid, newRowID);

				ViewerModel.ViewerSection.UpdateChildControls();
			}
			catch { RegisterException(); throw; }
		}

		/// <summary>
		/// The addbutton triggers this eventhandler when clicked, this adds column top
		/// </summary>
		private void AddButtonTop_Click(object sender, EventArgs e)
		{
			try
			{
				// Save information so it doesnt get destroyed when the addition
				// is made
				this.ViewerModel.ViewerSection.SaveValues();

				DataGridBase dataGrid = (DataGridBase)coreField;

				// Add row in the Core
				// The AddRowInPosition method with index 0, means that the row shall be added top
				string newRowID = dataGrid.AddRowInPosition(this.ViewerModel.ViewerContext.CoreModel, ContainerIdentificator, 0);

				// Save the newly added value
				SaveValue();

				// Recreate the webcontrols
				Construct(coreField);
				CreateChildControls();

				SetRowFocus(dataGrid, newRowID);

				ViewerModel.ViewerSection.UpdateChildControls();
			}
			catch { RegisterException(); throw; }
		}
		/// <summary>
		/// The rowInstance triggers this eventhandler when clicked move up
		/// </summary>
		private void RowInstanceMoveUp(object sender, EventArgs e)
		{
			try
			{
				// Save information so it doesnt get destroyed when the addition
				// is made
				this.ViewerModel.ViewerSection.SaveValues();

				DataGridBase dataGrid = (DataGridBase)coreField;
				RowInstance rowInstance = (RowInstance)sender;

				// Move row in the Core
				dataGrid.MoveUp(this.ViewerModel.ViewerContext.CoreModel, rowInstance.RowIndex);

				// Save the newly moved value
				SaveValue();

				// Recreate the webcontrols
				Construct(coreField);
				CreateChildControls();

				ViewerModel.ViewerSection.UpdateChildControls();
			}
			catch { RegisterException(); throw; }
		}

		/// <summary>
		/// The rowInstance triggers this eventhandler when clicked move down
		/// </summary>
		private void RowInstanceMoveDown(object sender, EventArgs e)
		{
			try
			{
				// Save information so it doesnt get destroyed when the addition
				// is made
				this.ViewerModel.ViewerSection.SaveValues();

				DataGridBase dataGrid = (DataGridBase)coreField;
				RowInstance rowInstance = (RowInstance)sender;

				// Move row in the Core
				dataGrid.MoveDown(this.ViewerModel.ViewerContext.CoreModel, rowInstance.RowIndex);

				// Save the newly moved value
				SaveValue();

				// Recreate the webcontrols
				Construct(coreField);
				CreateChildControls();

				ViewerModel.ViewerSection.UpdateChildControls();
			}
			catch { RegisterException(); throw; }
		}

		/// <summary>
		/// Set focus on the first field on the new row. It is important to call Construct before this method is called.
		/// </summary>
		/// <param name="coreDataGrid">The core field</param>
		/// <param name="newRowID">ID of the new row</param>
		private void SetRowFocus(DataGridBase coreDataGrid, string newRowID)
		{
			eDocument.Controls.InputField coreInputField = null;

			if (coreDataGrid.RowTemplate != null && coreDataGrid.RowTemplate.RowColumns != null)
			{
				// The first column whose field is an input field is the focus target. If none
				// exists, no focus is requested.
				for (int i = 0; i < coreDataGrid.RowTemplate.RowColumns.Count(); i++)
				{
					RowColumn rc = coreDataGrid.RowTemplate.RowColumns.ElementAt(i);
					if (rc != null)
					{
						coreInputField = rc.Field as eDocument.Controls.InputField;
						if (coreInputField != null)
						{
							// We found a input field
							break;
						}
					}
				}

				if (coreInputField != null)
				{
					// The focus target is the field GUID together with the row ID, because every
					// row repeats the same template fields.
					this.ViewerModel.ViewerSection.GiveFocusToFieldWithID = coreInputField.InnerGuid.ToString();
					this.ViewerModel.ViewerSection.GiveFocusToRowWithID = newRowID;
				}
			}
		}

		/// <summary>
		/// Method triggered when the text has changed in the underlying text boxes
		/// </summary>
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				TextBox senderTextBox = sender as TextBox;

				if (senderTextBox != null)
				{
					senderTextBox.SaveValue();

					this.ViewerModel.ViewerSection.UpdateChildControls();
				}
			}
			catch { RegisterException(); throw; }
		}
	}
}
