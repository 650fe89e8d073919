using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using eDocument.Controls;
using FieldCollection = eDocument.DOM.FieldCollection;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>
    /// Base of the property grid editors that choose fields of the form: it opens ChooseField on the
    /// fields its ChooseFieldOn names around the edited object, keeps those that fit the property,
    /// and returns the chosen field, or for a FieldCollection property the checked fields.
    /// </summary>
    public abstract class FieldUITypeEditor : UITypeEditor
    {
        protected abstract ChooseFieldOn ChooseFieldOn { get; }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            Field current = EditedField(context);
            Type propertyType = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.PropertyType : typeof(Field);

            ChooseField dialog;
            bool multiple = typeof(IEnumerable).IsAssignableFrom(propertyType);
            if (multiple)
                dialog = new ChooseField(value == null ? null : ((IEnumerable)value).OfType<Field>(), ChooseFieldOn, current);
            else
                dialog = new ChooseField(value as Field, ChooseFieldOn, current);
            if (!multiple && typeof(Field).IsAssignableFrom(propertyType))
                dialog.Keep(propertyType);

            DialogResult result = service != null ? service.ShowDialog(dialog) : dialog.ShowDialog();
            if (result != DialogResult.OK)
                return value;
            if (!multiple)
                return dialog.FocusedField;
            var chosen = new FieldCollection();
            foreach (var field in dialog.Fields)
                chosen.Add(field);
            return chosen;
        }

        /// <summary>The field whose property is edited (the first one when several are selected).</summary>
        internal static Field EditedField(ITypeDescriptorContext context)
        {
            object instance = context == null ? null : context.Instance;
            var many = instance as object[];
            if (many != null && many.Length > 0)
                instance = many[0];
            var gridObject = instance as IPropertyGridObject;
            return gridObject != null ? gridObject.CoreObject as Field : instance as Field;
        }
    }

    public class ChooseFieldOnCurrentAllInputUITypeEditor : FieldUITypeEditor
    {
        protected override ChooseFieldOn ChooseFieldOn { get { return ChooseFieldOn.CurrentAllInput; } }
    }

    public class ChooseFieldOnCurrentTextBoxInputUITypeEditor : FieldUITypeEditor
    {
        protected override ChooseFieldOn ChooseFieldOn { get { return ChooseFieldOn.CurrentTextBoxInput; } }
    }

    public class ChooseFieldOnCurrentPropertyGridObjectUITypeEditor : FieldUITypeEditor
    {
        protected override ChooseFieldOn ChooseFieldOn { get { return ChooseFieldOn.CurrentPropertyGridObject; } }
    }

    public class ChooseFieldOnCurrentAndBeforeAllInputUITypeEditor : FieldUITypeEditor
    {
        protected override ChooseFieldOn ChooseFieldOn { get { return ChooseFieldOn.CurrentAndBeforeAllInput; } }
    }

    public class ChooseFieldsOnCurrentAndAfterAllUITypeEditor : FieldUITypeEditor
    {
        protected override ChooseFieldOn ChooseFieldOn { get { return ChooseFieldOn.CurrentAndAfterAll; } }
    }

    public class ChooseFieldsOnCurrentAndAfterAllInputIncDataGridUITypeEditor : FieldUITypeEditor
    {
        protected override ChooseFieldOn ChooseFieldOn { get { return ChooseFieldOn.CurrentAndAfterAllInputIncDataGrid; } }
    }

    /// <summary>
    /// Chooses among the input fields of the whole form, table columns included, for objects such as
    /// validators and value transfers that may reach any field.
    /// </summary>
    public class SmartChooseFieldEditor : FieldUITypeEditor
    {
        protected override ChooseFieldOn ChooseFieldOn { get { return ChooseFieldOn.AllInput; } }
    }
}
