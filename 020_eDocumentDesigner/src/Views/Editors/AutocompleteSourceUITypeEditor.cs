/*
 * Property-grid editor that picks a field through the ChooseField dialog. The dialog starts on the
 * current value and is limited by ChooseFieldOn.CurrentSectionOnlyAutocompleteSourceField. The
 * field it has focused when it closes becomes the property's new value.
 */
using eDocument.Controls;
using eDocument.Controls.Calculation;
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Core;

namespace eDocument.Designer.Views.Editors
{
	#region AutocompleteSourceUITypeEditor
	/// <summary>
	/// Summary description for AutocompleteSourceUITypeEditor.
	/// </summary>
	public class AutocompleteSourceUITypeEditor : UITypeEditor
	{

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			IWindowsFormsEditorService es = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

			// Without the editor service the result is null and the dialog is never opened.
			if(es == null)
				return null;

			ChooseField dlg = new ChooseField((Field) value , ChooseFieldOn.CurrentSectionOnlyAutocompleteSourceField , true ,true );
			dlg.ShowDialog ();
		
			// The focused field is returned however the dialog was closed.
			return dlg.FocusedField;			
		}
	}
	#endregion
}
