using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.Model;
using eDocument.DOM;
using DataGrid = eDocument.Controls.DataGrid;
using Panel = eDocument.Controls.Panel;
using TextBox = eDocument.Controls.TextBox;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>Which fields a field chooser offers, seen from the object being edited.</summary>
    public enum ChooseFieldOn
    {
        /// <summary>The input fields on the object's page.</summary>
        CurrentAllInput,
        /// <summary>The text boxes on the object's page.</summary>
        CurrentTextBoxInput,
        /// <summary>The fields of the panel or table that holds the object, else of its page.</summary>
        CurrentPropertyGridObject,
        /// <summary>The input fields on the object's page and the pages before it.</summary>
        CurrentAndBeforeAllInput,
        /// <summary>All fields on the object's page and the pages after it.</summary>
        CurrentAndAfterAll,
        /// <summary>The input fields on the object's page and after it, table columns included.</summary>
        CurrentAndAfterAllInputIncDataGrid,
        /// <summary>The autocomplete sources on the object's page.</summary>
        CurrentSectionOnlyAutocompleteSourceField,
        /// <summary>The input fields of the whole form, table columns included.</summary>
        AllInput
    }

    /// <summary>
    /// Lets the user pick one field (FocusedField) or, with check boxes, several (Fields) among the
    /// fields that a ChooseFieldOn names.
    /// </summary>
    public class ChooseField : Form
    {
        private readonly TreeView tree;
        private readonly bool multiple;
        private readonly bool showType;
        private Field focusedField;

        /// <summary>Picks one field; showType adds the field type to each entry, allowNone offers "(ingen)".</summary>
        public ChooseField(Field value, ChooseFieldOn chooseFieldOn, bool showType, bool allowNone)
            : this(chooseFieldOn, FormManager.Instance.CurrentSection, null, false, showType)
        {
            focusedField = value;
            if (allowNone)
                tree.Nodes.Insert(0, new TreeNode("(ingen)"));
            Fill(new[] { value });
        }

        /// <summary>Picks one field among those around the given field (or the current page when it is null).</summary>
        public ChooseField(Field value, ChooseFieldOn chooseFieldOn, Field current)
            : this(chooseFieldOn, current != null ? current.Parent : FormManager.Instance.CurrentSection, current, false, true)
        {
            focusedField = value;
            Fill(new[] { value });
        }

        /// <summary>Picks several fields among those around the given field; the given ones start checked.</summary>
        public ChooseField(IEnumerable<Field> values, ChooseFieldOn chooseFieldOn, Field current)
            : this(chooseFieldOn, current != null ? current.Parent : FormManager.Instance.CurrentSection, current, true, true)
        {
            Fields = new List<Field>(values ?? Enumerable.Empty<Field>());
            Fill(Fields);
        }

        private ChooseField(ChooseFieldOn chooseFieldOn, eDocument.DOM.Section section, Field current, bool multiple, bool showType)
        {
            this.multiple = multiple;
            this.showType = showType;
            Text = multiple ? "Velg felter" : "Velg felt";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 420);
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            tree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = multiple, HideSelection = false, FullRowSelect = true };
            tree.NodeMouseDoubleClick += (sender, e) => { if (!multiple) Accept(); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            ok.Click += (sender, e) => Accept();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(tree);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            foreach (var field in Gather(chooseFieldOn, section, current))
                tree.Nodes.Add(new TreeNode(Describe(field)) { Tag = field });
        }

        /// <summary>Leaves only the fields of the given type to choose from.</summary>
        public void Keep(Type fieldType)
        {
            foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().ToList())
                if (node.Tag != null && !fieldType.IsInstanceOfType(node.Tag))
                    tree.Nodes.Remove(node);
        }

        /// <summary>The chosen field; the field given at the start when the dialog was cancelled.</summary>
        public Field FocusedField
        {
            get { return focusedField; }
        }

        /// <summary>The checked fields when several are chosen.</summary>
        public List<Field> Fields { get; private set; }

        private string Describe(Field field)
        {
            string section = field.Parent != null ? field.Parent.Caption : "";
            var nameable = field as IInput;
            string name = nameable != null && !string.IsNullOrEmpty(nameable.Name) ? nameable.Name : field.Caption;
            string text = string.Format("[{0}] {1}", section, name);
            return showType ? text + " (" + field.GetType().Name + ")" : text;
        }

        private void Fill(IEnumerable<Field> chosen)
        {
            foreach (TreeNode node in tree.Nodes)
            {
                if (node.Tag == null || !chosen.Contains(node.Tag))
                    continue;
                if (multiple)
                    node.Checked = true;
                else
                    tree.SelectedNode = node;
            }
        }

        private void Accept()
        {
            if (multiple)
                Fields = tree.Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => (Field)n.Tag).ToList();
            else if (tree.SelectedNode != null)
                focusedField = tree.SelectedNode.Tag as Field;
            else
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>The fields a ChooseFieldOn names, seen from a page and the field being edited.</summary>
        public static IEnumerable<Field> Gather(ChooseFieldOn chooseFieldOn, eDocument.DOM.Section section, Field current)
        {
            var document = FormManager.Instance.CoreDocument;
            IEnumerable<Field> fields;
            switch (chooseFieldOn)
            {
                case ChooseFieldOn.CurrentPropertyGridObject:
                    var container = current != null ? current.GetParentContainer() : null;
                    fields = container != null ? container.GetFields() : OnSection(section);
                    break;
                case ChooseFieldOn.CurrentAndBeforeAllInput:
                    fields = section == null ? Enumerable.Empty<Field>() : document.GetFieldsBeforeAndOnSection(section);
                    break;
                case ChooseFieldOn.CurrentAndAfterAll:
                    fields = section == null ? Enumerable.Empty<Field>() : document.GetFieldsOnAndAfterSection(section, false);
                    break;
                case ChooseFieldOn.CurrentAndAfterAllInputIncDataGrid:
                    fields = WithColumns(section == null ? Enumerable.Empty<Field>() : document.GetFieldsOnAndAfterSection(section, true));
                    break;
                case ChooseFieldOn.AllInput:
                    fields = WithColumns(document.GetAllSections().Cast<eDocument.DOM.Section>().SelectMany(OnSection));
                    break;
                default:
                    fields = OnSection(section);
                    break;
            }

            switch (chooseFieldOn)
            {
                case ChooseFieldOn.CurrentTextBoxInput:
                    fields = fields.Where(f => f is TextBox);
                    break;
                case ChooseFieldOn.CurrentSectionOnlyAutocompleteSourceField:
                    fields = fields.Where(f => f is AutocompleteSource);
                    break;
                case ChooseFieldOn.CurrentAndAfterAll:
                case ChooseFieldOn.CurrentPropertyGridObject:
                    break;
                default:
                    fields = fields.Where(f => f is IInput);
                    break;
            }
            return fields.Where(f => f != null && f != current).Distinct().ToList();
        }

        /// <summary>The fields of a page, with the fields of its panels after each panel.</summary>
        private static IEnumerable<Field> OnSection(eDocument.DOM.Section section)
        {
            if (section == null)
                yield break;
            foreach (var field in section.GetFields())
            {
                yield return field;
                var panel = field as Panel;
                if (panel != null)
                    foreach (var child in panel.GetFields())
                        yield return child;
            }
        }

        /// <summary>Adds the column fields of each table after the table.</summary>
        private static IEnumerable<Field> WithColumns(IEnumerable<Field> fields)
        {
            foreach (var field in fields)
            {
                yield return field;
                var grid = field as DataGrid;
                if (grid != null)
                    foreach (var column in grid.Columns)
                        yield return column;
            }
        }
    }
}
