/*
 * Shows the shared designer configuration in a property grid with OK, cancel and reset commands.
 * Grid edits and reset change the shared object directly. OK saves it and refreshes the designer.
 * Any other close copies each public property back from a copy taken when the form opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using eDocument.Designer.Model;

namespace eDocument.Designer.Views.Editors
{
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	public class OptionsEditor : System.Windows.Forms.Form
	{
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private ToolControl toolControl1;
        private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnOk;
        private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnCancel;
        private Crownwood.DotNetMagic.Controls.Command.ButtonCommand btnReset;
        /// <summary>
        /// Snapshot of the configuration taken at open, used as the source for OnClosing's restore.
        /// </summary>
        private Configuration configurationTmp;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionsEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The grid edits the shared configuration object itself, so changes apply in memory
			// immediately; any close other than OK puts this copy back.
			this.configurationTmp = FormManager.Instance.Configuration.Copy();
			this.propertyGrid1.SelectedObject = FormManager.Instance.Configuration;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.toolControl1 = new Crownwood.DotNetMagic.Controls.ToolControl();
            this.btnOk = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.btnCancel = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            this.btnReset = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CommandsVisibleIfAvailable = true;
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.LargeButtons = false;
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 22);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(680, 519);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.Text = "propertyGrid1";
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // toolControl1
            // 
            this.toolControl1.Commands.AddRange(new Crownwood.DotNetMagic.Controls.Command.CommandBase[] {
            this.btnOk,
            this.btnCancel,
            this.btnReset});
            this.toolControl1.Location = new System.Drawing.Point(0, 0);
            this.toolControl1.Name = "toolControl1";
            this.toolControl1.Size = new System.Drawing.Size(680, 22);
            this.toolControl1.TabIndex = 1;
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
            // btnReset
            // 
            this.btnReset.Tag = null;
            this.btnReset.Text = "Tilbakestill";
            this.btnReset.Tooltip = "Tilbakestiller til standardverdier";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // OptionsEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 541);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.toolControl1);
            this.Name = "OptionsEditor";
            this.Text = "Innstillinger";
            this.Load += new System.EventHandler(this.OptionsEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.toolControl1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void OptionsEditor_Load(object sender, System.EventArgs e)
		{
		
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The result is set before Close so that OnClosing sees OK and keeps the edits.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;

			FormManager.Instance.PersistConfiguration();
			FormManager.Instance.UpdateDesigner();

			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Only closes; OnClosing undoes the grid edits and resets.
			this.Close();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Values are copied back by reflection instead of swapping the object, so anything
			// holding the shared configuration sees the restored values. A reset followed by a
			// cancel is undone the same way.
			if (!e.Cancel && this.DialogResult != System.Windows.Forms.DialogResult.OK)
				foreach (System.Reflection.PropertyInfo property in typeof(Configuration).GetProperties())
					property.SetValue(FormManager.Instance.Configuration, property.GetValue(this.configurationTmp));
			base.OnClosing(e);
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// Reset changes the shared object but does not save it; the change is kept only if OK
			// follows.
			FormManager.Instance.Configuration.Reset();
			// Reassigning the selected object makes the grid show the reset values.
			this.propertyGrid1.SelectedObject = FormManager.Instance.Configuration;
		}
	}
}
