/*
 * Stand-alone property-grid wrapper, with no base class, for one register output field. It holds
 * the core output field and the collection editor that shows it, and forwards Field,
 * ValueNotFoundText and Information to the output field. After Information changes, it asks that
 * editor to refresh its tree so the new value shows.
 */
using System.ComponentModel;
using eDocument.ValnoTec.Data;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Core;
using eDocument.Designer.Common;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class EnhetsregisteretOutputFieldPropertyObject
	{
		/// <summary>
		/// Protected so the datagrid subclass can cast it to its own output field type.
		/// </summary>
		protected EnhetsregisteretOutputField outputField;
		protected EnhetsregisteretOutputFieldCollectionEditor editor;

		public eDocument.Controls.Field Field
		{
			get => outputField.Field;
		}

		public string ValueNotFoundText
		{
			get => outputField.ValueNotFoundText;
			set => outputField.ValueNotFoundText = value;
		}

		public virtual Informations Information
		{
			get
			{
				return outputField.Information;
			}
			set
			{
				outputField.Information = value;
				editor.UpdateTreeControl();
			}
		}

		public EnhetsregisteretOutputFieldPropertyObject(EnhetsregisteretOutputField outputField, EnhetsregisteretOutputFieldCollectionEditor editor)
		{
			this.outputField = outputField;
			this.editor = editor;
		}

		IeDocumentCoreObject CoreObject
		{
			get
			{
				return outputField;
			}
			set
			{ }
		}

		IDesignerObject DesignerObject
		{
			get
			{
				return null;
			}
			set
			{ }
		}
	}
}
