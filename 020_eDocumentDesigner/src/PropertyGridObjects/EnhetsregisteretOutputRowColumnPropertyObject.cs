/*
 * Property-grid wrapper for one output row column of a register datagrid. It keeps the core row
 * column and the row-column collection editor, and shows Information for editing while hiding
 * RowColumn from the grid. After Information changes, it calls the editor's UpdateTreeControl so
 * the tree view shows the new value.
 */
using System.ComponentModel;
using eDocument.ValnoTec.Data;
using eDocument.Controls;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class EnhetsregisteretOutputRowColumnPropertyObject
    {
		EnhetsregisteretOutputRowColumn coreRowColumn;
		EnhetsregisteretOutputRowColumnCollectionEditor editor;
		[Browsable(false)]
        public RowColumn RowColumn
        {
            get
            {
                return CoreEnhetregisteretOutputRowColumn.RowColumn;
            }
        }

		public Informations Information
		{
			get
			{
				return CoreEnhetregisteretOutputRowColumn.Information;
			}
			set
			{
				CoreEnhetregisteretOutputRowColumn.Information = value;
				editor.UpdateTreeControl();
			}
		}

		EnhetsregisteretOutputRowColumn CoreEnhetregisteretOutputRowColumn { get => coreRowColumn;  }

		public EnhetsregisteretOutputRowColumnPropertyObject(EnhetsregisteretOutputRowColumn coreRowColumn, EnhetsregisteretOutputRowColumnCollectionEditor editor)
        {
			this.coreRowColumn = coreRowColumn;
			this.editor = editor;
		}
    }
}
