/*
 * Edits a list of prefill input fields in a property grid by opening a modal chooser form seeded
 * with that list and the row's Field, then returning the form's collection as the new value.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace eDocument.Integration.Prefill
{
    public sealed class MultipleSourceFieldEditor<T> : UITypeEditor where T : struct
    {        
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid offer an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The row's instance is expected to be an IPropertyGridObject wrapping the Field.
            eDocument.Controls.IPropertyGridObject itemOfList = context.Instance as eDocument.Controls.IPropertyGridObject;
            eDocument.Controls.Field field = itemOfList.CoreObject as eDocument.Controls.Field;
            MultipleSourceFieldChooseForm<T> msfEditor
                = new MultipleSourceFieldChooseForm<T>((List<eDocument.Controls.PrefillIntegrationInputField<T>>)value, field);

            msfEditor.ShowDialog();
            // Whatever the dialog result, the form's Collection becomes the property value.
            return msfEditor.Collection;
        }
    }
}
