using System;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;

namespace eDocument.Integration.Prefill
{
    /// <summary>
    /// Chooses the one field whose value starts a prefill (the look-up field): an input field on the
    /// integration's page or before it. Returns the field chosen, or the old value on cancel.
    /// </summary>
    public sealed class SingleSourceFieldEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var gridObject = context.Instance as IPropertyGridObject;
            var field = gridObject == null ? null : gridObject.CoreObject as Field;
            var chooseForm = new SingleSourceFieldChooseForm(value as Field, field);
            chooseForm.ShowDialog();
            return chooseForm.FocusedField;
        }
    }
}
