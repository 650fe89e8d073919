using System;
using System.Xml.Serialization;
using eDocument.Controls;
using eDocument.Core;

namespace eDocument.Controls
{
	/// <summary>
	/// A column added to <see cref="RowTemplate"/>.
	/// </summary>
	[Serializable]
	public partial class RowColumn
	{
		private Field field;
		private RowTemplate parentRowTemplate;


		/// <summary>
		/// Gets or sets the parent row template.
		/// </summary>
		/// <value>The parent row template.</value>
		public RowTemplate ParentRowTemplate
		{
			get { return parentRowTemplate; }
			set { parentRowTemplate = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="Field"/> being used as a column.
		/// </summary>
		/// <value>The field.</value>
		public Field Field
		{
			get { return field; }
			set { field = value; }
		}


		public string ColumnHeader
		{
			get { return this.Field?.Caption ?? "undefined"; }
		}

		public string Name
		{
			get { return (this.Field as eDocument.Core.INameable)?.Name ?? "undefined"; }
		}

		public RowColumn Clone( RowTemplate parent )
		{
			// The cloned field is a deep copy tied to the new template. Field must be non-null, or
			// this throws.
			var result = new RowColumn()
			{
				parentRowTemplate = parent,
				Field = this.Field.Clone()
			};
				
				
			return result;
		}


		public void SetStringValue( string value, RowInstance row, eDocument.Core.Model.ICoreModel model )
		{
			// Values are stored in the model under "<RowInstanceID>_<FieldId>", for example
			// "r1_age". The getter must use the same key, and the pair must stay unique across
			// rows and columns.
			model.SetField( new eDocument.Core.Model.Field( new eDocument.Core.Model.FieldIdentificator( row.RowInstanceID + "_" + this.Field.Id ), value ) );
		}

		public string GetStringValue( RowInstance row, eDocument.Core.Model.ICoreModel model )
		{
			var f = model.GetField(new eDocument.Core.Model.FieldIdentificator(row.RowInstanceID + "_" + this.Field.Id));
			if( f != null )
			{
				return f.Value;
			}

			// Returns null when nothing was ever stored, which is distinct from an empty string
			// value.
			return null;
		}
	}
}
