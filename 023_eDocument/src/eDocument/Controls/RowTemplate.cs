/*
 * Holds the ordered list of RowColumn definitions that every row of a DataGrid follows, and
 * RowInstance walks these columns through RowColumns. AddRowColumn appends a column and links it
 * back to this template, and links its field to the grid's parent, so ParentDataGrid must be set
 * before any column is added. GetXSDefinition turns the template into a schema element whose
 * occurrence bounds come from the grid's row limits, with one child per input column. Clone copies
 * the template and its columns for a different grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows.Forms;
using eDocument.Core;
using eDocument.Core.Util;

namespace eDocument.Controls
{
    [ Serializable() ]
    public class RowTemplate : INameable, IXSDefinable
    {
        public DataGrid ParentDataGrid
        {
            get
            {
                return parentDataGrid;
            }
            set
            {
                parentDataGrid = value;
            }
        }

        public string Name
        {
            get
            {
                if(!string.IsNullOrEmpty(name))
                {
                    return NamingUtil.Instance.GetName(name);
                }
                return "undefined";
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Yields the stored entries in list order, and any entry that is not a RowColumn comes out
        /// as null. Several RowInstance methods skip null columns for this reason.
        /// </summary>
        public IEnumerable<RowColumn> RowColumns
        {
            get
            {
                foreach (object rc in rowColumns)
                {
                    yield return rc as RowColumn;
                }
            }
        }

        public bool HasColumns
        {
            get
            {
                return rowColumns.Count > 0;
            }
        }

        public int ColumnCount
        {
            get
            {
                return rowColumns.Count;
            }
        }

        /// <summary>
        /// Kept as an untyped ArrayList, so typing is enforced only by the add and insert methods
        /// and by the casts on read.
        /// </summary>
        private ArrayList rowColumns;
        private string name;
        private DataGrid parentDataGrid;

        public RowTemplate()
        {
            rowColumns = new ArrayList();
        }

        /// <summary>
        /// The clone gets the given grid as its parent instead of this template's grid. Each column
        /// is cloned with the new template as its owner, so the clone shares no RowColumn objects
        /// with the original.
        /// </summary>
        public RowTemplate Clone(DataGrid parentDataGridParam)
        {
            RowTemplate rowTemplateClone;
            rowTemplateClone = new RowTemplate();
            rowTemplateClone.name = this.name;
            rowTemplateClone.parentDataGrid = parentDataGridParam;
            foreach (RowColumn rowColumn in RowColumns)
            {
                rowTemplateClone.rowColumns.Add(rowColumn.Clone(rowTemplateClone));
            }
            return rowTemplateClone;
        }
        /// <summary>
        /// Brukes for å angi schema for et DataGrid-elements innhold. Returnerer XmlSchemaElement som representerer gitt RowTemplate.
		/// Får <c>InputField</c>-objekter til å returnere schema for seg selv, og legger inn i <c>XmlSchemaElement</c>-objektet.
        /// </summary>
        /// <returns>XmlSchemaElement som representerer gitt RowTemplate.</returns>
        public virtual XmlSchemaElement GetXSDefinition()
        {
            // The occurrence bounds below are read from the parent grid, so a schema cannot be
            // built without one.
            if (ParentDataGrid == null)
            {
                throw new Exception("Unable to generate XSD for DataGrid's RowTemplate when " + 
                    "the RowTemplate's parent DataGrid is not set.");
            }
            XmlSchemaElement rowTemplateXSD;
            rowTemplateXSD = new XmlSchemaElement();

			rowTemplateXSD.Name = Name;

            //set min and max numbers
            if(parentDataGrid.Required && parentDataGrid.MinRowsSourceField == null)
            {
				rowTemplateXSD.MinOccursString = parentDataGrid.MinRows.ToString();
            }
            else
            {
				rowTemplateXSD.MinOccursString = "0";
            }

            // When a MaxRowsSourceField is set, the schema does not fix a number and uses
            // "unbounded".
            if(parentDataGrid.MaxRowsSourceField == null)
            {
				rowTemplateXSD.MaxOccursString = parentDataGrid.MaxRows.ToString();
            }
            else
            {
				rowTemplateXSD.MaxOccursString = "unbounded";
            }

            // The complex type is attached only when there are columns, so a template without
            // columns yields an element with no content model.
            if(HasColumns)
            {
                XmlSchemaComplexType complexType;
                XmlSchemaSequence sequence;
                complexType = new XmlSchemaComplexType();
                rowTemplateXSD.SchemaType = complexType;
                sequence = new XmlSchemaSequence();
                complexType.Particle = sequence;
    
                foreach (RowColumn rowColumn in RowColumns)
                {
                    RowColumn colC = rowColumn;
					InputField inputField = colC.Field as InputField;
					// Only InputField columns contribute elements, and a null schema from a field
					// is skipped.
					if (inputField != null)
					{
						XmlSchemaElement childElement = inputField.GetXSDefinition();
						if (childElement != null)
							sequence.Items.Add(childElement);
					}
                }
            }
            return rowTemplateXSD;
        }

        public void AddRowColumn(RowColumn rowColumn)
        {
            if (rowColumn == null)
            {
                throw new ArgumentNullException("rowColumn");
            }

            if (rowColumn.Field == null)
            {
                throw new ArgumentException("Argument rowColumn.Field cannot be null.");
            }

            // This check runs before the column is stored, because the field's Parent is taken
            // from ParentDataGrid.Parent further down.
            if (ParentDataGrid == null)
            {
                throw new Exception("Cannot invoke AddRowColumn() when RowTemplate.ParentDataGrid is null. Make sure RowTemplate.ParentDataGrid " +
                    "is set before invoking AddRowColumn().");
            }

            // Covers instances created without the constructor, for example by deserialization,
            // where the list can still be null.
            if (this.rowColumns == null) this.rowColumns = new ArrayList();
            this.rowColumns.Add(rowColumn);
            // Makes the column point back to this template and gives its field the grid's parent
            // as its own parent.
            rowColumn.ParentRowTemplate = this;
            rowColumn.Field.Parent = this.ParentDataGrid.Parent;
        }

        /// <summary>
        /// Matches by reference and returns the position in RowColumns order. It returns -1 for a
        /// null field or a field that is not found.
        /// </summary>
        public int GetIndexOfField(Field field)
        {
            int index = -1;

            if (field != null)
            {
                int currentIndex = 0;
                foreach (RowColumn column in RowColumns)
                {
                    if (column.Field != null && column.Field == field)
                    {
                        index = currentIndex;
                        break;
                    }
                    ++currentIndex;
                }
            }

            return index;
        }

        /// <summary>
        /// Removes given RowColumn.
        /// 
        /// <exception>ArgumentNullException</exception>
        /// </summary>
        /// <param name="columnToRemove"></param>
        public void RemoveRowColumn(RowColumn columnToRemove)
        {
            if(columnToRemove == null) throw new ArgumentNullException("columnToRemove");
            // ArrayList.Remove does nothing when the column is not in the list.
            rowColumns.Remove(columnToRemove);
        }

        /// <summary>
        /// Index access method, returns RowColumn at given index.
        /// </summary>
        public RowColumn this[int index]
        {
            get
            {
                return (RowColumn) rowColumns[index];
            }
        }

        /// <summary>
        /// Determines the index of a specified RowColumn.
        /// 
        /// <exception>ArgumentNullException</exception>
        /// </summary>
        /// <param name="rowColumn"></param>
        /// <returns></returns>
        public int IndexOf(RowColumn rowColumn)
        {
            if(rowColumn == null) throw new ArgumentNullException("rowColumn");

            return rowColumns.IndexOf(rowColumn);
        }

        public void RemoveRowColumn(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0 to ColumnCount minus 1.
            rowColumns.RemoveAt(index);
        }

        /// <summary>
        /// Unlike AddRowColumn, it makes no null check and does not link the column or its field to
        /// this template or grid.
        /// </summary>
        public void InsertRowColumn(int index, RowColumn rowColumn)
        {
            rowColumns.Insert(index, rowColumn);
        }
    }
}
