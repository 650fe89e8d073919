/*
 * Provides property-grid editors for a table's structure: the columns of its row template, the
 * columns of its footer row, and the field type of a footer column. The two list editors reuse
 * ObjectListEditor and the shared ShowDialog helper. They change the collections in place and
 * return the object they were given. New row columns get their field from ChooseNewField, which
 * finds field types by reflection and creates one through its parameterless constructor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;
using DataGrid = eDocument.Controls.DataGrid;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>
    /// Edits the columns of a table's row template: a column is added with a new field of a chosen
    /// type; the chosen column shows the property grid of its field.
    /// </summary>
    public class DataGridUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var template = value as RowTemplate;
            // Any value that is not a RowTemplate is returned unchanged without a dialog.
            if (template == null)
                return value;
            // A null RowColumns is listed as empty, so the dialog opens on a template that has no
            // columns yet.
            var dialog = new ObjectListEditor("Kolonner",
                () => template.RowColumns == null ? Enumerable.Empty<object>() : template.RowColumns.Cast<object>(),
                () =>
                {
                    // Cancelling the type choice returns null before anything is added, leaving
                    // the template untouched.
                    Field field = CreateFieldUITypeEditor.ChooseNewField(null);
                    if (field == null)
                        return null;
                    var column = new RowColumn { Field = field };
                    template.AddRowColumn(column);
                    return column;
                },
                item => template.RemoveRowColumn((RowColumn)item),
                (item, node) =>
                {
                    var column = (RowColumn)item;
                    // A column shows its field's designer-control grid object when the factory has
                    // one, and otherwise falls back to the bare column.
                    var control = DesignerControlFactory.Instance.GetDesignerControl(column.Field);
                    return control == null ? (object)column : control.PropertyGridObject;
                });
            ConditionCollectionUITypeEditor.ShowDialog(provider, dialog);
            return template;
        }
    }

    /// <summary>Edits the footer row of a table: its columns and the field each one shows.</summary>
    public class DataGridFooterRowUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var grid = value as DataGrid;
            if (grid == null)
                return value;
            // A missing footer row and a missing column list are created before the dialog opens.
            // Opening the editor alone therefore leaves the grid with an empty footer row.
            if (grid.FooterRow == null)
                grid.FooterRow = new FooterRow();
            if (grid.FooterRow.FooterColumns == null)
                grid.FooterRow.FooterColumns = new ArrayList();
            ArrayList columns = grid.FooterRow.FooterColumns;
            // The delegates capture the column list fetched above, so columns are added to and
            // removed from the grid's own list.
            var dialog = new ObjectListEditor("Bunnrad",
                () => columns.Cast<object>(),
                () =>
                {
                    var column = new FooterColumn();
                    columns.Add(column);
                    return column;
                },
                item => columns.Remove(item),
                (item, node) => new FooterColumnPropertyObject((FooterColumn)item));
            ConditionCollectionUITypeEditor.ShowDialog(provider, dialog);
            return grid;
        }
    }

    /// <summary>Gives a footer column a new field of a chosen type.</summary>
    public class CreateFieldUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A cancelled choice returns the current value, so the column keeps its field.
            return ChooseNewField(value as Field) ?? value;
        }

        /// <summary>
        /// Asks for a field type among the form's own field types and returns a new field of it, or
        /// null when the user cancels.
        /// </summary>
        internal static Field ChooseNewField(Field current)
        {
            // Only public, concrete types in Field's own namespace with a parameterless
            // constructor are offered. The constructor is required because
            // Activator.CreateInstance builds the choice. The list is sorted by type name.
            var types = typeof(Field).Assembly.GetTypes()
                .Where(t => typeof(Field).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic
                            && t.Namespace == typeof(Field).Namespace && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.Name)
                .ToList();
            using (var dialog = new Form())
            {
                dialog.Text = "Velg felttype";
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ClientSize = new Size(300, 360);
                dialog.ShowInTaskbar = false;
                var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
                foreach (var type in types)
                    list.Items.Add(type);
                // Preselects the current field's type, so pressing OK straight away creates a new
                // field of the same type.
                if (current != null)
                    list.SelectedItem = current.GetType();
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // Setting DialogResult on a modal form closes it, so a double-click acts like OK.
                list.DoubleClick += (sender, e) => dialog.DialogResult = DialogResult.OK;
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                // OK with nothing selected is treated like cancel.
                if (dialog.ShowDialog() != DialogResult.OK || list.SelectedItem == null)
                    return null;
                var field = (Field)Activator.CreateInstance((Type)list.SelectedItem);
                // The new field's caption starts as its class name.
                field.Caption = ((Type)list.SelectedItem).Name;
                return field;
            }
        }
    }
}
