/*
 * Property-grid wrapper for one footer column of a dynamic table. Field and RowColumn read and
 * write the FooterColumn passed to the constructor, and Field is set through an editor that can
 * create a field.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class FooterColumnPropertyObject
	{
		FooterColumn col;
		[Category("Dynamisk tabell")]
		[Editor(typeof(CreateFieldUITypeEditor), typeof(UITypeEditor))]
		public eDocument.Controls.Field Field
		{
			get { return col.Field; }
			set { col.Field = value; }
		}

		public RowColumn RowColumn
		{
			get { return col.RowColumn; }
			set { col.RowColumn = value; }
		}

		public FooterColumnPropertyObject(FooterColumn col)
		{ this.col = col; }
    }
}
