/*
 * A modal dialog for editing a list of PrefillIntegrationInputField<T> entries that belong to one
 * core field. The constructor takes the caller's list and copies its entries into a second list.
 * It then builds the tree from the list and fills the combo with candidate source fields. Add and
 * Remove change the list in place and rebuild the tree, and selecting a node shows that entry in
 * the property grid. OK keeps the list as it is; Cancel points the collection field at the copy,
 * so Collection then returns the entries as they were at construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using eDocument.Controls;
using Panel = System.Windows.Forms.Panel;
using Font = System.Drawing.Font;

namespace eDocument.Integration.Prefill
{
    using Crownwood.DotNetMagic.Controls.Command;

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public sealed class MultipleSourceFieldChooseForm<T> : Form where T : struct
    {
        /// <summary>
        /// PreFillInputFieldCollection
        /// </summary>
        private List<PrefillIntegrationInputField<T>> collection;

        /// <summary>
        /// PreFillInputFieldCollection kopi der endringer ikke er gjort permanent ved trykk på Avbryt
        /// </summary>
        private List<PrefillIntegrationInputField<T>> collectionTmp;

        private Panel panel1;
        private Splitter splitter1;
        private PropertyGrid propertyGrid1;
        private Panel panel2;
        private Button btnRemove;
        private Button btnAdd;
        private TreeControl treeControl1;
        private ToolControl toolControl1;
        private ButtonCommand btnOK;
        private ButtonCommand btnCancel;
        private ComboBox comboFields;
        /// <summary>
        /// Feltet som skal ha prefill koblingen
        /// </summary>
        private Field _coreField;

        /// <summary>
        /// Returns whichever list the field holds at the moment: the list that was passed in, or,
        /// after Cancel, the copy taken in the constructor.
        /// </summary>
        public List<PrefillIntegrationInputField<T>> Collection
        {
            get { return collection; }
        }

        private Container components = null;

        public MultipleSourceFieldChooseForm(List<PrefillIntegrationInputField<T>> collection, Field coreField)
        {
            // Must run first, because UpdateTreeControl and fillFields below use the controls it
            // creates.
            InitializeComponent();
            this.collection = collection;
            //Brukes for å restore collection
            this._coreField = coreField;
            // The copy holds the same entry objects, so Cancel restores which entries there are
            // and their order, but not property values already edited through the grid.
            this.collectionTmp = new List<PrefillIntegrationInputField<T>>();
            foreach (PrefillIntegrationInputField<T> field in this.collection)
            {
                this.collectionTmp.Add(field);
            }

            UpdateTreeControl();
            fillFields();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.treeControl1 = new TreeControl();
            this.splitter1 = new Splitter();
            this.propertyGrid1 = new PropertyGrid();
            this.toolControl1 = new ToolControl();
            this.btnOK = new ButtonCommand();
            this.btnCancel = new ButtonCommand();
            this.panel2 = new Panel();
            this.comboFields = new ComboBox();
            this.btnRemove = new Button();
            this.btnAdd = new Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(toolControl1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeControl1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.propertyGrid1);
            this.panel1.Controls.Add(this.toolControl1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(474, 362);
            this.panel1.TabIndex = 3;
            // 
            // treeControl1
            // 
            this.treeControl1.AutoEdit = false;
            this.treeControl1.Dock = DockStyle.Left;
            this.treeControl1.FocusNode = null;
            this.treeControl1.GroupFont = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.treeControl1.HotBackColor = Color.Empty;
            this.treeControl1.HotForeColor = Color.Empty;
            this.treeControl1.LabelEdit = false;
            this.treeControl1.Location = new Point(0, 22);
            this.treeControl1.Name = "treeControl1";
            this.treeControl1.SelectedNode = null;
            this.treeControl1.SelectedNoFocusBackColor = SystemColors.Control;
            this.treeControl1.Size = new Size(192, 340);
            this.treeControl1.TabIndex = 8;
            this.treeControl1.Text = "treeControl1";
            this.treeControl1.AfterSelect += treeControl1_AfterSelect;
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Right;
            this.splitter1.Location = new Point(191, 22);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 340);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CommandsBackColor = SystemColors.ControlLightLight;
            this.propertyGrid1.Dock = DockStyle.Right;
            this.propertyGrid1.LineColor = SystemColors.ScrollBar;
            this.propertyGrid1.Location = new Point(194, 22);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new Size(280, 340);
            this.propertyGrid1.TabIndex = 2;
            // 
            // toolControl1
            // 
            this.toolControl1.Commands.AddRange(new CommandBase[] {
																	  this.btnOK,
																	  this.btnCancel});
            this.toolControl1.Location = new Point(0, 0);
            this.toolControl1.Name = "toolControl1";
            this.toolControl1.Size = new Size(474, 22);
            this.toolControl1.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Tag = null;
            this.btnOK.Text = "OK";
            this.btnOK.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            this.btnCancel.Tag = null;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.Click += btnCancel_Click;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboFields);
            this.panel2.Controls.Add(this.btnRemove);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 362);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(474, 80);
            this.panel2.TabIndex = 4;
            // 
            // comboFields
            // 
            this.comboFields.DisplayMember = "SectionNameAndFieldName";
            this.comboFields.DropDownStyle = ComboBoxStyle.DropDownList;

            this.comboFields.Location = new Point(8, 16);
            this.comboFields.Name = "comboFields";
            this.comboFields.Size = new Size(456, 21);
            this.comboFields.TabIndex = 3;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = Color.WhiteSmoke;
            this.btnRemove.Location = new Point(88, 48);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Fjern";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += btnRemove_Click;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.WhiteSmoke;
            this.btnAdd.Location = new Point(8, 48);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Legg til";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += btnAdd_Click;
            // 
            // MultipleSourceFieldChooseForm
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(474, 442);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "MultipleSourceFieldChooseForm";
            this.Text = "Velg input felter";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(toolControl1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Appends a new entry bound to the combo's selected InputField and rebuilds the tree; with
        /// nothing selected, the entry is still added, with a null Field.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var tmp = new PrefillIntegrationInputField<T>();
            // The combo can hold FieldOption or other non-InputField items, which fillFields can put
            // there; those are not added.
            var inputField = comboFields.SelectedItem as InputField;
            if (inputField == null && comboFields.SelectedItem != null)
            {
                return;
            }
            tmp.Field = inputField;

            collection.Add(tmp);

            UpdateTreeControl();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (treeControl1.SelectedNode != null)
            {
                // Tree nodes are built in list order, so a node's index is also its entry's index
                // in the list.
                collection.RemoveAt(treeControl1.SelectedNode.Index);
            }
            UpdateTreeControl();
        }

        /// <summary>
        /// Moves the selected entry one place earlier by removing it, reinserting it at the index
        /// minus one, rebuilding the tree and then reselecting the node at its new position.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            int nodeIndex = treeControl1.SelectedNode.Index;
            if (nodeIndex != treeControl1.Nodes.Count - 1)
            {
                PrefillIntegrationInputField<T> item = collection[treeControl1.SelectedNode.Index];
                collection.Remove(item);
                collection.Insert((treeControl1.SelectedNode.Index - 1), item);
                UpdateTreeControl();
                treeControl1.SelectedNode = treeControl1.Nodes[nodeIndex - 1];
            }
        }

        /// <summary>
        /// Example: with three entries and index 1 selected, the item is removed and reinserted at
        /// index 2, and node 2 is selected after the rebuild; the last node is skipped because it
        /// cannot move further down.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            int nodeIndex = treeControl1.SelectedNode.Index;
            if (nodeIndex != treeControl1.Nodes.Count - 1)
            {
                PrefillIntegrationInputField<T> item = collection[treeControl1.SelectedNode.Index];
                collection.Remove(item);

                collection.Insert((treeControl1.SelectedNode.Index + 1), item);
                UpdateTreeControl();
                treeControl1.SelectedNode = treeControl1.Nodes[nodeIndex + 1];
            }
        }

        /// <summary>
        /// Rebuilds every node from the list, labelled "Caption [PrefillData]", and attaches the
        /// entry as the node's core object so that a selection can find it again.
        /// </summary>
        private void UpdateTreeControl()
        {
            treeControl1.Nodes.Clear();
            foreach (PrefillIntegrationInputField<T> f in this.collection)
            {
                treeControl1.Nodes.Add(new DesignerNode(f, string.Format("{0} [{1}]", f.Caption, f.PrefillData)));
            }
        }

        private void treeControl1_AfterSelect(TreeControl tc, NodeEventArgs e)
        {
            btnRemove.Enabled = true;

            // The entry is shown in the property grid, which edits the entry object directly
            // rather than a copy.
            var item = ((DesignerNode)treeControl1.SelectedNode).CoreObject as PrefillIntegrationInputField<T>;
            propertyGrid1.SelectedObject = item;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Nothing more is needed on OK, because adds, removes and grid edits were already
            // applied to the list.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // Swaps the reference rather than copying, so Collection returns the list of original
            // entries to the caller.
            this.collection = this.collectionTmp;
            this.Close();
        }

        /// <summary>
        /// Legger inn alle felter som er før i samme seksjon og alle fra tidligere områder
        /// </summary>
        private void fillFields()
        {
            //Sjekk om feltet ligger inne i et felt eller panel som kan inneholde felter 
            //(IeDocumentFieldContainer)
            ArrayList fields = new ArrayList();
            // When the field sits inside a container, IsContained has already bound the combo to
            // that container's fields, and the branch below is skipped.
            bool foundInContainer = IsContained(fields);
            // Replaces the DisplayMember set in InitializeComponent, so combo items show their
            // Name.
            comboFields.DisplayMember = "Name";
            if (!foundInContainer)
            {
                // Otherwise, candidates are the fields the owning document returns for the field's
                // parent, that is, fields before and on it.
                var fieldsA =
                    _coreField.Parent.Parent.ParentEDocument.GetFieldsBeforeAndOnSection(_coreField.Parent);
                ArrayList fields1 = new ArrayList();
                foreach (Field field in fieldsA)
                {
                    // Only IInput fields are kept. A Panel adds its IInput children after itself,
                    // and a MultipleChoiceControl adds its FieldOption items, which btnAdd_Click
                    // then declines.
                    if (!(field is IInput))continue;

                    fields1.Add(field);
                    if (field is eDocument.Controls.Panel)
                    {
                        foreach (Field f in ((eDocument.Controls.Panel)field).Fields)
                        {
                            if (f is IInput)
                            {
                                fields1.Add(f);
                            }
                        }
                    }
                    else if (field is MultipleChoiceControl)
                    {
                        foreach (FieldOption fo in ((MultipleChoiceControl)field).Options)
                        {
                            fields1.Add(fo);
                        }
                    }

                }
                
                comboFields.DataSource = fields1;
            }
        }

        /// <summary>
        /// Collects the IFieldContainer fields under the core field's parent into the given list,
        /// binds the combo to the fields of the first container that holds the core field, and
        /// returns false when no container does, leaving the combo unbound.
        /// </summary>
        private bool IsContained(ArrayList fields)
        {
            bool foundInContainer = false;
            _coreField.Parent.GetFieldsOfInterface(typeof(IFieldContainer), fields, false, true);
            if (fields.Count != 0)
            {
                foreach (IFieldContainer iec in fields)
                {
                    if (iec.ContainsField(_coreField))
                    {
                        foundInContainer = true;
                        comboFields.DataSource = iec.GetFields();
                        break;
                    }
                }
            }
            return foundInContainer;
        }
    }
}
