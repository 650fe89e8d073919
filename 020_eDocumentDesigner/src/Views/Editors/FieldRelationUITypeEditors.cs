/*
 * Two modal property-grid editors let the designer pick fields for a field relation through the
 * shared ChooseField dialog, which is shown through ConditionCollectionUITypeEditor.ShowDialog.
 * The key editor works on a single KeyField and the dependent editor on a
 * DependentFieldCollection. Both pass FieldUITypeEditor.EditedField(context) to the dialog. When
 * the dialog is not closed with OK, both return the incoming value untouched, so the grid records
 * no change.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>Chooses the key field of a field relation among the input fields on its page.</summary>
    public class KeyFieldUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var key = value as KeyField;
            // A null value, or a value that is not a KeyField, opens the dialog with no field
            // preselected.
            var dialog = new ChooseField(key == null ? null : key.Field, ChooseFieldOn.CurrentAllInput, FieldUITypeEditor.EditedField(context));
            ConditionCollectionUITypeEditor.ShowDialog(provider, dialog);
            if (dialog.DialogResult != DialogResult.OK)
                return value;
            // Pressing OK with no focused field clears the key by returning null, rather than
            // keeping the old key.
            return dialog.FocusedField == null ? null : new KeyField(dialog.FocusedField);
        }
    }

    /// <summary>Chooses the fields a field relation fills, on its page and the pages after it.</summary>
    public class DependentFieldCollectionUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var dependents = value as DependentFieldCollection;
            var current = dependents == null ? Enumerable.Empty<Field>() : dependents.Cast<DependentField>().Select(d => d.Field);
            var dialog = new ChooseField(current, ChooseFieldOn.CurrentAndAfterAll, FieldUITypeEditor.EditedField(context));
            ConditionCollectionUITypeEditor.ShowDialog(provider, dialog);
            if (dialog.DialogResult != DialogResult.OK)
                return value;
            // A fresh collection is built from dialog.Fields. Dependents deselected in the dialog
            // therefore drop out, and the old collection object is left as it was.
            var chosen = new DependentFieldCollection();
            foreach (var field in dialog.Fields)
                chosen.Add(new DependentField(field));
            return chosen;
        }
    }
}
