/*
 * Shows a DOM section group in the designer with the same header, input panel and non-input strip
 * as Section, but with its own construction, rebuild, search and delete code. The base constructor
 * checks its arguments and calls the overridden ConstructSection, which builds the panels, turns
 * dropping off and calls this class's UpdateObject. That rebuild clears both field panels, then
 * sets the gray-out, caption, font and focus. Delete works against the parent path's core section
 * list rather than its section container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using eDocument.Controls;
using eDocument.DOM;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Core;
using eDocument.Designer.Model;
using Control = eDocument.Designer.Controls.Control;
using Panel = System.Windows.Forms.Panel;
using Font = System.Drawing.Font;
using Label = System.Windows.Forms.Label;

namespace eDocument.Designer.Views
{
	/// <summary>
	/// Summary description for SectionGroup.
	/// </summary>
	public class SectionGroup : Section
	{
		/// <summary>
		/// Builds a new group property object on every get by casting the core section to the DOM
		/// SectionGroup type; the setter ignores its value.
		/// </summary>
		public override IPropertyGridObject PropertyGridObject
		{
			get { return new Designer.PropertyGridObjects.SectionGroupPropertyObject((eDocument.DOM.SectionGroup)CoreSection, this); }
			set { }
		}

		/// <summary>
		/// Same drop steps as the base section. It creates a field of the node's type and clamps Y
		/// to 10 pixels above the input panel's bottom. It then adds and positions the field with
		/// the layer cleared and restored, rebuilds the view and raises the structure-modified
		/// event.
		/// </summary>
		private void Section_DragDrop(object sender, DragEventArgs e)
		{

			eDocument.Designer.Controls.DesignerNode d = e.Data.GetData(typeof(eDocument.Designer.Controls.DesignerNode)) as eDocument.Designer.Controls.DesignerNode;
			Point p = this.pnlInput.PointToClient(Cursor.Position);
			if (p.Y > (pnlInput.Height - 10))
			{
				p.Y = pnlInput.Height - 10;
			}

			eDocument.Controls.Field newCore = Activator.CreateInstance(d.CoreType) as eDocument.Controls.Field;
			if (newCore == null)
				MessageBox.Show("Kunne ikke instansiere typen: " + d.CoreType.FullName);
			else
			{
				string layer = FormManager.Instance.CurrentLayer;
				try
				{
					FormManager.Instance.CurrentLayer = null;
					CoreSection.AddField(newCore);
					newCore.Caption = d.Caption ?? d.Text;
				}
				finally { FormManager.Instance.CurrentLayer = layer; }
				string oldLayer = FormManager.Instance.CurrentLayer;
				try
				{
					FormManager.Instance.CurrentLayer = null;
					newCore.XPos = p.X;
					newCore.YPos = p.Y;
				}
				finally { FormManager.Instance.CurrentLayer = oldLayer; }
				newCore.Parent = CoreSection;

				_addedField = newCore;
				this.UpdateObject();
				_addedField = null;
				FormManager.Instance.InvokeDocumentStructureModified(new EventArgs());
			}

		}

		/// <summary>
		/// Offers a copy effect for any designer node except sections, priroRo nodes and
		/// MetaGenerator types.
		/// </summary>
		private void Section_DragOver(object sender, DragEventArgs e)
		{
			eDocument.Designer.Controls.DesignerNode d = e.Data.GetData(typeof(eDocument.Designer.Controls.DesignerNode)) as eDocument.Designer.Controls.DesignerNode;
			if (d == null)
				return;
			if ((d.CoreType != typeof(eDocument.DOM.Section))
				&& (d.CoreType != typeof(eDocument.DOM.priroRo))
				&& (!typeof(MetaGenerator).IsAssignableFrom(d.CoreType)))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// A click on the group or on its input panel makes it the focused object.
		/// </summary>
		private void Section_MouseDown(object sender, MouseEventArgs e)
		{
			FormManager.Instance.SetFocusedObject(this);
		}

		/// <summary>
		/// All set-up happens in the base constructor, which checks for null arguments and then
		/// runs this class's ConstructSection.
		/// </summary>
		public SectionGroup(eDocument.DOM.SectionGroup s, Path parentPath)
			: base(s, parentPath)
		{
		}

		/// <summary>
		/// Builds the same layout as the base section, except that AllowDrop is false.
		/// </summary>
		protected override void ConstructSection()
		{
			this.AllowDrop = false;
			BorderStyle = BorderStyle.FixedSingle;
			BackColor = FormManager.Instance.Configuration.SectionBackgroundColor;
			this.DragOver += new DragEventHandler(Section_DragOver);
			this.DragDrop += new DragEventHandler(Section_DragDrop);
			this.MouseDown += new MouseEventHandler(Section_MouseDown);

			pnlHeader = new Panel();
			pnlHeader.Height = 20;

			this.sectionName = new Label();
			sectionName.Font = new Font("Times New Roman", 15);
			sectionName.AutoSize = true;
			pnlHeader.Controls.Add(sectionName);

			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.Height = 30;

			pnlInput = new Panel();
			pnlInput.Dock = DockStyle.Fill;
			pnlInput.DockPadding.All = 20;
			pnlInput.MouseDown += new MouseEventHandler(Section_MouseDown);

			pnlNonInput = new Panel();
			pnlNonInput.Dock = DockStyle.Bottom;
			pnlNonInput.DockPadding.All = 0;
			pnlNonInput.BackColor = FormManager.Instance.Configuration.SectionNonVisualBackgroundColor;
			this.PnlNonInput.Height = FormManager.Instance.Configuration.SectionNonVisualHeight;
			this.pnlInput.Height = FormManager.Instance.Configuration.SectionSize.Height;
			this.Width = FormManager.Instance.Configuration.SectionSize.Width;
			// The total height is the 30 header plus the input and non-input heights from
			// configuration.
			this.Height = pnlHeader.Height + this.pnlInput.Height + this.PnlNonInput.Height;
			// The Fill panel is added first so that the header and the bottom strip claim their
			// edges before it fills the rest.
			this.Controls.Add(this.pnlInput);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlNonInput);
			// Because the call is made from SectionGroup code, this resolves to this class's
			// UpdateObject, not the base one.
			this.UpdateObject();

			this.sectionName.Font = FormManager.Instance.Configuration.SectionCaptionFont;
			if (this.coreSection.IsHidden)
				this.sectionName.Font = new Font(FormManager.Instance.Configuration.SectionCaptionFont, FontStyle.Strikeout);
			else
				this.sectionName.Font = FormManager.Instance.Configuration.SectionCaptionFont;
		}


		/// <summary>
		/// Updates the Designer GUI based on the DOM object
		/// </summary>
		public void UpdateObject()
		{

			// Layout stays suspended while both field panels are cleared and their controls
			// disposed.
			this.SuspendLayout();
			Disposer.ClearAndDispose(this.pnlInput.Controls);
			Disposer.ClearAndDispose(this.PnlNonInput.Controls);

			ArrayList fList = new ArrayList();
			// A null field enumeration is treated as empty.
			IEnumerable<Field> myfields = this.coreSection.GetFields();
			if (myfields != null)
			{
				foreach (Field f in myfields)
					fList.Add(f);
			}

			// It's just to gray out the section
			if (!this.coreSection.Enabled)
				this.BackColor = Color.LightGray;

			// The header always shows the core section's current caption.
			SectionName.Text = CoreSection.Caption;
			this.ResumeLayout(true);

			if (this.coreSection.IsHidden)
				this.sectionName.Font = new Font(FormManager.Instance.Configuration.SectionCaptionFont, FontStyle.Strikeout);
			else
				this.sectionName.Font = FormManager.Instance.Configuration.SectionCaptionFont;

			// The focused object is told to reapply its focused look after the rebuild.
			if (FormManager.Instance.FocusedObject != null)
				FormManager.Instance.FocusedObject.SetFocus();
		}

		/// <summary>
		/// Calls UpdateControl on each input-panel control without rebuilding it.
		/// </summary>
		internal void UpdateChildren()
		{
			foreach (Control dc in this.PnlInput.Controls)
			{

				dc.UpdateControl();
			}
		}

		/// <summary>
		/// Restores the single border and the configured colour, or light gray when disabled.
		/// </summary>
		public void RemoveFocus()
		{
			if (!this.coreSection.Enabled)
				this.BackColor = Color.LightGray;
			else
				this.BackColor = FormManager.Instance.Configuration.SectionBackgroundColor;
			BorderStyle = BorderStyle.FixedSingle;
		}

		/// <summary>
		/// Shows a 3D border and a yellow tone, darker when disabled, and selects the panel.
		/// </summary>
		public void SetFocus()
		{
			BorderStyle = BorderStyle.Fixed3D;
			if (!this.coreSection.Enabled)
				this.BackColor = Color.DarkKhaki;
			else
				this.BackColor = Color.LightGoldenrodYellow;
			this.Select();
		}

		/// <summary>
		/// Uses the same search order as the base: data grid columns, designer panel children, a
		/// direct field match, then the non-input strip. Returns null if nothing matches.
		/// </summary>
		public eDocument.Designer.Controls.Control FindControl(IeDocumentCoreObject coreObject)
		{
			foreach (System.Windows.Forms.Control ctl in this.PnlInput.Controls)
			{

				// Special situation: its a datagrid containing the field
				if (ctl is eDocument.Designer.Controls.DataGrid)
				{
					// check the columns
					eDocument.Designer.Controls.DataGrid dg = ctl as eDocument.Designer.Controls.DataGrid;
					foreach (eDocument.Controls.RowColumn c in dg.CoreDataGrid.RowTemplate.RowColumns)
					{
						if (c.Field.Equals(coreObject))
						{
							return ctl as Control;
						}

					}
				}

				if (ctl is eDocument.Designer.Controls.Panel)
				{
					eDocument.Designer.Controls.Panel p = ctl as eDocument.Designer.Controls.Panel;
					foreach (System.Windows.Forms.Control ctl2 in p.ContainerPanel.Controls)
					{
						if (ctl2 is Control)
						{
							Control c = ((Control)ctl2);
							if (c.CoreObject.Equals(coreObject))
								return c;
						}

					}
				}

				// vanlig søk
				if (ctl is Control)
				{
					if (coreObject.Equals(((Control)ctl).CoreField))
						return (Control)ctl;
				}
			}

			foreach (System.Windows.Forms.Control ctl in this.PnlNonInput.Controls)
			{
				if (ctl is Control)
				{
					if (coreObject.Equals(((Control)ctl).CoreField))
						return (Control)ctl;
				}
			}

			return null;
		}

		public IDesignerObject Delete()
		{
			// Same steps as the base Delete, but the index, the count and the removal go through
			// the parent path's CorePath.Sections list. Deleting index 0 of several sections
			// focuses the control at index 1; any later index focuses the one before it.
			if (this.ParentPath != null)
			{
				// Set new 'Selected' after deletion
				IDesignerObject newActive = this.ParentPath;

				int sectionIndex = this.ParentPath.CorePath.Sections.IndexOf(this.CoreSection);
				if (this.ParentPath.CorePath.Sections.Count > 1 && sectionIndex >= 0)
				{
					if (sectionIndex == 0)
					{
						newActive = this.ParentPath.Controls[sectionIndex + 1] as IDesignerObject;
					}
					else if (sectionIndex > 0)
					{
						newActive = this.ParentPath.Controls[sectionIndex - 1] as IDesignerObject;
					}
				}


				// Remove the fields
				foreach (Control c in this.PnlInput.Controls)
				{
					c.Delete();
				}

				foreach (Control c in this.PnlNonInput.Controls)
				{
					c.Delete();
				}

				// Remove core object
				this.ParentPath.CorePath.Sections.Remove(this.CoreSection, true);

				// Later sections move up by this group's height plus SECTION_GAP.
				for (int i = 0; i < this.ParentPath.Controls.Count; i++)
				{
					if (i > sectionIndex)
					{
						Section s = this.ParentPath.Controls[i] as Section;
						if (s != null)
						{
							s.Location = new Point(s.Location.X, s.Location.Y - this.Height - Path.SECTION_GAP);
						}
					}
				}

				// Disposing
				this.Dispose();
				// Detaches the already disposed view from the parent path's controls.
				Disposer.RemoveAndDispose(this.ParentPath.Controls, this);


				return newActive;
			}
			else
				return this;

		}

		/// <summary>
		/// Returns this group unchanged.
		/// </summary>
		public IDesignerObject Cut()
		{
			return this;
		}
	}
}
