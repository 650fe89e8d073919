/*
 * Provides property-grid editors for show/hide conditions: one condition, one condition
 * collection, and the list of condition collections on a section. Each editor opens a modal dialog
 * through the editor service that the property grid supplies, or as a plain modal window when no
 * service is available. ConditionCollectionUITypeEditor.ShowDialog holds that choice, and the
 * table and register editors reuse it. The collection editors hand ObjectListEditor four
 * delegates: list the items, create and attach a new item, detach an item, and wrap an item in a
 * property-grid object. They change the collection in place. The single-condition editor instead
 * returns a fresh Condition built by its dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;
using eDocument.DOM;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>Edits one condition: the field it reads, the comparison and the value compared with.</summary>
    public class ConditionUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null or foreign value opens the dialog on a blank Condition. If the dialog is
            // cancelled, the original value, possibly null, is returned and the blank one is
            // dropped.
            var condition = value as Condition ?? new Condition();
            var dialog = new ConditionEditor(condition);
            var service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            DialogResult result = service != null ? service.ShowDialog(dialog) : dialog.ShowDialog();
            // On OK, the dialog's Condition is a new object built on the click, so the property
            // grid receives a replacement rather than the instance it passed in.
            return result == DialogResult.OK ? dialog.Condition : value;
        }
    }

    /// <summary>Edits the conditions of a condition collection (nested collections included).</summary>
    public class ConditionCollectionUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var collection = value as ConditionCollection;
            // Any value that is not a ConditionCollection is returned unchanged without opening a
            // dialog.
            if (collection == null)
                return value;
            var dialog = new ObjectListEditor("Betingelser",
                () => collection.ConditionInputs.Cast<object>(),
                () =>
                {
                    var condition = new Condition();
                    // The new condition is attached as soon as it is created, so the collection
                    // changes at once. The dialog has no step that undoes this.
                    collection.AddConditionInput(condition);
                    return condition;
                },
                item => collection.RemoveConditionInput((IConditionInput)item),
                (item, node) => item is ConditionCollection
                    ? (object)new ConditionCollectionPropertyObject((IeDocumentCoreObject)item, node)
                    : new ConditionPropertyObject((IeDocumentCoreObject)item, node));
            ShowDialog(provider, dialog);
            // Returns the same instance, because every edit was made in place.
            return collection;
        }

        /// <summary>
        /// Shared by the condition, table and register editors, so that all their dialogs are
        /// parented through the property grid's editor service whenever one exists.
        /// </summary>
        internal static void ShowDialog(IServiceProvider provider, Form dialog)
        {
            var service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service != null)
                service.ShowDialog(dialog);
            else
                dialog.ShowDialog();
        }
    }

    /// <summary>Edits the named condition collections of a page, which its fields are shown or hidden by.</summary>
    public class ConditionsUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var list = value as eDocument.DOM.Section.ConditionList;
            if (list == null)
                return value;
            var dialog = new ObjectListEditor("Betingelser på siden",
                () => list.Cast<object>(),
                () =>
                {
                    // The number follows the current count, not the existing names. With two
                    // collections present, the new one gets the suffix 3.
                    var collection = new ConditionCollection { Name = "Betingelse " + (list.Count + 1) };
                    list.Add(collection);
                    return collection;
                },
                item => list.Remove((ICondition)item),
                (item, node) => new ConditionCollectionPropertyObject((IeDocumentCoreObject)item, node));
            ConditionCollectionUITypeEditor.ShowDialog(provider, dialog);
            // Returns the list that came in, which was edited in place.
            return value;
        }
    }

    /// <summary>The dialog of ConditionUITypeEditor.</summary>
    public class ConditionEditor : Form
    {
        private readonly ComboBox field;
        private readonly ComboBox logicalOperator;
        private readonly ComboBox conditionValue;

        public ConditionEditor(Condition condition)
        {
            Text = "Betingelse";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            field = new ComboBox { Location = new Point(110, 10), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Caption" };
            // The choices come from ChooseField.Gather over the form manager's current section, so
            // a section must be current when the dialog is built.
            foreach (var f in ChooseField.Gather(ChooseFieldOn.AllInput, FormManager.Instance.CurrentSection, null))
                field.Items.Add(f);
            // If the condition has no field, or its field is not among the gathered ones, no field
            // is shown as chosen.
            field.SelectedItem = condition.ConditionField;
            // Subscribed only after the initial selection is set. Firing earlier would run
            // FillValues while conditionValue is still null.
            field.SelectedIndexChanged += (sender, e) => FillValues();

            logicalOperator = new ComboBox { Location = new Point(110, 40), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (LogicalOperator op in Enum.GetValues(typeof(LogicalOperator)))
                logicalOperator.Items.Add(op);
            logicalOperator.SelectedItem = condition.LogicalOperator;

            // Left as an editable drop-down so that values other than the listed options can be
            // typed.
            conditionValue = new ComboBox { Location = new Point(110, 70), Width = 300, DisplayMember = "Caption" };
            // Must run before the value is restored below, so that a field's options are present
            // when an option is selected.
            FillValues();
            // An option is selected as an item; any other value is shown as text. Convert.ToString
            // turns a null value into empty text.
            if (condition.ConditionValue is IFieldOption)
                conditionValue.SelectedItem = condition.ConditionValue;
            else
                conditionValue.Text = Convert.ToString(condition.ConditionValue);

            Controls.Add(new System.Windows.Forms.Label { Text = "Felt", Location = new Point(10, 13), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Sammenligning", Location = new Point(10, 43), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Verdi", Location = new Point(10, 73), AutoSize = true });
            var ok = new Button { Text = "OK", Location = new Point(250, 112) };
            ok.Click += (sender, e) =>
            {
                // Builds a new Condition instead of changing the passed-in one. A missing operator
                // becomes LogicalOperator.Undefined. The value is the chosen option object or,
                // when the user typed, the text as a string.
                Condition = new Condition
                {
                    ConditionField = field.SelectedItem as Field,
                    LogicalOperator = logicalOperator.SelectedItem is LogicalOperator ? (LogicalOperator)logicalOperator.SelectedItem : LogicalOperator.Undefined,
                    ConditionValue = conditionValue.SelectedItem ?? conditionValue.Text
                };
                DialogResult = DialogResult.OK;
                Close();
            };
            // Setting DialogResult on the button lets a click close the modal dialog without
            // touching Condition.
            var cancel = new Button { Text = "Avbryt", Location = new Point(335, 112), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] { field, logicalOperator, conditionValue, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Starts as the passed-in condition, so after Cancel it still refers to the original.
            Condition = condition;
        }

        /// <summary>The condition as edited (a new one after OK).</summary>
        public Condition Condition { get; private set; }

        /// <summary>Offers the options of a choice field as values; any other value is typed in.</summary>
        private void FillValues()
        {
            // The typed text is saved first because clearing the items can also reset the box's
            // text.
            string text = conditionValue.Text;
            conditionValue.Items.Clear();
            // Only a MultipleChoiceControl contributes options; for any other field, or none, the
            // list stays empty and the value is typed.
            var choice = field.SelectedItem as MultipleChoiceControl;
            if (choice != null)
                foreach (FieldOption option in choice.Options)
                    conditionValue.Items.Add(option);
            // Restores the typed text, so switching fields keeps a value the user entered.
            conditionValue.Text = text;
        }
    }
}
