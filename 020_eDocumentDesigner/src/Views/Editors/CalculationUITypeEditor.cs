/*
 * Property-grid editor that opens CalculationEditor as a modal dialog over the property's
 * ArrayList. It returns whatever list the dialog's Collection holds afterwards: the edited list
 * after OK, the opening snapshot otherwise.
 */
using System.Collections;
using eDocument.Controls;
using eDocument.Controls.Calculation;
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;

namespace eDocument.Designer.Views.Editors
{
	#region CalculationUITypeEditor
	/// <summary>
	/// Summary description for CalculationUITypeEditor.
	/// </summary>
	public class CalculationUITypeEditor : UITypeEditor
	{
		#region Constructors
		public CalculationUITypeEditor()
		{
		}
		#endregion

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			IWindowsFormsEditorService es = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

			if(es == null)
				return null;

			// The value must be an ArrayList, and the dialog edits that instance directly.
			CalculationEditor cs=new CalculationEditor((ArrayList)value);
			es.ShowDialog(cs);
			// Read after the dialog closes, whatever result it returned.
			return cs.Collection;
		}
	}
	#endregion
}
