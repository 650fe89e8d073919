/*
 * Property-grid wrapper for a datagrid-style register output field. It reuses the base wrapper's
 * Field, ValueNotFoundText and Information handling, hides Information from the grid, and adds the
 * OutputRowColumns collection. That collection is edited through its own UITypeEditor and read by
 * casting the protected outputField.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.ValnoTec.Data;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Designer.Model;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class EnhetsregisteretDatagridOutputFieldPropertyObject : EnhetsregisteretOutputFieldPropertyObject
	{
		/// <summary>
		/// Overridden only to attach Browsable(false); reads and writes still go through the base,
		/// whose setter also refreshes the editor's tree.
		/// </summary>
		[Browsable(false)]
		public override Informations Information 
		{
			get
			{
				return base.Information;
			}
			set
			{
				base.Information = value;
			}
		}

        [Editor(typeof(EnhetsregisteretOutputRowColumnCollectionUITypeEditor), typeof(UITypeEditor))]
		public EnhetsregisteretOutputRowColumnCollection OutputRowColumns
		{
			get
			{
				// Every read overwrites the shared FormManager holder with this output field's
				// Field, so the holder holds whichever object the grid read last.
				FormManager.Instance.TemporaryObjectHolder = outputField.Field;
                return CoreEnhetsregisteretDatagridOutpubField.OutputRowColumns;
            }
            set
            {
                CoreEnhetsregisteretDatagridOutpubField.OutputRowColumns = value;
            }
        }
        EnhetsregisteretDatagridOutputField CoreEnhetsregisteretDatagridOutpubField
        {
            get
            {
                return (EnhetsregisteretDatagridOutputField)outputField;
            }
        }
		public EnhetsregisteretDatagridOutputFieldPropertyObject(EnhetsregisteretOutputField outputField, EnhetsregisteretOutputFieldCollectionEditor editor)
			: base(outputField, editor)
		{ }
    }
}
