/*
 * Modal picker that lists candidate input fields in a tree and returns the chosen one through
 * Value. The constructor stores the current field and a mixed list of fields and panels. The Load
 * handler flattens that list into tree nodes and preselects the node equal to the current field.
 * OK or a double-click takes the selected node's field and closes with OK, while with nothing
 * selected the dialog closes as Cancel.
 */
using System;
using eDocument.Controls;
using Crownwood.DotNetMagic.Controls;
using eDocument.Integration.Prefill;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eDocument.Integration.MetaGenerator
{
	public class SelectFieldForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Mixed list of fields and panels, read only when the form loads.
		/// </summary>
		ArrayList _fields;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnCancel;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private ToolControl toolControl1;
		private TreeControl treeControl1;

		/// <summary>
		/// Starts as the caller's field and is replaced by the selection when OK is pressed.
		/// </summary>
		Field _value;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectFieldForm( Field value, ArrayList fields )
		{	
			InitializeComponent();
			_value = value;
			_fields = fields;
		}

		public Field Value
		{
			get { return _value; }
		}

		internal Field SelectedField
		{
			get { 
				// Every node added on Load is a DesignerNode wrapping a field, so both casts hold.
				DesignerNode n = (DesignerNode)treeControl1.SelectedNode;
				if ( n != null )
					return (Field)n.CoreObject;
				return null;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void ChooseFieldOnSection_Load(object sender, System.EventArgs e)
		{
			treeControl1.Nodes.Clear();
			DOM.FieldCollection fields = new DOM.FieldCollection();
			// Panels are expanded one level so only their IInput children are listed; FieldOption
			// entries are dropped and every other IInput entry is added as a Field.
			foreach ( object f in _fields )
			{
				if ( f is eDocument.Controls.Panel ) 
				{
					foreach ( Field ff in ((eDocument.Controls.Panel)f).Fields )
						if ( ff is IInput )
							fields.Add(ff);
				}
				else if ( f is IInput && !(f is FieldOption) )
					fields.Add(f as Field);
			}

			// Only entries implementing IInput are collected above, so this cast holds for
			// every entry.
			foreach ( IInput f in fields )
			{
				// The label is parent name, a dot, field name, then the full type name in
				// parentheses; a field Amount under Invoice shows as "Invoice.Amount" followed by
				// its type.
				DesignerNode n = new DesignerNode(f,string.Format("{0}.{1} ({2})",f.Parent.Name,f.Name,f.GetType()));
				treeControl1.Nodes.Add(n);
				// scroll til valgt felt
				if ( f.Equals(Value) )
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
			// Value is overwritten before the check, so pressing OK with nothing selected leaves
			// Value null even though the dialog closes as Cancel.
			_value = SelectedField;
			if ( Value != null ) 
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else
				btnCancel_Click(this,null);
		}

		private void treeControl1_DoubleClick(object sender, System.EventArgs e)
		{	
			// A double-click takes the same path as OK.
			btnOk_Click(this,null);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolControl1 = new Crownwood.DotNetMagic.Controls.ToolControl();
			this.btnOk = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
			this.btnCancel = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
			this.panel1 = new System.Windows.Forms.Panel();
			this.treeControl1 = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.toolControl1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.toolControl1.Commands.AddRange(new Crownwood.DotNetMagic.Controls.Command.CommandBase[] {
																							 this.btnOk,
																							 this.btnCancel});
			this.toolControl1.Location = new System.Drawing.Point(0, 0);
			this.toolControl1.Name = "toolControl1";
			this.toolControl1.Size = new System.Drawing.Size(626, 22);
			this.toolControl1.TabIndex = 0;
			this.btnOk.Tag = null;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Tag = null;
			this.btnCancel.Text = "Avbryt";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.panel1.Controls.Add(this.treeControl1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(626, 372);
			this.panel1.TabIndex = 1;
			this.treeControl1.AutoEdit = false;
			this.treeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeControl1.FocusNode = null;
			this.treeControl1.HotBackColor = System.Drawing.Color.Empty;
			this.treeControl1.HotForeColor = System.Drawing.Color.Empty;
			this.treeControl1.LabelEdit = false;
			this.treeControl1.Location = new System.Drawing.Point(0, 23);
			this.treeControl1.Name = "treeControl1";
			this.treeControl1.SelectedNode = null;
			this.treeControl1.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.treeControl1.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.Single;
			this.treeControl1.Size = new System.Drawing.Size(626, 349);
			this.treeControl1.TabIndex = 1;
			this.treeControl1.Text = "treeControl1";
			this.treeControl1.DoubleClick += new System.EventHandler(this.treeControl1_DoubleClick);
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(626, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Velg ett element";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(626, 394);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ChooseField";
			this.ShowInTaskbar = false;
			this.Text = "Velg ett felt";
			this.Load += new System.EventHandler(this.ChooseFieldOnSection_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolControl1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
