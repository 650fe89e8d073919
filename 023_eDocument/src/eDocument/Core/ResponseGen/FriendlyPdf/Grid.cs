/*
 * Holds grid content as untyped lists. A DataGrid keeps its rows in DataGridRows together with a
 * MaxRows value, and each DataGridRow keeps its fields in DataGridRowFields. Both constructors
 * start with empty lists, so callers can add items at once.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    class DataGrid : ContentItem
    {
        /// <summary>
        /// ArrayList is untyped, so readers must cast each element.
        /// </summary>
        private ArrayList _dataGridRows;

        public ArrayList DataGridRows
        {
            get { return _dataGridRows; }
            set { _dataGridRows = value; }
        }

        private int _maxRows;

        public int MaxRows
        {
            get { return _maxRows; }
            set { _maxRows = value; }
        }

        public DataGrid()
        {
            DataGridRows = new ArrayList();
        }
    }

    class DataGridRow : ContentItem
    {
        private ArrayList _dataGridRowFields;

        public ArrayList DataGridRowFields
        {
            get { return _dataGridRowFields; }
            set { _dataGridRowFields = value; }
        }

        public DataGridRow()
        {
            DataGridRowFields = new ArrayList();
        }
    }
}
