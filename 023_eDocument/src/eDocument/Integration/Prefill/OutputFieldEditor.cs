using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;

namespace eDocument.Integration.Prefill
{
    /// <summary>
    /// Edits the output fields of a prefill integration: which field of the form gets which of the
    /// integration's data (the enum T), and how it is locked and set. The list is edited in place.
    /// </summary>
    public sealed class OutputFieldEditor<T> : UITypeEditor where T : struct
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var gridObject = context.Instance as IPropertyGridObject;
            var coreField = gridObject == null ? null : gridObject.CoreObject as Field;
            var list = value as List<PrefillIntegrationOutputField<T>> ?? new List<PrefillIntegrationOutputField<T>>();
            var editor = new OutputFieldChooseForm<T>(list, coreField);
            editor.ShowDialog();
            return editor.Collection;
        }
    }

    /// <summary>
    /// The output field editor for a property whose data type is known only at run time: it takes T
    /// from the property's type, List&lt;PrefillIntegrationOutputField&lt;T&gt;&gt;, and hands on to
    /// OutputFieldEditor&lt;T&gt;.
    /// </summary>
    public sealed class OutputFieldEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Type listType = context.PropertyDescriptor.PropertyType;
            Type dataType = listType.GetGenericArguments()[0].GetGenericArguments()[0];
            var editor = (UITypeEditor)Activator.CreateInstance(typeof(OutputFieldEditor<>).MakeGenericType(dataType));
            return editor.EditValue(context, provider, value);
        }
    }
}
