/*
 * Dialog that edits a list of prefill output entries in place. Add appends an entry for the field
 * picked in the combo box, and Remove drops the entry of the selected tree node. Each change,
 * including a property edit in the grid, rebuilds the tree through Fill. The list passed in is the
 * one edited; Cancel only points the Collection property at a copy made at construction, so
 * callers should read the outcome from Collection after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Controls.Command;
using eDocument.Controls;
using eDocument.Core;

namespace eDocument.Integration.Prefill
{
    /// <summary>
    /// Edits the output list of a prefill integration: the entries in a tree, the chosen one in a
    /// property grid (its data, lock and set mode), and a list of the fields on the integration's page
    /// and after it to add. Cancel gives back the entries as they were at the start.
    /// </summary>
    public sealed class OutputFieldChooseForm<T> : Form where T : struct
    {
        private List<PrefillIntegrationOutputField<T>> collection;
        private readonly List<PrefillIntegrationOutputField<T>> collectionAtStart;
        private readonly TreeControl tree;
        private readonly System.Windows.Forms.PropertyGrid grid;
        private readonly ComboBox fields;

        public OutputFieldChooseForm(List<PrefillIntegrationOutputField<T>> collection, Field coreField)
        {
            this.collection = collection;
            // A copy of the list taken before any edit, which Cancel hands back through
            // Collection.
            collectionAtStart = new List<PrefillIntegrationOutputField<T>>(collection);
            Text = "Velg felter som skal preutfylles";
            ClientSize = new Size(520, 440);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            var toolControl = new ToolControl();
            var ok = new ButtonCommand { Text = "OK" };
            var cancel = new ButtonCommand { Text = "Avbryt" };
            ok.Click += (sender, e) => { DialogResult = DialogResult.OK; Close(); };
            cancel.Click += (sender, e) => { this.collection = collectionAtStart; DialogResult = DialogResult.Cancel; Close(); };
            toolControl.Commands.AddRange(new CommandBase[] { ok, cancel });

            tree = new TreeControl { Dock = DockStyle.Left, Width = 240, LabelEdit = false, SelectMode = SelectMode.Single };
            // The handler reads grid, which is assigned below. It runs only when a node is
            // selected, and the constructor's own Fill selects nothing because no node was
            // selected before it.
            tree.AfterSelect += (tc, e) =>
            {
                var node = tree.SelectedNode as DesignerNode;
                grid.SelectedObject = node == null ? null : node.CoreObject;
            };
            grid = new System.Windows.Forms.PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
            // Rebuilding after a property edit refreshes the node labels, which show Caption and
            // PrefillData.
            grid.PropertyValueChanged += (sender, e) => Fill();

            var bottom = new System.Windows.Forms.Panel { Dock = DockStyle.Bottom, Height = 70 };
            fields = new ComboBox { Location = new Point(8, 10), Width = 500, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Caption" };
            var add = new Button { Text = "Legg til", Location = new Point(8, 40) };
            add.Click += (sender, e) => Add();
            var remove = new Button { Text = "Fjern", Location = new Point(88, 40) };
            remove.Click += (sender, e) => Remove();
            bottom.Controls.AddRange(new System.Windows.Forms.Control[] { fields, add, remove });

            Controls.Add(grid);
            Controls.Add(tree);
            Controls.Add(bottom);
            Controls.Add(toolControl);

            foreach (var field in Targets(coreField))
                fields.Items.Add(field);
            Fill();
        }

        /// <summary>The list as edited, or as it was at the start after Cancel.</summary>
        public List<PrefillIntegrationOutputField<T>> Collection
        {
            get { return collection; }
        }

        /// <summary>The fields that can receive data: on the integration's page and after it, with panel fields.</summary>
        private static IEnumerable<ICoreModelField> Targets(Field coreField)
        {
            // The form is reached through the field's grandparent. Without a field or its parents,
            // the currently open form is used, and with neither the target list is empty.
            var form = coreField != null && coreField.Parent != null && coreField.Parent.Parent != null
                ? coreField.Parent.Parent.ParentEDocument
                : FormManager.CurrentForm;
            if (form == null)
                return Enumerable.Empty<ICoreModelField>();
            // With a parent section, only fields on that section and the sections after it are
            // offered; otherwise every field of every section is offered.
            IEnumerable<Field> all = coreField != null && coreField.Parent != null
                ? form.GetFieldsOnAndAfterSection(coreField.Parent, true)
                : form.GetAllSections().Cast<DOM.Section>().SelectMany(s => s.GetFields());
            // Only input fields qualify, the integration's own field is left out, and Distinct
            // drops a field that appears twice. ToList fixes the set once, when the dialog opens.
            return all.OfType<ICoreModelField>().Where(f => f is IInput && f != coreField).Distinct().ToList();
        }

        private void Fill()
        {
            // The selection is remembered by entry object, so after the rebuild the node for the
            // same entry is selected again.
            var selected = tree.SelectedNode as DesignerNode;
            tree.Nodes.Clear();
            foreach (var output in collection)
            {
                var node = new DesignerNode(output, string.Format("{0} [{1}]", output.Caption, output.PrefillData));
                tree.Nodes.Add(node);
                if (selected != null && selected.CoreObject == output)
                    node.Select();
            }
        }

        private void Add()
        {
            var field = fields.SelectedItem as ICoreModelField;
            if (field == null)
                return;
            var output = new PrefillIntegrationOutputField<T> { Field = field };
            collection.Add(output);
            Fill();
        }

        private void Remove()
        {
            var node = tree.SelectedNode as DesignerNode;
            if (node == null)
                return;
            // The entry is removed by reference, and the grid is cleared so it no longer shows an
            // object that has left the list.
            collection.Remove((PrefillIntegrationOutputField<T>)node.CoreObject);
            grid.SelectedObject = null;
            Fill();
        }
    }
}
