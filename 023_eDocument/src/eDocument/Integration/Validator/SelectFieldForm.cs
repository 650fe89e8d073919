/*
 * A modal picker that lists input fields in a tree and exposes the chosen one through Value. The
 * constructor only stores the starting field and the candidate list; the tree is built on Load.
 * Panels are expanded into their child fields, FieldOption items are dropped, and fields that do
 * not implement IInput are skipped. OK or a double-click reads the selected node's core object
 * into Value, while Avbryt closes with Value unchanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Controls.Command;
using eDocument.Controls;
using eDocument.DOM;
using eDocument.Integration.Prefill;
using Panel = System.Windows.Forms.Panel;
using Label = System.Windows.Forms.Label;

namespace eDocument.Integration.Validator
{
    /// <summary>
    /// Summary description for ChooseField.
    /// </summary>
    public class SelectFieldForm : Form
    {
        private readonly ArrayList _fields;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly Container components;
        /// <summary>
        /// Starts as the field passed to the constructor and is overwritten only in btnOk_Click.
        /// </summary>
        private Field _value;
        private ButtonCommand btnCancel;
        private ButtonCommand btnOk;
        private Label label1;
        private Panel panel1;
        private ToolControl toolControl1;
        private TreeControl treeControl1;

        public SelectFieldForm(Field value, ArrayList fields)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _value = value;
            _fields = fields;
        }

        /// <summary>
        /// Field det har blitt trykk OK på
        /// </summary>
        public Field Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Null when no node is selected; otherwise the selected node's core object cast to Field.
        /// </summary>
        internal Field SelectedField
        {
            get
            {
                var node = (DesignerNode) treeControl1.SelectedNode;
                if (node!=null)
                    return (Field) node.CoreObject;
                else
                    return null;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on Load, which relies on the constructor having set _fields before the form is
        /// shown.
        /// </summary>
        private void ChooseFieldOnSection_Load(object sender, System.EventArgs e)
        {
            treeControl1.Nodes.Clear();
            var fieldCollection = new FieldCollection();
            foreach (object o in _fields)
            {
                // Panels are expanded only one level, and their child fields are added as they
                // are.
                if (o is eDocument.Controls.Panel)
                {
                    foreach (Field field in ((eDocument.Controls.Panel) o).Fields)
                        fieldCollection.Add(field);
                }
                else if (!(o is FieldOption))
                    fieldCollection.Add(o as Field);
            }
            foreach (Field field in fieldCollection)
            {
                var input = field as IInput;
                if (input == null)
                    continue;
                // The node label is the parent's name, the field's name and the field's runtime
                // type, so fields with the same name in different parents can be told apart.
                var n = new DesignerNode(input,string.Format("{0}.{1} ({2})", input.Parent.Name, input.Name, input.GetType()));
                treeControl1.Nodes.Add(n);
                // Selecting the node that equals the starting Value highlights the current choice
                // when the editor reopens.
                if (input.Equals(Value))
                    n.Select();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Value is replaced before the check, so with no selection it becomes null and the
            // form closes through the Cancel path.
            _value = SelectedField;
            if (Value != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                btnCancel_Click(this, null);
        }

        private void treeControl1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts as OK, including the same handling when no node is selected.
            btnOk_Click(this, null);
        }


        #region Windows Form Designer generated code


        /// <summary>
        /// Set up form
        /// </summary>
        private void InitializeComponent()
        {
            toolControl1 = new ToolControl();
            btnOk = new ButtonCommand();
            btnCancel = new ButtonCommand();
            panel1 = new Panel();
            treeControl1 = new TreeControl();
            label1 = new Label();
            ((ISupportInitialize) (toolControl1)).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            //
            // toolControl1
            //
            toolControl1.Commands.AddRange(new CommandBase[] {
                                                                 btnOk,
                                                                 btnCancel
                                                             });
            toolControl1.Location = new Point(0, 0);
            toolControl1.Name = "toolControl1";
            toolControl1.Size = new Size(626, 22);
            toolControl1.TabIndex = 0;
            //
            // btnOk
            //
            btnOk.Tag = null;
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            //
            // btnCancel
            //
            btnCancel.Tag = null;
            btnCancel.Text = "Avbryt";
            btnCancel.Click += btnCancel_Click;
            //
            // panel1
            //
            panel1.Controls.Add(treeControl1);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 22);
            panel1.Name = "panel1";
            panel1.Size = new Size(626, 372);
            panel1.TabIndex = 1;
            //
            // treeControl1
            //
            treeControl1.AutoEdit = false;
            treeControl1.Dock = DockStyle.Fill;
            treeControl1.FocusNode = null;
            treeControl1.HotBackColor = Color.Empty;
            treeControl1.HotForeColor = Color.Empty;
            treeControl1.LabelEdit = false;
            treeControl1.Location = new Point(0, 23);
            treeControl1.Name = "treeControl1";
            treeControl1.SelectedNode = null;
            treeControl1.SelectedNoFocusBackColor = SystemColors.Control;
            treeControl1.SelectMode = SelectMode.Single;
            treeControl1.Size = new Size(626, 349);
            treeControl1.TabIndex = 1;
            treeControl1.Text = "treeControl1";
            treeControl1.DoubleClick += treeControl1_DoubleClick;
            //
            // label1
            //
            label1.Dock = DockStyle.Top;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(626, 23);
            label1.TabIndex = 0;
            label1.Text = "Velg ett element";
            //
            // ChooseField
            //
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(626, 394);
            Controls.Add(panel1);
            Controls.Add(toolControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "ChooseField";
            ShowInTaskbar = false;
            Text = "Velg ett felt";
            Load += ChooseFieldOnSection_Load;
            ((ISupportInitialize) (toolControl1)).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
