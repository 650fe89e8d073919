/*
 * Lays a page's fields out in a plain HTML table whose columns are the distinct sorted X positions
 * and whose rows are the distinct sorted Y positions of those fields. Set places each viewer field
 * in the cell matching its core field's position and records it once. SaveValue and Validate then
 * go over the recorded fields in the order they were set. Validate remembers which child to focus
 * on error.
 */
using eDocument.Controls;
using eDocument.DOM;
using System.Collections.Generic;
using System.Linq;
using WebTable = System.Web.UI.WebControls.Table;
using WebTableRow = System.Web.UI.WebControls.TableRow;
using WebTableCell = System.Web.UI.WebControls.TableCell;

namespace eDocument.Viewer.Controls.Fields
{
    internal sealed class Table : WebTable, ISaveableField, IValidationable, IFocusable
    {
        private readonly eDocument.DOM.Section _page;

        private List<Range> _xpos;
        private List<Range> _ypos;
        private WebTableCell[,] _cells;

        /// <summary>
        /// Holds only fields added through Set, in the order they were added.
        /// </summary>
        private readonly List<Field> _fields;
        public List<Field> Fields { get { return _fields; } }

        /// <summary>
        /// The grid is built immediately from the page's fields, so fields added to the page later
        /// have no cell.
        /// </summary>
        public Table(eDocument.DOM.Section page)
        {
            if (page == null) throw new System.ArgumentNullException("page");

            _fields = new List<Field>();
            _page = page;
            _xpos = new List<Range>();
            _ypos = new List<Range>();

            CreateTable();
        }

        private void CreateTable()
        {

            foreach (eDocument.Controls.Field field in _page.Fields)
            {
                if (!_xpos.Contains(field.XPos)) _xpos.Add(field.XPos);
                if (!_ypos.Contains(field.YPos)) _ypos.Add(field.YPos);

            }

            // Positions are sorted ascending with Range's default ordering; X positions 30, 10, 30
            // give columns [10, 30], so a field at 30 goes into column 1.
            var xs = _xpos = _xpos.OrderBy(i => i).ToList();
            var ys = _ypos = _ypos.OrderBy(i => i).ToList();

            _cells = new WebTableCell[_ypos.Count, _xpos.Count];

            for (int y = 0; y < ys.Count(); y++)
            {
                var row = new WebTableRow();
                Rows.Add(row);

                for (int x = 0; x < xs.Count(); x++)
                {
                    var cell = new WebTableCell();
                    cell.CssClass = "relativeTableTD";

                    _cells[y, x] = cell;
                    row.Cells.Add(cell);
                }
            }
        }

        /// <summary>
        /// The field's positions must be among those collected from the page, since IndexOf returns
        /// -1 for an unknown position and the array access then throws.
        /// </summary>
        public WebTableCell GetCellForField(eDocument.Controls.Field field)
        {
            return _cells[_ypos.IndexOf(field.YPos), _xpos.IndexOf(field.XPos)];
        }

        public void SaveValue()
        {
            foreach (Field field in _fields)
            {
                ISaveableField saveable = field as ISaveableField;

                if (saveable != null) saveable.SaveValue();
            }
        }

        public bool CanHaveFocus
        {
            get { return true; }
        }

        /// <summary>
        /// Null, until a child requires focus.
        /// </summary>
        public string GiveFocusToFieldWithInnerGuidOnError
        {
            get;
            set;
        }

        public ValidateResult Validate()
        {
            bool isValid = true;

            foreach (Field field in _fields)
            {
                IValidationable validate = field as IValidationable;

                if (validate != null)
                {
                    ValidateResult result = validate.Validate();

                    if (!result.IsValid)
                    {
                        // Only the first failing focusable child sets the focus target. The value
                        // is not cleared here, so a later call keeps a target set earlier.
                        if (GiveFocusToFieldWithInnerGuidOnError == null && validate.CanHaveFocus) GiveFocusToFieldWithInnerGuidOnError = validate.GiveFocusToFieldWithInnerGuidOnError;
                        isValid = false;
                    }
                }
            }

            return new ValidateResult() { IsValid = isValid };
        }

        public void Set(Field viewerField)
        {
            WebTableCell cell = GetCellForField(viewerField.CoreField);

            // A field already in the cell is neither added again nor recorded twice; fields
            // sharing a position share a cell.
            if (!cell.Controls.Contains(viewerField))
            {
                cell.Controls.Add(viewerField);
                _fields.Add(viewerField);
            }
        }
    }
}
