/*
 * A property-grid type editor that opens MultipleSourceFieldChooseForm as a modal dialog over a
 * list of prefill input entries and returns the list the form ends with.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using eDocument.Controls;

namespace eDocument.Integration.Prefill
{
    /// <summary>
    /// Summary description for Input2PreFillEditor.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public sealed class MultipleSourceFieldEditor<T> : UITypeEditor where T : struct
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The core field is taken from the grid's selected IPropertyGridObject.
            var obj = context.Instance as IPropertyGridObject;
            var coreField = obj.CoreObject as Field;
            var editor = new MultipleSourceFieldChooseForm<T>((System.Collections.Generic.List<PrefillIntegrationInputField<T>>)value, coreField);
            editor.ShowDialog();
            // The dialog result is not checked, because Cancel already makes Collection return the
            // copied list.
            return editor.Collection;

        }


    }
}
