/*
 * Dialog that inserts a new section into the current document's selected path, in front of a
 * section the user picks. The constructor adds one tree node per existing section, in order, so a
 * node's index equals its section's index. OK or a double-click inserts the section and refreshes
 * the path view; with no node selected, the dialog just closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using eDocument.DOM;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;

namespace eDocument.Designer.Views
{
	/// <summary>
	/// Summary description for SectionPositionChooser.
	/// </summary>
	public class SectionPositionChooser : System.Windows.Forms.Form
	{
		private Crownwood.DotNetMagic.Controls.ToolControl toolControl1;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnOk;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnCancel;
		private System.Windows.Forms.Panel panel1;
		private Crownwood.DotNetMagic.Controls.TreeControl treeControl1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SectionPositionChooser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The section list is read once, when the dialog is constructed.
			foreach (eDocument.DOM.Section s in FormManager.Instance.Document.SelectedPath.CorePath.Sections)
			{
				treeControl1.Nodes.Add(new eDocument.Designer.Controls.DesignerNode(s, s.Name));
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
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
			// 
			// toolControl1
			// 
			this.toolControl1.Commands.AddRange(new Crownwood.DotNetMagic.Controls.Command.CommandBase[] {
            this.btnOk,
            this.btnCancel});
			this.toolControl1.Location = new System.Drawing.Point(0, 0);
			this.toolControl1.Name = "toolControl1";
			this.toolControl1.Size = new System.Drawing.Size(424, 22);
			this.toolControl1.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.Tag = null;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Tag = null;
			this.btnCancel.Text = "Avbryt";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.treeControl1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(424, 375);
			this.panel1.TabIndex = 4;
			// 
			// treeControl1
			// 
			this.treeControl1.AutoEdit = false;
			this.treeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeControl1.FocusNode = null;
			this.treeControl1.GroupFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.treeControl1.HotBackColor = System.Drawing.Color.Empty;
			this.treeControl1.HotForeColor = System.Drawing.Color.Empty;
			this.treeControl1.LabelEdit = false;
			this.treeControl1.Location = new System.Drawing.Point(0, 23);
			this.treeControl1.Name = "treeControl1";
			this.treeControl1.SelectedNode = null;
			this.treeControl1.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.treeControl1.Size = new System.Drawing.Size(424, 352);
			this.treeControl1.TabIndex = 0;
			this.treeControl1.Text = "tree";
			this.treeControl1.DoubleClick += new System.EventHandler(this.treeControl1_DoubleClick);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(424, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Velg hvor den nye siden skal plasseres. Siden vil bli plassert foran valgt side.";
			// 
			// SectionPositionChooser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 397);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolControl1);
			this.Name = "SectionPositionChooser";
			this.Text = "Sett inn side";
			((System.ComponentModel.ISupportInitialize)(this.toolControl1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Inserts at the selected node's index, which places the new section in front of the
		/// chosen one. Choosing the third node (index 2) inserts at 2 and captions the section
		/// "Side " followed by 3. The path view is rebuilt and the structure-modified event raised
		/// before the dialog closes.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if (this.treeControl1.SelectedNode != null)
			{
				eDocument.DOM.Section s = new eDocument.DOM.Section();
				s.Caption = "Side " + (this.treeControl1.SelectedNode.Index + 1);
				s.Parent = FormManager.Instance.Document.SelectedPath.CorePath;
				FormManager.Instance.Document.SelectedPath.CorePath.Sections.Insert(this.treeControl1.SelectedNode.Index, s);
				FormManager.Instance.Document.SelectedPath.UpdatePath();
				FormManager.Instance.OnDocumentStructureModified(new EventArgs());
				Close();
			}
			else
			{
				// With no selection this acts like Cancel: the dialog closes without changes.
				btnCancel_Click(this, null);
			}


		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A double-click behaves like OK.
		/// </summary>
		private void treeControl1_DoubleClick(object sender, System.EventArgs e)
		{
			btnOk_Click(sender, e);
		}

	}
}
