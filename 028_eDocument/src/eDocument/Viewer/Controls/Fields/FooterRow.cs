/*
 * Builds and manages the footer row of a data grid in the viewer. Construct lays out one table
 * cell per displayed column: an optional row-number cell, then for each row-template column either
 * a cell holding the footer's viewer field or an empty cell, then an optional delete cell. A
 * footer cell also gets a calculation when the grid has rows. cellCount records the cells added,
 * and SaveValue and GetInputField walk only the inner range it bounds. Validate checks each footer
 * field against the model and registers a validator for each failure.
 */
using System;
using System.Linq;
using System.Collections;

using Common.Logging;

using eDocument.Controls;
using eDocument.Controls.Calculation;
using eDocument.Viewer.Controls.Validators;
using eDocument.Viewer.Model;
using System.Collections.Generic;

namespace eDocument.Viewer.Controls.Fields
{
    internal class FooterRow : System.Web.UI.WebControls.TableRow
    {
        /// <summary>
        /// When set, Construct empties the cells, the cell count and the field list before
        /// rebuilding, so a second Construct on the same row does not add cells twice.
        /// </summary>
        private bool _isPostConstruct;
        internal bool IsPostConstruct
        {
            get { return _isPostConstruct; }
            set { _isPostConstruct = value; }
        }
        #region Fields
        private eDocument.Viewer.Model.ViewerModel viewerModel;
        /// <summary>
        /// Viewer fields created for footer columns, in column order; each is also registered in
        /// the grid's ViewerFields under this row's ID plus the field's InnerGuid.
        /// </summary>
        private ArrayList viewerFields;

        /// <summary>
        /// Copied from the core grid in Construct; SaveValue and GetInputField use them to skip the
        /// first and last cells.
        /// </summary>
        private bool isShowingRowNumber;
        private bool isEnablingDelete;
        /// <summary>
        /// Counts the cells Construct added and bounds the loops in SaveValue and GetInputField.
        /// </summary>
        private int cellCount;
        
        private eDocument.Controls.FooterRow coreFooterRow;
        private eDocument.Controls.DataGrid coreDataGrid;
        #endregion Fields

        #region Properties
        public ArrayList ViewerFields
        {
            get { return this.viewerFields;  }
        }

        public eDocument.Controls.FooterRow CoreFooterRow
        {
            get { return this.coreFooterRow; }
        }

        /// <summary>
        /// Holds the calculation of the last footer column that received one in Construct; null if
        /// none did.
        /// </summary>
        private eDocument.Controls.Calculation.Calculation _calculation;
        public eDocument.Controls.Calculation.Calculation Calculation
        {
            get { return _calculation; }
        }
        #endregion Properties

        #region Constructor
        public FooterRow(eDocument.Viewer.Model.ViewerModel viewerModel)
        {
            this.viewerModel = viewerModel;
            this.viewerFields = new ArrayList();
        }
        #endregion Constructor

        #region Methods
        #region Declaring

