/*
 * Provides a multiline text dialog for editing a string property from a property grid.
 * StringUITypeEditor opens StringEditor with the current value and returns the edited text only
 * when the dialog closes with OK; any other result gives back the original value.
 */
using System;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Controls.Command;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace eDocument.Designer.Views.Editors
{
	public class StringEditor : System.Windows.Forms.Form
	{
		private Crownwood.DotNetMagic.Controls.OfficeExtender officeExtender1;
		private Crownwood.DotNetMagic.Controls.ToolControl toolControl1;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnOk;
		private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnCancel;
		private Crownwood.DotNetMagic.Controls.StatusBarControl statusBarControl1;
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.officeExtender1 = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
            this.toolControl1 = new Crownwood.DotNetMagic.Controls.ToolControl();
            this.btnOk = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.btnCancel = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.statusBarControl1 = new Crownwood.DotNetMagic.Controls.StatusBarControl();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolControl1
            // 
            this.toolControl1.Commands.AddRange(new Crownwood.DotNetMagic.Controls.Command.CommandBase[] {
            this.btnOk,
            this.btnCancel});
            this.toolControl1.Location = new System.Drawing.Point(0, 0);
            this.toolControl1.Name = "toolControl1";
            this.officeExtender1.SetOffice2003BackColor(this.toolControl1, Crownwood.DotNetMagic.Controls.Office2003Color.Standard);
            this.toolControl1.Size = new System.Drawing.Size(393, 22);
            this.toolControl1.TabIndex = 3;
            this.toolControl1.Load += new System.EventHandler(this.toolControl1_Load);
            // 
            // btnOk
            // 
            this.btnOk.Tag = null;
            this.btnOk.Text = "OK";
            this.btnOk.Tooltip = "Aksepterer endringer og returnerer tilbake til dokumentet";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Tag = null;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.Tooltip = "Avbryter endringen og returnerer tilbake til dokumentet";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // statusBarControl1
            // 
            this.statusBarControl1.Location = new System.Drawing.Point(0, 287);
            this.statusBarControl1.Name = "statusBarControl1";
            this.officeExtender1.SetOffice2003BackColor(this.statusBarControl1, Crownwood.DotNetMagic.Controls.Office2003Color.Standard);
            this.statusBarControl1.Size = new System.Drawing.Size(393, 18);
            this.statusBarControl1.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 22);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.officeExtender1.SetOffice2003BackColor(this.textBox1, Crownwood.DotNetMagic.Controls.Office2003Color.Standard);
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(393, 265);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "textBox1";
            // 
            // StringEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(393, 305);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.toolControl1);
            this.Controls.Add(this.statusBarControl1);
            this.Name = "StringEditor";
            this.officeExtender1.SetOffice2003BackColor(this, Crownwood.DotNetMagic.Controls.Office2003Color.Standard);
            this.ShowInTaskbar = false;
            this.Text = "Tekst";
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).EndInit();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Leaves the designer's placeholder text in the box.
		/// </summary>
		public StringEditor()
		{
			InitializeComponent();
			
		}

		public StringEditor(String text)
		{
			InitializeComponent();
			this.textBox1.Text = text;
		}

		#region Event Handling
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// EditValue tests this DialogResult to choose between the new text and the old value.
			DialogResult = DialogResult.OK ;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel ;
			this.Close();
		}

		private void toolControl1_Load(object sender, System.EventArgs e)
		{
		
		}
		#endregion

		#region Public interface
		/// <summary>
		/// Reads and writes the text box directly, so the property still returns whatever was typed
		/// after the dialog has closed.
		/// </summary>
		public string TextBoxText
		{
			get
			{
				return this.textBox1.Text;
			}
			set
			{
				this.textBox1.Text = value;
			}
		}
		#endregion
	}

	public class StringUITypeEditor : System.Drawing.Design.UITypeEditor
	{
		#region Constructors

		public StringUITypeEditor() {}
    
		#endregion        

		#region Methods

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			if (edSvc != null)
			{
				StringEditor editor = new StringEditor((string) value);
				if(edSvc.ShowDialog(editor) == DialogResult.OK)
					return editor.TextBoxText;

				return value;
			}
			// Without a forms editor service no dialog is shown, and null is returned instead of
			// the original value.
			return null;
		}

		#endregion
	}
}
