/*
 * Builds one Web Forms table row for a single instance of a data grid. Construct turns each column
 * of the core grid's row template into a viewer field in its own cell, wires listeners between
 * fields of the same row, counts tabs, picks the field that gets focus, and appends optional
 * row-number, move and delete cells. Clicks on those buttons are raised as the Delete, MoveUp and
 * MoveDown events for subscribers to handle. After Construct, SaveValue writes the row's input
 * fields back to the core model and reruns its calculations, Validate checks its input fields and
 * any nested grid rows, and PostProcessCalculations attaches a client script call to fields that
 * feed calculations. Construct must run first, since it sets the core row and grid and fills
 * ViewerFields.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Controls;
using eDocument.Controls.Calculation;
using eDocument.Core.Model;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Resources;

namespace eDocument.Viewer.Controls.Fields
{
    internal class RowInstance : TableRow
    {
        /// <summary>
        /// When set, SaveValue writes nothing for this row; only the public property changes it.
        /// </summary>
        private bool isMarkedForDeletion;
        private readonly ViewerModel viewerModel;

        /// <summary>
        /// Raised by the click handlers of the row's image buttons with this row as sender; a click
        /// does nothing when no handler is attached.
        /// </summary>
        public event EventHandler Delete;
        public event EventHandler MoveUp;
        public event EventHandler MoveDown;

        private void OnDelete(EventArgs e)
        {
            if (Delete != null)
            {
                Delete(this, e);
            }
        }

        private void OnMoveUp(EventArgs e)
        {
            if (MoveUp != null)
            {
                MoveUp(this, e);
            }
        }

        private void OnMoveDown(EventArgs e)
        {
            if (MoveDown != null)
            {
                MoveDown(this, e);
            }
        }

        public bool IsMarkedForDeletion
        {
            get { return isMarkedForDeletion; }
            set { isMarkedForDeletion = value; }
        }

        private bool isShowingRowNumber;
        private bool isEnablingDelete;
        /// <summary>
        /// Null until Construct runs, so IsEmpty, IsModified and PostProcessCalculations need
        /// Construct first.
        /// </summary>
        private eDocument.Controls.RowInstance coreRowInstance;
        private eDocument.Controls.DataGrid coreDataGrid;
        /// <summary>
        /// Zero-based position of the row, one less than the row count passed to Construct.
        /// </summary>
        private int rowIndex;
        /// <summary>
        /// One entry per template column that produced a viewer field, in template order, including
        /// non-visual fields that get no cell.
        /// </summary>
        private ArrayList viewerFields = null;
        /// <summary>
        /// The first input field built by Construct whose core field is enabled or cannot be
        /// disabled; stays null if none qualifies.
        /// </summary>
        private InputField _focusField = null;
        /// <summary>
        /// Core calculation fields of this row, rerun by SaveValue after the row's values are
        /// saved.
        /// </summary>
        private ArrayList coreCalculations = null;
        /// <summary>
        /// When true, Validate checks the row even when it is empty.
        /// </summary>
        private bool _forceValidate;

        /// <summary>
        /// The unique field ID of the field inside the row instance which should
        /// initially get focus.
        /// </summary>
        private InputField FocusField
        {
            get
            {
                return _focusField;
            }
        }

        /// <summary>
        /// The focus field's ID with the grid's Id inserted after the section ID by
        /// UpdateUniqueFieldID, or null when no field qualified for focus.
        /// </summary>
        public string UniqueFocusFieldID
        {
            get
            {
                if (FocusField != null)
                {
                    string fieldID = FocusField.UniqueFocusFieldID;

                    fieldID = UpdateUniqueFieldID(fieldID);
                    return fieldID;
                }
                else
                {
                    return null;
                }
            }
        }

        public ArrayList ViewerFields { get { return viewerFields; } }

        public eDocument.Controls.RowInstance CoreRowInstance { get { return coreRowInstance; } }

        public int RowIndex { get { return rowIndex; } }

        public ArrayList CoreCalculations { get { return coreCalculations; } }

        public bool ForceValidate { get { return _forceValidate; } set { _forceValidate = value; } }

        /// <summary>
        /// Both lists start empty, so ViewerFields and CoreCalculations are never null even before
        /// Construct.
        /// </summary>
        public RowInstance(ViewerModel viewerModel)
            : base()
        {
            this.viewerModel = viewerModel;
            viewerFields = new ArrayList();
            coreCalculations = new ArrayList();
        }

        /// <summary>
        /// This method is responsible for creating the whole row, with all of it's controls.
        /// </summary>
        /// <param name="coreDataGrid">The core equivalent datagrid that has all the settings for the datagrid.</param>
        /// <param name="viewerDataGrid">The viewer equivalent datagrid.</param>
        /// <param name="rowInstance">The row instance</param>
        /// <param name="rowCount">The current amount of rows</param>
        /// <param name="markRow">Should the empty fields be marked with the error css class</param>
        public void Construct(eDocument.Controls.DataGrid coreDataGrid, Fields.DataGrid viewerDataGrid, eDocument.Controls.RowInstance rowInstance, int rowCount, bool markRow)
        {
            // Stored first because the column loop reads CoreRowInstance and the helper methods
            // read coreDataGrid.
            coreRowInstance = rowInstance;
            this.coreDataGrid = coreDataGrid;
            isShowingRowNumber = coreDataGrid.ShowRowNumber;
            isEnablingDelete = coreDataGrid.EnableDelete;
            // rowCount is the one-based position of this row, so the third row has rowCount 3 and
            // rowIndex 2.
            rowIndex = rowCount - 1;

            // The row ID prefixes every field ID, identifies the row to the field factory and
            // calculations, and is compared with the section's GiveFocusToRowWithID.
            ID = rowInstance.RowInstanceID;

            // Check if we should add a row count cell (the first cell in a row instance which contains the row number).
            if (coreDataGrid.ShowRowNumber)
            {
                // Added before any field cell, so the number appears in the first column.
                this.Cells.Add(GetRowCountCell(rowCount));
            }

            // Advances only for columns that reach the end of the loop body and is used to look up
            // the matching template column for integration values.
            int position = 0;
            Dictionary<string, Field> viewerFieldsByID = new Dictionary<string, Field>();
            // Counts columns visited so far; together with the row count and the column count it
            // detects the last column of the last row.
            int visibleRowColumnCount = 0;
            int visibleRowInstanceCount = coreDataGrid.GetRowInstanceCount(viewerModel.ViewerContext.CoreModel);
            int rowColumnCount = this.coreDataGrid.RowTemplate.RowColumns.Count();
            // Set when a field's tab index equals the section's current focused tab index, so the
            // next enabled input field in this row receives focus.
            bool makeNextFieldFirstVisitableTabField = false;
            string focusUniqueFocusFieldID = null;
            foreach (RowColumn rowColumn in coreDataGrid.RowTemplate.RowColumns)           
            {
                eDocument.Controls.Field coreField = rowColumn.Field;

                coreField.UseRelativePositioning = true;

                bool countTab = false;
                visibleRowColumnCount++;

                if (coreField is eDocument.Controls.InputField)
                {
                    // Check if the field should draw it's own caption, we don't want input
                    // fields within grids to draw any caption.
                    ((eDocument.Controls.InputField)coreField).ShowBuiltInCaption = false;

                    if (CoreRowInstance != null)
                    {
                        // The row instance has been evaluated since it comes from the
                        // CoreRowContainer in RowContainer.AddRow().
                        if (viewerModel != null)
                        {
                            // Each input field adds one to TabsToAdd except the one in the last
                            // column of the last row; with three rows of two input columns, five
                            // tabs are counted.
                            countTab = true;
                            // Skip the last tab - we do not want to have the tab counter added if the last tab will be skipped
                            if (rowCount == visibleRowInstanceCount && visibleRowColumnCount == rowColumnCount)
                                countTab = false;
                        }
                    }
                }

                // A null result means the core field has no Web Forms control, which is handled
                // just below.
                Field viewerField = ViewerFieldFactory.GetViewerField(coreField, viewerModel, new FieldIdentificator(ID), true);
                // A core field with no Web Forms control is not drawn: its column keeps an empty cell.
                if (viewerField == null)
                {
                    Cells.Add(new TableCell());
                    continue;
                }

                // Counted only after the null check, so a column without a viewer field adds no
                // tab.
                if (countTab)
                {
                    if (viewerModel != null)
                        viewerModel.TabsToAdd++;
                }

                // Prefix the ID of the field so that the ID is unique
                viewerField.ID = rowInstance.RowInstanceID + "_" + viewerField.ID;

                // Dictionary.Add throws if two columns of the template share the same InnerGuid.
                viewerFieldsByID.Add(rowInstance.RowInstanceID + "_" + viewerField.CoreField.InnerGuid, viewerField);

                // We need to checked if the field is registered for some events captured by
                // some other field within the row instance.
                if (viewerField is IEventListener)
                {
                    IEventListener listener = viewerField as IEventListener;

                    if (listener.FieldToListenToInnerGuid != null)
                    {
                        foreach (string fieldToListenToInnerGuid in listener.FieldToListenToInnerGuid)
                        {
                            string innerGuid = rowInstance.RowInstanceID + "_" + fieldToListenToInnerGuid;

                            if (viewerFieldsByID.ContainsKey(innerGuid))
                            {
                                Field fieldToListenTo = viewerFieldsByID[innerGuid];

                                if (fieldToListenTo != null)
                                {
                                    listener.RegisterEventListener(fieldToListenTo);
                                }
                            }
                        }
                    }
                }

                // Required input fields get the error CSS class when the caller asks for the row
                // to be marked.
                if (markRow)
                {
                    InputField inputField = viewerField as InputField;

                    if (inputField != null && inputField.CoreInputField.Required)
                    {
                        inputField.InnerCssClass = viewerModel.CssClassError;
                    }
                }

                // Non-visual fields get no cell but are still recorded and registered below.
                if (!(coreField is INonVisual))
                {
                    TableCell cell = new TableCell();
                    cell.ID = null;

                    eDocument.Controls.DataLabel dataLabel = coreField as eDocument.Controls.DataLabel;

                    if (dataLabel != null)
                    {

                        if (dataLabel.InputTextAlignment != null)
                        {
                            // Alignment names are compared case-insensitively; any other value
                            // keeps the cell's default alignment.
                            if (string.Compare(dataLabel.InputTextAlignment, "LEFT", true) == 0)
                            {
                                cell.HorizontalAlign = HorizontalAlign.Left;
                            }
                            else if (string.Compare(dataLabel.InputTextAlignment, "RIGHT", true) == 0)
                            {
                                cell.HorizontalAlign = HorizontalAlign.Right;
                            }
                            else if (string.Compare(dataLabel.InputTextAlignment, "CENTER", true) == 0)
                            {
                                cell.HorizontalAlign = HorizontalAlign.Center;
                            }
                        }
                    }

                    cell.Wrap = true;

                    // A sub-heading row stretches each cell across all template columns.
                    if (CoreRowInstance.IsSubHeading)
                    {
                        cell.ColumnSpan = coreDataGrid.RowTemplate.RowColumns.Count();
                    }

                    Cells.Add(cell);

                    // According to MSDN you are required to add the server control as a child control to a table cell that is a child control of attached TableRow
                    cell.Controls.Add(viewerField);
                }

                viewerField.ParentFieldContainer = viewerDataGrid;
                viewerFields.Add(viewerField);

                // Calculation fields are also collected for SaveValue and get one more cell
                // appended to the row holding the field.
                if (coreField is eDocument.Controls.Calculation.Calculation)
                {
                    coreCalculations.Add(coreField);

                    TableCell newCell = new TableCell();
                    newCell.ID = null;
                    Cells.Add(newCell);
                    newCell.Controls.Add(viewerField);
                }

                viewerField.IsDataGridContained = true;
                viewerField.ParentRowInstance = this;
                // The grid-wide key is row ID plus InnerGuid with no separator; an existing entry
                // is kept rather than replaced.
                if (!viewerDataGrid.ViewerFields.Contains(this.ID + viewerField.CoreField.InnerGuid))
                {
                    viewerDataGrid.ViewerFields.Add(this.ID + viewerField.CoreField.InnerGuid, viewerField);
                }

                // Only the first qualifying input field is taken; later fields leave the choice
                // unchanged.
                if (_focusField == null)
                {
                    if (viewerField is InputField)
                    {
                        // If the field is disabled then by default it will be skipped
                        // by the browser when tabbing.
                        //
                        // This is an issue because the application needs to give focus to
                        // fields after the data has been loaded in order to ensure the
                        // document is ready for the user.
                        //
                        // This is relevant for instance regarding automatic capitalization.
                        //
                        // We therefore DO NOT set the focus to disabled fields.
                        if (viewerField.CoreField != null && viewerField.CoreField is eDocument.Controls.IDisableable)
                        {
                            eDocument.Controls.IDisableable coreField1 = ((eDocument.Controls.IDisableable)viewerField.CoreField);
                            if (coreField1.Enabled)
                            {
                                _focusField = (InputField)viewerField;
                            }
                        }
                        else
                        {
                            _focusField = (InputField)viewerField;
                        }
                    }
                }

                // Hands the template field's InnerGuid at the current position to the viewer field
                // for loading integration values.
                if (coreDataGrid.RowTemplate != null && coreDataGrid.RowTemplate.RowColumns != null && coreDataGrid.RowTemplate.RowColumns.Count() > position)
                {
                    RowColumn rowColumnLocal = coreDataGrid.RowTemplate.RowColumns.ElementAt(position);

                    if (rowColumnLocal != null && rowColumnLocal.Field != null)
                    {
                        viewerField.LoadIntegrationFieldValuesForFieldWithID = rowColumnLocal.Field.InnerGuid;
                    }
                }

                // The focus search stops once a field is found, never runs on the summary page,
                // and only considers enabled input fields in the row the section wants to focus. A
                // field wins if its InnerGuid matches the section's target or if the flag was set
                // by an earlier field. With a current focused tab index of 4 and fields with tab
                // indexes 3, 4 and 5, the field with 4 sets the flag and the field with 5 gets
                // focus.
                if (string.IsNullOrEmpty(focusUniqueFocusFieldID))
                {   
                    if (!ViewerContext.IsShowingSummaryPage)
                    {
                        if (viewerField is InputField && ((InputField)viewerField).Enabled)
                        {
                            if (coreField != null)
                            {
                                if (viewerModel.ViewerSection != null)
                                {                             
                                    if (ID == viewerModel.ViewerSection.GiveFocusToRowWithID)
                                    {
                                        eDocument.Controls.InputField coreInputField = coreField as eDocument.Controls.InputField;

                                        if (coreInputField != null)
                                        {
                                            if (coreField.InnerGuid == viewerModel.ViewerSection.GiveFocusToFieldWithID || makeNextFieldFirstVisitableTabField)
                                            {
                                                // The field is the row has to be focusable in order to
                                                // get focus
                                                eDocument.Controls.IDisableable disabledField = coreInputField as eDocument.Controls.IDisableable;

                                                // A file box may take focus even when it is not an
                                                // enabled disableable field.
                                                if ((disabledField != null && disabledField.Enabled) || coreInputField is eDocument.Controls.FileBox)
                                                {
                                                    focusUniqueFocusFieldID = ((InputField)viewerField).UniqueFocusFieldID;
                                                }
                                            }

                                            // Keep track of the which fields index in the section - 
                                            // if there are more than two input types with the same focused tab index, we want to make sure
                                            // the field with wrong tab index won't become the focused field!
                                            else if (!String.IsNullOrEmpty(viewerModel.ViewerSection.CurrentFocusedFieldTabIndex))
                                            {
                                                // Convert.ToInt32 throws if the stored tab index is
                                                // not a whole number.
                                                if (coreInputField != null && coreInputField.TabIndex == Convert.ToInt32(viewerModel.ViewerSection.CurrentFocusedFieldTabIndex))
                                                    makeNextFieldFirstVisitableTabField = true;
                                            }
                                        }
                                    }
                                }                                
                            }
                        }
                    }                    
                }

                position++;
            }

            // focus unique setting
            if (!string.IsNullOrEmpty(focusUniqueFocusFieldID))
                viewerModel.ViewerSection.GiveFocusToFieldWithID = UpdateUniqueFieldID(focusUniqueFocusFieldID);

            // If no move up and down buttons or delete button are to be drawn then
            // don't add the cells used for it.
            bool evaluationPassed = ((eDocument.Controls.InputField)coreDataGrid).EvaluateEnabled(viewerModel.ViewerContext.CoreModel, null);

            // The up and down cells follow the field cells, and the row's position decides whether
            // each button is active.
            if (coreDataGrid.EnableMoveUpDown && evaluationPassed)
            {
                Cells.Add(GetMoveUpCell(rowCount, visibleRowInstanceCount));
                Cells.Add(GetMoveDownCell(rowCount, visibleRowInstanceCount));
            }

            // The delete cell, when present, is always the last cell of the row.
            if (coreDataGrid.EnableDelete && evaluationPassed)
            {
                Cells.Add(GetDeleteRowCell());
            }
        }

        /// <summary>
        /// Runs only when the row has calculations and the grid has a footer row. For each Number
        /// unit of every calculation column it finds the unit's source field by template index and
        /// adds an onChange attribute calling javaScriptFunctionName to that field in this row. The
        /// template index is used directly as the position in ViewerFields.
        /// </summary>
        public void PostProcessCalculations(string javaScriptFunctionName)
        {
            if (CoreCalculations.Count != 0)
            {
                if (CoreRowInstance.ParentDataGrid.ContainsFooterRow())
                {

                    foreach (RowColumn rowColumn in (CoreRowInstance.ParentDataGrid.RowTemplate.RowColumns))
                    {
                        if (rowColumn.Field is eDocument.Controls.Calculation.Calculation)
                        {
                            eDocument.Controls.Calculation.Calculation currentCoreCalculationInstance = (eDocument.Controls.Calculation.Calculation)rowColumn.Field;

                            for (int i = 0; i < currentCoreCalculationInstance.CalculationUnits.Count; i++)
                            {
                                if (currentCoreCalculationInstance.CalculationUnits[i] is eDocument.Controls.Calculation.Number)
                                {
                                    eDocument.Controls.Calculation.Number number = (eDocument.Controls.Calculation.Number)currentCoreCalculationInstance.CalculationUnits[i];
                                    eDocument.Controls.Field coreField = number.SourceField;
                                    int index = CoreRowInstance.ParentDataGrid.RowTemplate.GetIndexOfField(coreField);
                                    Field viewerRowField = (Field)ViewerFields[index];

                                    // If the field isn't an input box, there is no client object created, that can invoke the function.
                                    if (viewerRowField is InputField)
                                    {
                                        ((InputField)viewerRowField).AddInnerAttribte("onChange", javaScriptFunctionName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts an underscore and the grid's Id right after the first occurrence of the section
        /// ID; with section S and grid G, xS_f becomes xS_G_f. The input must contain the section
        /// ID, and it is returned unchanged when there is no section.
        /// </summary>
        private string UpdateUniqueFieldID(string uniqueFieldID)
        {
            if (viewerModel.ViewerSection != null)
            {
                string outerGuid = ((eDocument.Controls.Field)coreDataGrid).Id;
                string viewerSectionID = viewerModel.ViewerSection.ID;
                int lengthOfViewerSectionID = viewerSectionID.Length;

                int indexOfViewerSection = uniqueFieldID.IndexOf(viewerSectionID);

                uniqueFieldID = uniqueFieldID.Insert(indexOfViewerSection + lengthOfViewerSectionID, "_" + outerGuid);

                return uniqueFieldID;
            }

            return uniqueFieldID;
        }

        /// <summary>
        /// Shows the one-based row number aligned to the top of the cell.
        /// </summary>
        private static TableCell GetRowCountCell(int rowCount)
        {
            TableCell cell = new TableCell();

            cell.Text = rowCount.ToString();
            cell.VerticalAlign = VerticalAlign.Top;

            return cell;
        }

        /// <summary>
        /// The tooltip comes from the grid's own text or, when that is null, from the
        /// Row_DeleteText resource in the model's UI culture. When the grid forbids removing rows,
        /// the button is disabled with the disabled image and no click handler; otherwise a click
        /// raises Delete.
        /// </summary>
        private TableCell GetDeleteRowCell()
        {
            TableCell cell = new TableCell();

            cell.VerticalAlign = VerticalAlign.Middle;

            string deleteRowItemText = coreDataGrid.DeleteRowItemText;

            if (deleteRowItemText == null)
                deleteRowItemText = TextProperties.ResourceManager.GetString("Row_DeleteText", new CultureInfo(viewerModel.ViewerContext.CoreModel.EffectiveUICulture));

            ImageButton deleteRowButton = new ImageButton();


            if (!coreDataGrid.CanRemoveRowInstances(viewerModel.ViewerContext.CoreModel, null))
            {
                deleteRowButton.Enabled = false;
                deleteRowButton.ImageUrl = viewerModel.DeleteRowDisabledImageUrl;
            }
            else
            {
                deleteRowButton.ImageUrl = viewerModel.DeleteRowImageUrl;
                deleteRowButton.ToolTip = deleteRowItemText;
                deleteRowButton.Click += new ImageClickEventHandler(Button_Click);

            }
            cell.Controls.Add(deleteRowButton);

            return cell;
        }

        /// <summary>
        /// Enabled for every row but the first, since rowCount 1 has nothing above it; the disabled
        /// button has no tooltip or handler.
        /// </summary>
        private TableCell GetMoveUpCell(int rowCount, int rows)
        {
            string toolTip = TextProperties.ResourceManager.GetString("MoveUp", new CultureInfo(viewerModel.ViewerContext.CoreModel.EffectiveUICulture));

            ImageButton button = new ImageButton();

            if (rowCount > 1)
            {
                button.ImageUrl = viewerModel.MoveUpImageUrl;
                button.ToolTip = toolTip;
                button.Click += new ImageClickEventHandler(Button_MoveUp_Click);
            }
            else
            {
                button.ImageUrl = viewerModel.MoveUpDisabledImageUrl;
                button.Enabled = false;
            }

            TableCell cell = new TableCell();
            cell.VerticalAlign = VerticalAlign.Middle;
            cell.Controls.Add(button);

            return cell;
        }

        /// <summary>
        /// Enabled while rowCount is below the number of rows, so with three rows only rows 1 and 2
        /// can move down.
        /// </summary>
        private TableCell GetMoveDownCell(int rowCount, int rows)
        {
            string toolTip = TextProperties.ResourceManager.GetString("MoveDown", new CultureInfo(viewerModel.ViewerContext.CoreModel.EffectiveUICulture));

            ImageButton button = new ImageButton();

            if (rowCount < rows)
            {
                button.ImageUrl = viewerModel.MoveDownImageUrl;
                button.ToolTip = toolTip;
                button.Click += new ImageClickEventHandler(Button_MoveDown_Click);
            }
            else
            {
                button.Enabled = false;
                button.ImageUrl = viewerModel.MoveDownDisabledImageUrl;
            }

            TableCell cell = new TableCell();
            cell.VerticalAlign = VerticalAlign.Middle;
            cell.Controls.Add(button);

            return cell;
        }

        /// <summary>
        /// Only the first control of each cell is checked, so the row-number and button cells are
        /// passed over. Each input field gets this row's identificator before saving so its value
        /// is stored against this row. Calculations run last so they read the values just saved.
        /// </summary>
        public void SaveValue()
        {
            if (!IsMarkedForDeletion)
            {
                ICoreModel model = viewerModel.ViewerContext.CoreModel;

                for (int i = 0; i < Cells.Count; i++)
                {
                    TableCell cell = Cells[i];

                    if (cell.Controls.Count > 0)
                    {
                        object o = cell.Controls[0];
                        InputField inputField = o as InputField;

                        if (inputField != null)
                        {
                            inputField.ContainerIdentificator = new FieldIdentificator(this.ID);
                            inputField.SaveValue();
                        }
                    }
                }

                CalculationsUpdateOutputFields();
            }
        }

        /// <summary>
        /// Each calculation writes its results for this row, identified by the row ID.
        /// </summary>
        private void CalculationsUpdateOutputFields()
        {
            if (CoreCalculations != null)
            {
                if (CoreCalculations.Count != 0)
                {
                    foreach (eDocument.Controls.Calculation.Calculation current in CoreCalculations)
                    {
                        current.UpdateOutputFields(viewerModel.ViewerContext.CoreModel, new FieldIdentificator(this.ID));
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the core row instance using the viewer's core model.
        /// </summary>
        public bool IsEmpty()
        {
            return CoreRowInstance.IsEmpty(viewerModel.ViewerContext.CoreModel);
        }

        public bool IsModified()
        {
            return CoreRowInstance.IsModified(viewerModel.ViewerContext.CoreModel, null);
        }

        /// <summary>
        /// An empty row passes unless ForceValidate is set. Every input field is validated without
        /// stopping at the first failure, so each field gets its own error state, and a nested grid
        /// also validates each of its rows. The result is false if any check failed.
        /// </summary>
        public bool Validate()
        {
            bool success = true;

            if (!this._forceValidate && IsEmpty())
            {
                // If this is an empty row instance then we don't want to validate it since
                // the validation method of the row handles validation of all fields.
                // This means that the row isn't validated 3 times - which will make
                // fields focus last (fields which validate last gets their validated flag set
                // before validation, hence clearing their error border).
                return true;
            }

            for (int i = 0; i < ViewerFields.Count; i++)
            {
                if (ViewerFields[i] is InputField)
                {
                    if (!((InputField)ViewerFields[i]).Validate())
                    {
                        success = false;
                    }

                    if (ViewerFields[i] is DataGrid)
                    {
                        DataGrid dataGrid = (DataGrid)ViewerFields[i];
                        var rows = dataGrid.RowInstances;

                        foreach (RowInstance row in rows)
                        {
                            if (!row.Validate())
                            {
                                success = false;
                            }
                        }
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// The three click handlers only forward the button's event arguments to the matching row
        /// event.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            OnDelete(e);
        }

        private void Button_MoveUp_Click(object sender, EventArgs e)
        {
            OnMoveUp(e);
        }

        private void Button_MoveDown_Click(object sender, EventArgs e)
        {
            OnMoveDown(e);
        }
    }
}
