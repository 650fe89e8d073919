/*
 * Edits how a look-up in the register fills the form: which fields or tables it fills, and which
 * table columns its rows fill. EnhetsregisteretListEditor builds the shared window and leaves the
 * item source, the grid object, adding and removing to its subclasses. After every add or remove
 * it rebuilds the whole tree from Items. Subclasses call UpdateTreeControl at the end of their own
 * constructor, because their fields are still unassigned while the base constructor runs. Two
 * UITypeEditors open these windows. The column editor takes its table from
 * FormManager.Instance.TemporaryObjectHolder, which must hold that DataGrid before it opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using eDocument.Controls;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;
using DataGrid = eDocument.Controls.DataGrid;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>
    /// Base of the two Enhetsregisteret list editors: the entries in a tree, the chosen one in a
    /// property grid, buttons to add and remove. The list is edited in place.
    /// </summary>
    public abstract class EnhetsregisteretListEditor : Form
    {
        private readonly TreeControl tree;
        private readonly System.Windows.Forms.PropertyGrid grid;

        protected EnhetsregisteretListEditor(string title)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(600, 380);
            ShowInTaskbar = false;
            tree = new TreeControl { Dock = DockStyle.Left, Width = 240, LabelEdit = false, SelectMode = SelectMode.Single };
            // The handler reads grid, which is assigned on the next line; that works because
            // selection events only arrive after construction. Each node is cast to DesignerNode,
            // the only node type UpdateTreeControl adds.
            tree.AfterSelect += (tc, e) => grid.SelectedObject = e.Node == null ? null : GridObject(((DesignerNode)e.Node).CoreObject);
            grid = new System.Windows.Forms.PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            var add = new Button { Text = "Legg til" };
            // The tree is rebuilt even when Add added nothing, for example after a cancelled field
            // choice.
            add.Click += (sender, e) => { Add(); UpdateTreeControl(); };
            var remove = new Button { Text = "Fjern" };
            remove.Click += (sender, e) =>
            {
                var node = tree.SelectedNode as DesignerNode;
                if (node == null)
                    return;
                // The grid is cleared because it would otherwise keep showing the removed entry.
                Remove(node.CoreObject);
                grid.SelectedObject = null;
                UpdateTreeControl();
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { add, remove, ok });
            Controls.Add(grid);
            Controls.Add(tree);
            Controls.Add(buttons);
            AcceptButton = ok;
            // Escape is mapped to OK. Since the list is edited in place, no path through this
            // window discards changes.
            CancelButton = ok;
        }

        /// <summary>
        /// Each element must be an IeDocumentCoreObject, because UpdateTreeControl casts to that
        /// type as it enumerates.
        /// </summary>
        protected abstract System.Collections.IEnumerable Items { get; }

        protected abstract object GridObject(eDocument.Core.IeDocumentCoreObject item);

        protected abstract void Add();

        protected abstract void Remove(eDocument.Core.IeDocumentCoreObject item);

        /// <summary>Shows the entries again, after one of them changed.</summary>
        public void UpdateTreeControl()
        {
            tree.Nodes.Clear();
            foreach (eDocument.Core.IeDocumentCoreObject item in Items)
            {
                // Created with an empty label; UpdateObject then fills in the node's text from the
                // object.
                var node = new DesignerNode(item, "");
                node.UpdateObject();
                tree.Nodes.Add(node);
            }
        }
    }

    /// <summary>
    /// Edits which fields a look-up in the register of legal entities fills, and with what: a field
    /// chosen on the page or after it gets one piece of information; a table gets rows.
    /// </summary>
    public class EnhetsregisteretOutputFieldCollectionEditor : EnhetsregisteretListEditor
    {
        private readonly EnhetsregisteretOutputFieldCollection outputFields;
        /// <summary>
        /// The field being edited. It is passed to ChooseField as the reference that the offered
        /// fields are chosen relative to.
        /// </summary>
        private readonly Field integration;

        public EnhetsregisteretOutputFieldCollectionEditor(EnhetsregisteretOutputFieldCollection outputFields, Field integration)
            : base("Felter som fylles fra Enhetsregisteret")
        {
            this.outputFields = outputFields;
            this.integration = integration;
            // Called only after the fields are set, because Items reads outputFields.
            UpdateTreeControl();
        }

        protected override System.Collections.IEnumerable Items
        {
            get { return outputFields; }
        }

        protected override object GridObject(eDocument.Core.IeDocumentCoreObject item)
        {
            var output = (EnhetsregisteretOutputField)item;
            // The window itself is passed so the grid objects can work with it, for instance to
            // refresh the tree after an edit.
            return output is EnhetsregisteretDatagridOutputField
                ? new EnhetsregisteretDatagridOutputFieldPropertyObject(output, this)
                : new EnhetsregisteretOutputFieldPropertyObject(output, this);
        }

        protected override void Add()
        {
            var chooser = new ChooseField((Field)null, ChooseFieldOn.CurrentAndAfterAll, integration);
            // Nothing is added if the chooser is cancelled or closed with no field in focus.
            if (chooser.ShowDialog(this) != DialogResult.OK || chooser.FocusedField == null)
                return;
            // A chosen table becomes a datagrid output field that fills rows; any other field gets
            // a plain output field.
            var grid = chooser.FocusedField as DataGrid;
            outputFields.Add(grid != null
                ? new EnhetsregisteretDatagridOutputField { DataGrid = grid }
                : new EnhetsregisteretOutputField { Field = chooser.FocusedField });
        }

        protected override void Remove(eDocument.Core.IeDocumentCoreObject item)
        {
            outputFields.Remove((EnhetsregisteretOutputField)item);
        }
    }

    /// <summary>Edits which columns of a table the rows of a look-up fill, and with what.</summary>
    public class EnhetsregisteretOutputRowColumnCollectionEditor : EnhetsregisteretListEditor
    {
        private readonly EnhetsregisteretOutputRowColumnCollection rowColumns;
        private readonly DataGrid grid;

        public EnhetsregisteretOutputRowColumnCollectionEditor(EnhetsregisteretOutputRowColumnCollection rowColumns, DataGrid grid)
            : base("Kolonner som fylles fra Enhetsregisteret")
        {
            this.rowColumns = rowColumns;
            this.grid = grid;
            UpdateTreeControl();
        }

        protected override System.Collections.IEnumerable Items
        {
            get { return rowColumns; }
        }

        protected override object GridObject(eDocument.Core.IeDocumentCoreObject item)
        {
            return new EnhetsregisteretOutputRowColumnPropertyObject((EnhetsregisteretOutputRowColumn)item, this);
        }

        /// <summary>Adds the first column of the table that is not filled yet.</summary>
        protected override void Add()
        {
            // Without a table, row template or column list there is nothing to offer, so nothing
            // is added.
            if (grid == null || grid.RowTemplate == null || grid.RowTemplate.RowColumns == null)
                return;
            // Picks the first template column not yet mapped. With columns A, B and C where A is
            // mapped, B is added; when every column is mapped, the click adds nothing.
            var column = grid.RowTemplate.RowColumns
                .FirstOrDefault(c => !rowColumns.Cast<EnhetsregisteretOutputRowColumn>().Any(r => r.RowColumn == c));
            if (column != null)
                rowColumns.Add(new EnhetsregisteretOutputRowColumn { RowColumn = column });
        }

        protected override void Remove(eDocument.Core.IeDocumentCoreObject item)
        {
            rowColumns.Remove((EnhetsregisteretOutputRowColumn)item);
        }
    }

    public class EnhetsregisteretOutputFieldCollectionEditorUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null value is replaced by a new empty collection. That collection is returned, so
            // the property receives it even if nothing was added.
            var outputFields = value as EnhetsregisteretOutputFieldCollection ?? new EnhetsregisteretOutputFieldCollection();
            // The edited field is obtained from the property-grid context and handed to the editor
            // for use when choosing fields.
            ConditionCollectionUITypeEditor.ShowDialog(provider, new EnhetsregisteretOutputFieldCollectionEditor(outputFields, FieldUITypeEditor.EditedField(context)));
            return outputFields;
        }
    }

    /// <summary>Opens the column editor for the table that the output field's grid object left in the form manager.</summary>
    public class EnhetsregisteretOutputRowColumnCollectionUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var rowColumns = value as EnhetsregisteretOutputRowColumnCollection ?? new EnhetsregisteretOutputRowColumnCollection();
            // If the holder does not contain a DataGrid, grid is null and the editor's Add button
            // does nothing.
            var grid = FormManager.Instance.TemporaryObjectHolder as DataGrid;
            ConditionCollectionUITypeEditor.ShowDialog(provider, new EnhetsregisteretOutputRowColumnCollectionEditor(rowColumns, grid));
            // Returns the collection that was edited in place, or the new one created above.
            return rowColumns;
        }
    }
}
