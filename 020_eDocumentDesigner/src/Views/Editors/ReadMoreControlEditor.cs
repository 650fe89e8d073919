/*
 * Provides a modal editor for the read-more items of a ReadMoreControl, opened from a property
 * grid through ReadMoreControlUITypeEditor. The editor changes the control's ReadMoreItems
 * collection in place: add, remove and move act directly on it and then rebuild the tree from it,
 * while selecting a tree node puts that item into the property grid. On open the current items are
 * copied into a separate collection, and every close other than OK assigns that copy back, so the
 * list's membership and order return to what they were.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using eDocument;
using eDocument.DOM;

namespace eDocument.Designer.Views.Editors
{
	public class ReadMoreControlEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Snapshot of the items taken in the constructor; it holds the same item objects in their
		/// original order and is assigned back when the dialog is not closed with OK.
		/// </summary>
		private eDocument.DOM.ReadMoreItemCollection collectionTmp;
		private eDocument.DOM.ReadMoreControl readMoreControl;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnAdd;
		private Crownwood.DotNetMagic.Controls.TreeControl treeControl1;
		private Crownwood.DotNetMagic.Controls.ToolControl toolControl2;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnOK;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnCancel;

        public eDocument.DOM.ReadMoreControl ReadMoreControl
		{
			get
			{
				return this.readMoreControl;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public ReadMoreControlEditor(eDocument.DOM.ReadMoreControl readMoreControl)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			this.readMoreControl = readMoreControl;
			this.collectionTmp = new ReadMoreItemCollection();
			foreach(ReadMoreItem item in this.readMoreControl.ReadMoreItems)
			{
				this.collectionTmp.Add(item);
			}
			this.UpdateTreeControl();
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeControl1 = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.toolControl2 = new Crownwood.DotNetMagic.Controls.ToolControl();
            this.btnOK = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.btnCancel = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolControl2)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeControl1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.btnMoveDown);
            this.panel1.Controls.Add(this.btnMoveUp);
            this.panel1.Controls.Add(this.propertyGrid1);
            this.panel1.Controls.Add(this.toolControl2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 533);
            this.panel1.TabIndex = 3;
            // 
            // treeControl1
            // 
            this.treeControl1.AutoEdit = false;
            this.treeControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeControl1.FocusNode = null;
            this.treeControl1.GroupFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.treeControl1.HotBackColor = System.Drawing.Color.Empty;
            this.treeControl1.HotForeColor = System.Drawing.Color.Empty;
            this.treeControl1.LabelEdit = false;
            this.treeControl1.Location = new System.Drawing.Point(0, 22);
            this.treeControl1.Name = "treeControl1";
            this.treeControl1.SelectedNode = null;
            this.treeControl1.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeControl1.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.MultiSelect;
            this.treeControl1.Size = new System.Drawing.Size(192, 511);
            this.treeControl1.TabIndex = 8;
            this.treeControl1.Text = "treeControl1";
            this.treeControl1.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeControl1_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(285, 22);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 511);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMoveDown.Location = new System.Drawing.Point(200, 88);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.TabIndex = 5;
            this.btnMoveDown.Text = "Flytt ned";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMoveUp.Location = new System.Drawing.Point(200, 56);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.TabIndex = 4;
            this.btnMoveUp.Text = "Flytt opp";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CommandsBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.propertyGrid1.CommandsVisibleIfAvailable = true;
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyGrid1.LargeButtons = false;
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid1.Location = new System.Drawing.Point(288, 22);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(376, 511);
            this.propertyGrid1.TabIndex = 2;
            this.propertyGrid1.Text = "propertyGrid1";
            this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // toolControl2
            // 
            this.toolControl2.Commands.AddRange(new Crownwood.DotNetMagic.Controls.Command.CommandBase[] {
            this.btnOK,
            this.btnCancel});
            this.toolControl2.Location = new System.Drawing.Point(0, 0);
            this.toolControl2.Name = "toolControl2";
            this.toolControl2.Size = new System.Drawing.Size(664, 22);
            this.toolControl2.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Tag = null;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Tag = null;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRemove);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 533);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(664, 48);
            this.panel2.TabIndex = 4;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRemove.Location = new System.Drawing.Point(224, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Fjern";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAdd.Location = new System.Drawing.Point(136, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Legg til";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ReadMoreControlEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 581);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ReadMoreControlEditor";
            this.Text = "Les Mer";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolControl2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			ReadMoreItem item = new ReadMoreItem();
			item.Caption = "Les mer";
			readMoreControl.ReadMoreItems.Add(item);
			this.UpdateTreeControl();
		}

		/// <summary>
		/// Rebuilds every node from the collection, so node index i always matches item index i;
		/// the move and remove handlers rely on this.
		/// </summary>
		private void UpdateTreeControl()
		{
			this.treeControl1.Nodes.Clear();
			foreach(ReadMoreItem item in this.readMoreControl.ReadMoreItems)
			{
				eDocument.Designer.Controls.DesignerNode node = new eDocument.Designer.Controls.DesignerNode(item, item.Caption);
				this.treeControl1.Nodes.Add(node);
			}
		}

		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			if(this.treeControl1.SelectedNode != null)
			{
				// Index is saved because the rebuild below discards the selected node. After
				// Remove, the node has not been rebuilt yet and still reports the same index, so
				// Index - 1 is the new slot. For A, B, C with C selected, C is removed and
				// reinserted at 1, giving A, C, B, and node 1 is reselected.
				int Index = this.treeControl1.SelectedNode.Index;
				if(Index != 0)
				{
					// Get the item we are to move
					eDocument.DOM.ReadMoreItem readmoreitem = (eDocument.DOM.ReadMoreItem) ((eDocument.Designer.Controls.DesignerNode) this.treeControl1.SelectedNode).CoreObject;
					// Remove it from the collection
					this.readMoreControl.ReadMoreItems.Remove(readmoreitem);
					// Insert it in the new position
					this.readMoreControl.ReadMoreItems.Insert(this.treeControl1.SelectedNode.Index- 1, readmoreitem);
					// Reload the treecontrol
					this.UpdateTreeControl();
					// Select the previous setio
					this.treeControl1.SelectedNode = this.treeControl1.Nodes[Index-1];
				}
			}
		}

		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			if(this.treeControl1.SelectedNode != null)
			{
				int Index = this.treeControl1.SelectedNode.Index;
				// The last node cannot move down. The item is removed first and then inserted at
				// Index + 1, which lands it one place later: for A, B, C with A selected, A goes
				// to slot 1, giving B, A, C.
				if(Index != this.treeControl1.Nodes.Count -1)
				{
					// Get the item we are to move
					eDocument.DOM.ReadMoreItem readmoreitem = (eDocument.DOM.ReadMoreItem) ((eDocument.Designer.Controls.DesignerNode) this.treeControl1.SelectedNode).CoreObject;
					// Remove it from the collection
					this.readMoreControl.ReadMoreItems.Remove(readmoreitem);
					// Insert it in the new position
					this.readMoreControl.ReadMoreItems.Insert(this.treeControl1.SelectedNode.Index + 1, readmoreitem);
					// Reload the treecontrol
					this.UpdateTreeControl();
					this.treeControl1.SelectedNode = this.treeControl1.Nodes[Index+1];
				}
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Removal goes by node position, which equals the item's position because the tree
			// mirrors the collection.
			if(this.treeControl1.SelectedNode != null)
				this.readMoreControl.ReadMoreItems.RemoveAt(this.treeControl1.SelectedNode.Index);
			this.UpdateTreeControl();
		}

		private void treeControl1_AfterSelect(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
		{
			// The grid edits the selected item object directly.
			this.propertyGrid1.SelectedObject = ((eDocument.Designer.Controls.DesignerNode) this.treeControl1.SelectedNode).CoreObject;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			// Restores the snapshot; OnClosing does the same, since DialogResult is already
			// Cancel.
			this.readMoreControl.ReadMoreItems = this.collectionTmp;
			this.Close();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Any close other than OK puts back the snapshot taken on open.
			if(!e.Cancel && DialogResult != DialogResult.OK)
				this.readMoreControl.ReadMoreItems = this.collectionTmp;
			base.OnClosing(e);
		}
	}

	public class ReadMoreControlUITypeEditor : System.Drawing.Design.UITypeEditor
	{
		#region Constructors

		public ReadMoreControlUITypeEditor() {}
    
		#endregion        

		#region Methods

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			// Shows the editor modally and returns the same ReadMoreControl whatever the dialog
			// result; what differs is whether its item list was restored on close. Without an
			// editor service, null is returned.
			IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			if (edSvc != null)
			{
				ReadMoreControlEditor editor = new ReadMoreControlEditor((eDocument.DOM.ReadMoreControl) value);
				
				edSvc.ShowDialog(editor );

				return editor.ReadMoreControl;
			}
			return null;
		}

		#endregion
	}
}
