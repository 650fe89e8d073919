/*
 * A modal form that edits any list through four delegates supplied by its owner. items reads the
 * current entries, add creates one and returns it, remove drops one, and gridObject picks what the
 * property grid shows for a node. The tree is rebuilt from items() after every add and remove, so
 * the list stays the only source of the entries. The grid edits the chosen object directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using eDocument.Designer.Controls;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>
    /// Edits a list of objects of the form in place: the objects in a tree, the chosen one in a
    /// property grid, and buttons to add and remove entries. The owner says how the list is read, how
    /// an entry is added and removed, and which property grid object shows it.
    /// </summary>
    public class ObjectListEditor : Form
    {
        private readonly TreeControl tree;
        private readonly System.Windows.Forms.PropertyGrid grid;
        private readonly Func<IEnumerable<object>> items;
        private readonly Func<object> add;
        private readonly Action<object> remove;
        private readonly Func<object, DesignerNode, object> gridObject;

        public ObjectListEditor(string title,
            Func<IEnumerable<object>> items,
            Func<object> add,
            Action<object> remove,
            Func<object, DesignerNode, object> gridObject)
        {
            this.items = items;
            this.add = add;
            this.remove = remove;
            this.gridObject = gridObject;

            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(600, 400);
            ShowInTaskbar = false;

            tree = new TreeControl { Dock = DockStyle.Left, Width = 240, LabelEdit = false, SelectMode = SelectMode.Single };
            tree.AfterSelect += (sender, e) => ShowSelected();
            grid = new System.Windows.Forms.PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
            // Runs after each grid edit so the selected node can refresh from its object through
            // UpdateObject.
            grid.PropertyValueChanged += (sender, e) =>
            {
                var node = tree.SelectedNode as DesignerNode;
                if (node != null)
                    node.UpdateObject();
            };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            // Each button is disabled when the owner passes a null add or remove delegate, so a
            // null delegate is not invoked from a click.
            var addButton = new Button { Text = "Legg til", Enabled = add != null };
            addButton.Click += (sender, e) => Add();
            var removeButton = new Button { Text = "Fjern", Enabled = remove != null };
            removeButton.Click += (sender, e) => Remove();
            var close = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { addButton, removeButton, close });

            // Windows Forms lays out docking from the last-added control back. The button bar
            // therefore takes the bottom, then the tree and the splitter take the left, and the
            // grid, added first, fills the rest.
            Controls.Add(grid);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(tree);
            Controls.Add(buttons);
            // OK is both the accept and the cancel button, so Enter and Esc both close with
            // DialogResult.OK. Adds and removes have already gone to the list through the
            // delegates.
            AcceptButton = close;
            CancelButton = close;
            Fill(null);
        }

        /// <summary>
        /// Rebuilds every node from items() and compares select by reference. After Add the new
        /// entry becomes the selection. After Remove nothing is selected and the grid is cleared.
        /// </summary>
        private void Fill(object select)
        {
            tree.Nodes.Clear();
            foreach (var item in items())
            {
                var node = new DesignerNode(item, Convert.ToString(item)) { Tag = item };
                node.UpdateObject();
                tree.Nodes.Add(node);
                if (item == select)
                    node.Select();
            }
            if (tree.SelectedNode == null)
                grid.SelectedObject = null;
        }

        private void ShowSelected()
        {
            var node = tree.SelectedNode as DesignerNode;
            grid.SelectedObject = node == null ? null : gridObject(node.Tag, node);
        }

        private void Add()
        {
            Fill(add());
        }

        private void Remove()
        {
            var node = tree.SelectedNode as DesignerNode;
            if (node == null)
                return;
            remove(node.Tag);
            Fill(null);
        }
    }
}
