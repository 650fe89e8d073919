/*
 * Lets a property be edited through the subject editor form: the property shows a dialog button,
 * and clicking it opens the form modally over the current LosSubject.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using eDocument.Designer.Model;
using eDocument.DOM;

namespace eDocument.Designer.Views.Editors
{
	public class MetaSubjectCollectionUITypeEditor : System.Drawing.Design.UITypeEditor
	{
		public MetaSubjectCollectionUITypeEditor()
		{
		}
		/// <returns><see cref="System.Drawing.Design.UITypeEditorEditStyle" /></returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			IWindowsFormsEditorService svc =
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			
			// Without the editor service no dialog can be shown, so null is returned.
			if (svc == null) 
				return null;
			
			MetaSubjectCollectionEditor ftc = new MetaSubjectCollectionEditor((LosSubject)value);
			
			svc.ShowDialog(ftc);

			// Returns the object that was passed in; if the dialog was not closed with OK, the
			// form has already restored its original items.
			return ftc.MetaSubjectCollection;
		}
	}
}
