/*
 * Shows one document section in the designer as a panel with a caption header, an input area for
 * placed fields and a bottom strip for non-visual fields, and keeps that view in step with the DOM
 * section it wraps. The constructor stores the core section and parent path. ConstructSection then
 * builds the panels and calls UpdateObject, which disposes every field control and rebuilds them
 * from the core section's fields. Dropping a designer node creates a field of the node's type,
 * adds it to the core section, rebuilds the view and raises the structure-modified event through
 * the shared FormManager singleton, which also holds the focused object and the current layer.
 * Delete removes the field controls, the core section and this view, and returns the designer
 * object to focus next.
 */
using System;
using System.Collections;
using System.Linq;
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
	/// Summary description for Section.
	/// </summary>
	public class Section : System.Windows.Forms.Panel, IPropertyGridDisplayable, IDesignerObject
	{
		/// <summary>
		/// The DOM section this view displays; Name, CoreObject and the property grid all read and
		/// write through it.
		/// </summary>
		protected eDocument.DOM.Section coreSection;
		protected System.Windows.Forms.Panel pnlHeader;
		protected System.Windows.Forms.Label sectionName;
		/// <summary>
		/// Holds the designer controls for visual fields; docked Fill so it takes whatever space
		/// the header and the non-input strip leave.
		/// </summary>
		protected System.Windows.Forms.Panel pnlInput;
		/// <summary>
		/// Holds the non-visual fields in a single row, docked at the bottom with a height taken
		/// from configuration.
		/// </summary>
		protected System.Windows.Forms.Panel pnlNonInput;
		/// <summary>
		/// Set only by the constructor, which rejects null.
		/// </summary>
		protected readonly Path parentPath; //Visual representation of container (could be Page, Tab etc.)

		/// <summary>
		/// The field just created by a drop. It is set only while the drop handler's UpdateObject
		/// call runs, so the add methods can give focus to the control built for it, and is then
		/// cleared.
		/// </summary>
		protected IField _addedField;

		#region Properties and accessors

		public string Name
		{
			get { return this.coreSection.Name; }
			set { this.coreSection.Name = value; }
		}

		public IeDocumentCoreObject CoreObject
		{
			get { return this.coreSection; }
		}

		public eDocument.DOM.Section CoreSection
		{
			get { return this.coreSection; }
			set { this.coreSection = value; }
		}

		protected System.Windows.Forms.Label SectionName
		{
			get { return sectionName; }
		}

		public System.Windows.Forms.Panel PnlInput
		{
			get { return pnlInput; }
		}

		public System.Windows.Forms.Panel PnlNonInput
		{
			get { return pnlNonInput; }
		}

		public eDocument.Designer.Views.Path ParentPath
		{
			get { return parentPath; }
		}
		#endregion

		/// <summary>
		/// Builds a new property object around the core section on every get; the setter ignores
		/// its value.
		/// </summary>
		public virtual IPropertyGridObject PropertyGridObject
		{
			get { return new Designer.PropertyGridObjects.SectionPropertyObject(this.coreSection, this); }
			set { }
		}

		/// <summary>
		/// Creates a field of the dragged node's core type at the cursor position within the input
		/// panel, or shows a message if that type is not a Field. The drop point is kept at least
		/// 10 pixels above the panel's bottom edge: with a panel height of 400, a drop at Y 395 is
		/// stored as Y 390.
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
				// Adding the field and setting its caption run with no current layer, and finally
				// restores the caller's layer even if either step throws.
				string layer = FormManager.Instance.CurrentLayer;
				try
				{
					FormManager.Instance.CurrentLayer = null;
					CoreSection.AddField(newCore);
					newCore.Caption = d.Caption ?? d.Text;
				}
				finally
				{
					FormManager.Instance.CurrentLayer = layer;
				}
				// The position is written the same way, with the layer cleared and then restored.
				string oldLayer = FormManager.Instance.CurrentLayer;
				try
				{
					FormManager.Instance.CurrentLayer = null;
					newCore.XPos = p.X;
					newCore.YPos = p.Y;
				}
				finally
				{
					FormManager.Instance.CurrentLayer = oldLayer;
				}
				newCore.Parent = CoreSection;

				// UpdateObject rebuilds every control; while _addedField is set, the control built
				// for the new field receives focus.
				_addedField = newCore;
				this.UpdateObject();
				_addedField = null;
				
				// Listeners are told of the structure change only after the view has been rebuilt.
				FormManager.Instance.InvokeDocumentStructureModified(new EventArgs());
			}

		}

		/// <summary>
		/// Offers a copy effect for any dragged designer node except sections, priroRo nodes and
		/// MetaGenerator types. For those types, or for data that is not a designer node, the
		/// effect is left as it was.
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
		/// A click on the section or on its input panel makes this section the focused object.
		/// </summary>
		private void Section_MouseDown(object sender, MouseEventArgs e)
		{
			FormManager.Instance.SetFocusedObject(this);
		}


		/// <summary>
		/// Constructor for Section class
		/// </summary>
		/// <param name="s">Section Core object</param>
		/// <param name="parentPath">parent path</param>
		public Section(eDocument.DOM.Section s, Path parentPath)
		{
			//Pre-condition
			if (s == null) throw new ArgumentNullException("s");
			if (parentPath == null) throw new ArgumentNullException("parentPath");

			this.coreSection = s;
			this.parentPath = parentPath;

			ConstructSection();
		}

		/// <summary>
		/// Builds the child panels and wires the events. It is virtual so a subclass can lay the
		/// section out differently, and the base constructor calls it after coreSection and
		/// parentPath are set.
		/// </summary>
		protected virtual void ConstructSection()
		{
			this.AllowDrop = true;
			BorderStyle = BorderStyle.FixedSingle;

			BackColor = FormManager.Instance.Configuration.SectionBackgroundColor;
			this.DragOver += new DragEventHandler(Section_DragOver);
			this.DragDrop += new DragEventHandler(Section_DragDrop);
			this.MouseDown += new MouseEventHandler(Section_MouseDown);

			pnlHeader = new Panel();
			// The header height is set to 20 here and to 30 below; the later value is the one the
			// total height uses.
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
			// The total height is the sum of the three panels: a 30 header, a 400 input panel and
			// a 40 strip give a section 470 high.
			this.Height = pnlHeader.Height + this.pnlInput.Height + this.PnlNonInput.Height;
			// The Fill panel is added first so that, in WinForms docking order, the Top header and
			// the Bottom strip claim their edges and the input panel gets the remaining space.
			this.Controls.Add(this.pnlInput);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlNonInput);
			// The field controls are built only once the panels exist.
			this.UpdateObject();

			// The caption font comes from configuration, replaced by a strikeout copy when the
			// core section is hidden.
			this.sectionName.Font = FormManager.Instance.Configuration.SectionCaptionFont;
			if (this.coreSection.IsHidden)
				this.sectionName.Font = new Font(FormManager.Instance.Configuration.SectionCaptionFont, FontStyle.Strikeout);
			else
				this.sectionName.Font = FormManager.Instance.Configuration.SectionCaptionFont;
		}

		/// <summary>
		/// Wraps a non-visual field in a designer control and places it at the given left offset, 5
		/// pixels from the top. That position is written back into the core field, and left
		/// advances by the control's width plus 5. Starting at 5 with widths 40 and 60, the
		/// controls land at 5 and 50 and left ends at 115. Always returns true.
		/// </summary>
		public bool AddNonInputControl(Field nonvisual, ref int left)
		{
			eDocument.Designer.Controls.Control c = (eDocument.Designer.Controls.Control)DesignerControlFactory.Instance.GetDesignerControl(nonvisual);
			c.ParentDesignerSection = this;
			c.UpdateObject();
			c.Top = 5;
			c.Left = left;
			c.CoreField.XPos = left;
			c.CoreField.YPos = 5;
			left = left + c.Width + 5;
			this.PnlNonInput.Controls.Add(c);
			if (nonvisual == this._addedField)
				FormManager.Instance.SetFocusedObject(c);
			return true;
		}

		/// <summary>
		/// Adds a IField to the designer container
		/// </summary>
		/// <param name="input"></param>
		public bool AddInputControl(Field input)
		{
			// Sets no position, unlike AddNonInputControl: the control is only parented to this
			// section, refreshed and added to the input panel. Always returns true.
			eDocument.Designer.Controls.Control c = (eDocument.Designer.Controls.Control)DesignerControlFactory.Instance.GetDesignerControl(input);
			c.ParentDesignerSection = this;
			c.UpdateObject();
			pnlInput.Controls.Add(c);
			if (input == this._addedField)
				FormManager.Instance.SetFocusedObject(c);
			return true;
		}

		/// <summary>
		/// Removes the control from whichever panel holds it; removing it from the other panel has
		/// no effect.
		/// </summary>
		public void RemoveControl(Control designerControl)
		{
			this.pnlInput.Controls.Remove(designerControl);
			this.pnlNonInput.Controls.Remove(designerControl);
		}

		/// <summary>
		/// Updates the Designer GUI based on the DOM object
		/// </summary>
		public void UpdateObject()
		{

			// Layout stays suspended while every field control is disposed and rebuilt, and
			// resumes once the caption is set.
			this.SuspendLayout();
			Disposer.ClearAndDispose(this.pnlInput.Controls);
			Disposer.ClearAndDispose(this.PnlNonInput.Controls);


			// Handle non-input fields

			// first, we have to create a copy of the collection
			// (because fields will be removed and added in the loop further down)
			ArrayList fList = new ArrayList();
			// The fields are copied so that non-visual ones can be taken out of the list as they
			// are placed; whatever remains becomes input controls.
			foreach (Field f in this.coreSection.GetFields())
				fList.Add(f);

			{
				// Non-visual fields are laid out left to right, starting 5 pixels in.
				int left = 5;
				foreach (Field visual in this.coreSection.GetFieldsOfInterface(typeof(INonVisual), false, false))
				{
					AddNonInputControl(visual, ref left);
					fList.Remove(visual);
				}
			}
			//Add the remaining fields

			foreach (Field f in fList)
				AddInputControl(f);

			// This only grays out a disabled section; RemoveFocus is what restores the normal
			// colour.
			if (!this.coreSection.Enabled)
				this.BackColor = Color.LightGray;

			SectionName.Text = CoreSection.Caption;
			this.ResumeLayout(true);

			if (this.coreSection.IsHidden)
				this.sectionName.Font = new Font(FormManager.Instance.Configuration.SectionCaptionFont, FontStyle.Strikeout);
			else
				this.sectionName.Font = FormManager.Instance.Configuration.SectionCaptionFont;

			// The controls were recreated, so the focused object is told to reapply its focused
			// look.
			if (FormManager.Instance.FocusedObject != null)
				FormManager.Instance.FocusedObject.SetFocus();
		}

		/// <summary>
		/// Refreshes each input control in place rather than rebuilding it as UpdateObject does;
		/// the non-input strip is not touched.
		/// </summary>
		internal void UpdateChildren()
		{
			foreach (Control dc in this.PnlInput.Controls)
			{

				dc.UpdateControl();
			}
		}

		/// <summary>
		/// Restores the unfocused look: a single border and the configured colour, or light gray
		/// when disabled.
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
		/// Shows the focused look with a 3D border and a yellow tone, darker when disabled, and
		/// gives the panel keyboard focus.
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
		/// Returns the designer control for a core object, or null if none matches. Input controls
		/// are checked first: a data grid matches when any row-template column holds the object, a
		/// designer panel returns its matching child, and any other designer control matches on its
		/// own field. The non-input strip is searched only after that.
		/// </summary>
		public eDocument.Designer.Controls.Control FindControl(eDocument.Core.IeDocumentCoreObject coreObject)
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
							return ctl as eDocument.Designer.Controls.Control;
						}

					}
				}

				// Special situation: its a panel containing the field
				if (ctl is eDocument.Designer.Controls.Panel)
				{
					eDocument.Designer.Controls.Panel p = ctl as eDocument.Designer.Controls.Panel;
					foreach (System.Windows.Forms.Control ctl2 in p.ContainerPanel.Controls)
					{
						if (ctl2 is eDocument.Designer.Controls.Control)
						{
							eDocument.Designer.Controls.Control c = ((eDocument.Designer.Controls.Control)ctl2);
							if (c.CoreObject.Equals(coreObject))
								return c;
						}

					}
				}

				// vanlig søk
				if (ctl is eDocument.Designer.Controls.Control)
				{
					if (coreObject.Equals(((eDocument.Designer.Controls.Control)ctl).CoreField))
						return (eDocument.Designer.Controls.Control)ctl;
				}
			}

			foreach (System.Windows.Forms.Control ctl in this.PnlNonInput.Controls)
			{
				if (ctl is eDocument.Designer.Controls.Control)
				{
					if (coreObject.Equals(((eDocument.Designer.Controls.Control)ctl).CoreField))
						return (eDocument.Designer.Controls.Control)ctl;
				}
			}

			return null;
		}

		/// <summary>
		/// Delete this designer objects tree and core object
		/// </summary>
		public IDesignerObject Delete()
		{
			// Chooses the object to focus next, deletes the field controls, removes the core
			// section and this view, and moves later sections up. With sections at indexes 0, 1
			// and 2, deleting index 1 focuses the control at 0 and deleting index 0 focuses the
			// one at 1. A lone section hands focus to the parent path. This relies on the parent's
			// controls being in the same order as its core sections.
			if (this.ParentPath != null)
			{
				// Set new 'Selected' after deletion
				IDesignerObject newActive = this.ParentPath;

				// The index is taken before the core section is removed, so it still places this
				// section among its siblings.
				int sectionIndex = this.ParentPath.CoreSectionContainer.Sections.ToList().IndexOf(this.CoreSection);
				if (this.ParentPath.CoreSectionContainer.Sections.Count() > 1 && sectionIndex >= 0)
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
				this.ParentPath.CoreSectionContainer.RemoveSection(this.CoreSection, true);

				// Each section after the deleted one moves up by this section's height plus the
				// gap: a 470-high section makes every later one rise 470 + SECTION_GAP pixels.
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
		/// Returns this section unchanged; nothing is detached.
		/// </summary>
		public IDesignerObject Cut()
		{
			return this;
		}
	}
}