        public void Construct(DataGrid viewerDataGrid)
        {
            this.coreDataGrid = (eDocument.Controls.DataGrid)viewerDataGrid.CoreField;
            this.coreFooterRow = coreDataGrid.FooterRow;
            this.isShowingRowNumber = coreDataGrid.ShowRowNumber;
            this.isEnablingDelete = coreDataGrid.EnableDelete;

            if (IsPostConstruct)
            {
                this.Cells.Clear();
                this.cellCount = 0;
                viewerFields.Clear();
            }

            if (coreDataGrid.ShowRowNumber)
            {
                this.Cells.Add(new System.Web.UI.WebControls.TableCell());
                this.cellCount++;
            }

            // Holds the row-template position of each footer column that has a row column.
            ArrayList columnIndeces = GetFooterColumnIndeces();
            // MoveNext runs once here so Current is the first footer column, then once per matched
            // row column. The nth matched row column is therefore paired with the nth footer
            // column, which requires footer columns to appear in the same order as their row
            // columns.
            IEnumerator footerColumns = this.coreFooterRow.FooterColumns.GetEnumerator();
            footerColumns.MoveNext();
            for (int rc = 0; rc < coreDataGrid.RowTemplate.RowColumns.Count(); rc++)
            {
                eDocument.Controls.RowColumn rowColumn = coreDataGrid.RowTemplate.RowColumns.ElementAt(rc);
                if (columnIndeces.Contains(rc))
                {
                    eDocument.Controls.FooterColumn c = (eDocument.Controls.FooterColumn)footerColumns.Current;
                    // Only a footer column with a field, whose row column also has a field, gets a
                    // viewer field; otherwise the cell stays empty but is still counted.
                    if (c.Field != null && c.RowColumn != null && c.RowColumn.Field != null)
                    {
                        // Footer fields are laid out relative to their cell, and input fields lose
                        // their built-in caption.
                        c.Field.UseRelativePositioning = true;
                        if (c.Field is eDocument.Controls.InputField)
                        {
                            ((eDocument.Controls.InputField)c.Field).ShowBuiltInCaption = false;
                        }

                        System.Web.UI.WebControls.TableCell tableCell = new System.Web.UI.WebControls.TableCell();
                        tableCell.ID = null;
                        this.Cells.Add(tableCell);
                        Field viewerField = ViewerFieldFactory.GetViewerField(c.Field, viewerModel, null, true);
                        #region Fix for PRIRORO-351
                        // A data label's alignment is copied to its cell, compared
                        // case-insensitively, so "right" and "RIGHT" both right-align; any other
                        // value leaves the default.
                        if (c.Field is eDocument.Controls.DataLabel)
                        {
                            eDocument.Controls.DataLabel dataLabel = (eDocument.Controls.DataLabel)c.Field;
                            if (dataLabel.InputTextAlignment != null)
                            {
                                if (string.Compare(dataLabel.InputTextAlignment, "LEFT", true) == 0)
                                {
                                    tableCell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                                }
                                else if (string.Compare(dataLabel.InputTextAlignment, "RIGHT", true) == 0)
                                {
                                    tableCell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                                }
                                else if (string.Compare(dataLabel.InputTextAlignment, "CENTER", true) == 0)
                                {
                                    tableCell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                                }
                            }
                        }
                        #endregion
                        viewerField.ParentFieldContainer = viewerDataGrid;
                        tableCell.Controls.Add(viewerField);
                        this.viewerFields.Add(viewerField);
                        // An existing key is left in place, so rebuilding does not register the
                        // field a second time.
                        if (!viewerDataGrid.ViewerFields.Contains(this.ID + viewerField.CoreField.InnerGuid))
                        {
                            viewerDataGrid.ViewerFields.Add(this.ID + viewerField.CoreField.InnerGuid, viewerField);
                        }

                        // A calculation is added only when the grid has at least one row instance
                        // in the model and the row column's field is an input.
                        Int32 rowInstanceCount = this.coreDataGrid.GetRowInstanceCount(this.viewerModel.ViewerContext.CoreModel);
                        if (rowInstanceCount > 0)
                        {
                            IInput iinput = rowColumn.Field as IInput;
                            if (iinput != null)
                            {
                                eDocument.Controls.Calculation.Calculation fcalc = c.GetCalculation(viewerModel.ViewerContext.CoreModel, null);
                                _calculation = fcalc;
                                Field viewerCalc = ViewerFieldFactory.GetViewerField(fcalc, viewerModel, null, true);
                                viewerCalc.IsDataGridContained = true;
                                ((JavaScriptLogic)viewerCalc).IsDataGridFooterCalculation = true;
                                viewerCalc.ParentFieldContainer = viewerDataGrid;

                                if (!viewerDataGrid.ViewerFields.Contains(this.ID + viewerCalc.CoreField.InnerGuid))
                                {
                                    viewerDataGrid.ViewerFields.Add(this.ID + viewerCalc.CoreField.InnerGuid, viewerCalc);
                                }

                                tableCell.Controls.Add(viewerCalc);

                                if (viewerDataGrid.RowInstances != null)
                                {
                                    for (int i = 0; i < viewerDataGrid.RowInstances.Count; i++)
                                    {
                                        RowInstance r = viewerDataGrid.RowInstances[i] as RowInstance;
                                        if (r != null)
                                        {
                                            // Each row instance receives this footer calculation's
                                            // JavaScript function name through
                                            // PostProcessCalculations.
                                            r.PostProcessCalculations(fcalc.GetJavaScriptFunctionName(viewerCalc.ContainerIdentificator));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.Cells.Add(new System.Web.UI.WebControls.TableCell());
                    }
                    footerColumns.MoveNext();
                    this.cellCount++;
                }
                else
                {
                    // An unmatched column adds an empty cell unless it is invisible; a matched
                    // column gets a cell whether or not it is visible.
                    if (rowColumn != null && !rowColumn.Visible)
                    { /*do nothing if the column is not visible*/ }
                    else
                    {
                        this.Cells.Add(new System.Web.UI.WebControls.TableCell());
                        this.cellCount++;
                    }
                }
            }

            if (coreDataGrid.EnableDelete)
            {
                this.Cells.Add(new System.Web.UI.WebControls.TableCell());
                this.cellCount++;
            }
        }

        /// <summary>
        /// Also refreshes coreFooterRow from the grid. IndexOf returns -1 for a row column that is
        /// not in the template, and -1 matches no loop position.
        /// </summary>
        private ArrayList GetFooterColumnIndeces()
        {
            ArrayList indeces = new ArrayList();
            this.coreFooterRow = this.coreDataGrid.FooterRow;
            foreach (eDocument.Controls.FooterColumn footerColumn in this.coreFooterRow.FooterColumns)
            {
                if (footerColumn.RowColumn != null)
                {
                    int i = this.coreDataGrid.RowTemplate.RowColumns.ToList().IndexOf(footerColumn.RowColumn);
                    indeces.Add(i);
                }
            }

            return indeces;
        }
        #endregion Declaring

        /// <summary>
        /// Saves only the inner cells. The start skips the row-number cell; the end drops one cell
        /// when the delete cell is on.
        /// </summary>
        public void SaveValue()
        {
            if (this.Cells != null && this.Cells.Count > 0)
            {
                int startAt = 0;
                // Example: with row numbers and delete on, and three row columns with a footer on
                // the middle one, the cells are number, empty, field, empty, delete; cellCount is
                // 5 and the loop visits indices 1 to 3.
                int stopAt = this.cellCount;
                if (this.isShowingRowNumber)
                {
                    startAt = 1;
                }

                if (this.isEnablingDelete)
                {
                    stopAt = this.cellCount - 1;
                }
                for (int i = startAt; i < stopAt; i++)
                {
                    System.Web.UI.WebControls.TableCell tableCell = this.Cells[i];
                    if (tableCell.Controls.Count > 0)
                    {
                        // Only a cell's first control is checked, which is the viewer field
                        // Construct put there; a calculation added after it is skipped, as are
                        // non-input fields.
                        if (tableCell.Controls[0] is Field)
                        {
                            Field viewerField = (Field)tableCell.Controls[0];
                            InputField viewerInputField = viewerField as InputField;
                            if (viewerInputField != null)
                            {
                                viewerInputField.SaveValue();
                            }
                        }
                    }
                }
            }
        }

        #region InputField
        /// <summary>
        /// Finds the input field whose core field is the given one, compared by reference, within
        /// the same inner range as SaveValue; returns the last match, or null.
        /// </summary>
        private InputField GetInputField(eDocument.Controls.Field coreField)
        {
            InputField inputField = null;
            if (this.Cells != null && this.Cells.Count > 0)
            {
                int startAt = 0;
                int stopAt = this.cellCount;
                if (this.isShowingRowNumber)
                {
                    startAt = 1;
                }

                if (this.isEnablingDelete)
                {
                    stopAt = this.cellCount - 1;
                }
                for (int i = startAt; i < stopAt; i++)
                {
                    System.Web.UI.WebControls.TableCell tableCell = this.Cells[i];
                    if (tableCell.Controls.Count > 0)
                    {
                        if (tableCell.Controls[0] is Field)
                        {
                            Field viewerField = (Field)tableCell.Controls[0];
                            InputField viewerInputField = viewerField as InputField;
                            if (viewerInputField != null && viewerInputField.CoreField == coreField)
                            {
                                inputField = viewerInputField;
                            }
                        }
                    }
                }
            }

            return inputField;
        }
        #endregion InputField

        /// <summary>
        /// Each failing footer field adds a validator to the model. The return value is false if
        /// any validatable column fails.
        /// </summary>
        public bool Validate()
        {
            bool isValid = true;
            if (this.CoreFooterRow.FooterColumns != null)
            {
                for (int i = 0; i < this.CoreFooterRow.FooterColumns.Count; i++)
                {
                    eDocument.Controls.FooterColumn footerColumn = this.CoreFooterRow.FooterColumns[i] as eDocument.Controls.FooterColumn;
                    if (footerColumn != null && footerColumn.Field != null)
                    {
                        eDocument.Controls.IValidationable iField = footerColumn.Field as eDocument.Controls.IValidationable;
                        if (iField != null)
                        {
                            // A fresh request is built per field from the viewer model's
                            // validation mode, its core model and the iterator's document.
                            ValidateRequest request = new ValidateRequest(this.viewerModel.ValidationMode, this.viewerModel.ViewerContext.CoreModel, this.viewerModel.ViewerContext.Iterator.Document);
                            request.Model = this.viewerModel.ViewerContext.CoreModel;
                            request.ValidationMode = this.viewerModel.ValidationMode;
                            ValidateResult result = iField.Validate(request);
                            // Once any field fails, isValid stays false, but the loop goes on so
                            // every failing field gets its own validator.
                            isValid = isValid && result.IsValid;
                            if (!result.IsValid)
                            {
                                eDocument.Viewer.Controls.Validators.BaseValidator baseValidator = new eDocument.Viewer.Controls.Validators.BaseValidator(viewerModel);
                                baseValidator.ErrorMessage = result.ErrorMessage;                                
                                // This is null when no input field in this row belongs to the
                                // failing core field.
                                baseValidator.FieldToValidate = this.GetInputField(footerColumn.Field);
                                viewerModel.AddValidator(baseValidator);
                            }
                        }
                    }
                }
            }

            return isValid;
        }
        #endregion Methods
    }
}
