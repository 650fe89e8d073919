/*
 * Shows the sections of one section container as a tab page of controls stacked top to bottom and
 * centred across the document's width, and keeps that container and those controls in step. The
 * container is a DOM.Path or a DOM.SectionGroup, depending on the constructor used, and
 * CoreSectionContainer returns whichever one is set. UpdatePath disposes every child control and
 * rebuilds them all from the container's sections. AddSection and AddSectionGroup work the other
 * way: they first add to the container and then place one new control in the next row. The tab's
 * colour follows FormManager's current layer, and clicks, additions and deletions report through
 * FormManager's focus and structure events.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;

using eDocument.DOM;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Views
{
    public class Path : Crownwood.DotNetMagic.Controls.TabPage, IPropertyGridDisplayable, IDesignerObject
    {
        /// <summary>
        /// Vertical gap in pixels above the first section control and between neighbouring ones;
        /// the control in row n starts at (height + SECTION_GAP) * n + SECTION_GAP.
        /// </summary>
        public const int SECTION_GAP = 20;

        private DOM.Path corePath;
        private readonly Document _parentDocument;

        private DOM.SectionGroup _coreSectionGroup;

        public IeDocumentCoreObject CoreObject
        {
            get { return CoreSectionContainer; }
        }

        public DOM.Path CorePath
        {
            get { return corePath; }
            set { corePath = value; }
        }

        public ISectionContainer CoreSectionContainer
        {
            // The constructors set only one of corePath and _coreSectionGroup, so this is the path
            // for a path tab and the group for a group tab.
            get { return corePath ?? (ISectionContainer)_coreSectionGroup ; }
        }


        /// <summary>
        /// Refreshes the tab title from the container's caption; PropertyGrid calls this on each
        /// focused object after a property edit.
        /// </summary>
        public void UpdateObject()
        {
            Title = ((ICaptionable)CoreSectionContainer)?.Caption;
        }

        /// <summary>
        /// A new wrapper is built on every read, and anything assigned is ignored.
        /// </summary>
        public IPropertyGridObject PropertyGridObject { get { return new PathPropertyObject(CoreSectionContainer, this); } set { }}

        /// <summary>
        /// Both arguments are required, and the path is tied to FormManager's current core document
        /// before controls are built from its sections.
        /// </summary>
        public Path(DOM.Path corePath, Document parentDocument)
        {
            if (corePath == null) throw new ArgumentNullException("corePath");
            if (parentDocument == null) throw new ArgumentNullException("parentDocument");

            _parentDocument = parentDocument;

            this.corePath = corePath;
            this.corePath.ParentEDocument = FormManager.Instance.CoreDocument;

            Initilize();

            InitializeComponent();

            UpdatePath();
        }

        public Path(DOM.SectionGroup sectionGroup, Document parentDocument)
        {
            _parentDocument = parentDocument;
            _coreSectionGroup = sectionGroup;

            Initilize();
            InitializeComponent();
            UpdatePath();
        }

        private void Initilize()
        {
            BackColor = SystemColors.ControlLightLight;
            SelectBackColor = SystemColors.ControlLightLight;
            Title = "Sti";
            ToolTip = "Sti";
            MouseDown += Path_MouseDown;
            AutoScroll = true;
            Title = ((ICaptionable) CoreObject).Caption;
            // When the container has no caption, a path also gets the default caption and name, so
            // the tab title and the model agree.
            if (String.IsNullOrEmpty(Title))
            {
                if (corePath != null) corePath.Caption = corePath.Name = "Sti";
                Title = "Sti";
            }

            // Applies the layer colour once now, and again each time the current layer changes.
            InstanceOnCurrentLayerChanged(null, null);
            FormManager.Instance.CurrentLayerChanged += InstanceOnCurrentLayerChanged;
        }

        private void InstanceOnCurrentLayerChanged(object sender, EventArgs eventArgs)
        {
            // With no current layer the tab uses the configured background; any named layer turns
            // it pale green.
            if (String.IsNullOrEmpty(FormManager.Instance.CurrentLayer))
            {
                BackColor = FormManager.Instance.Configuration.PathBackgroundColor;
            }
            else
            {
                BackColor = Color.PaleGreen;
            }

        }

        public Section AddSection()
        {
            // The count is taken before adding, so it is the new control's row index, and one more
            // than it is the page number: with two sections, the new one is named "Side 3" and
            // goes in row 2.
            var numberOfSections = CoreSectionContainer.Sections.Count();
            var section = new DOM.Section("Side " + (numberOfSections + 1), CorePath ?? FormManager.Instance.CoreDocument.RootPath);
            CoreSectionContainer.AddSection(section);
            var shellControl = new Section(section, this);
            // AutoScrollPosition.Y is zero, or negative once scrolled, so adding it turns a
            // content position into a client position; with height 100, row 2 and 50 pixels
            // scrolled, Top is 120*2+20-50 = 210.
            shellControl.Top = (shellControl.Height + SECTION_GAP) * numberOfSections + SECTION_GAP + AutoScrollPosition.Y;
            shellControl.Left = _parentDocument.Width / 2 - shellControl.Width / 2;

            Controls.Add(shellControl);

            FormManager.Instance.SetFocusedObject(shellControl);
            FormManager.Instance.InvokeDocumentStructureModified(new EventArgs());

            return shellControl;
        }

        public SectionGroup AddSectionGroup(DOM.SectionGroup coreSection = null)
        {
            var isNew = false;
            // A null argument creates a new group. UpdatePath passes groups that are already in
            // the container, so they are not added a second time.
            if (coreSection == null)
            {
                isNew = true;
                coreSection = new DOM.SectionGroup();
                CoreSectionContainer.AddSection(coreSection);
                coreSection.Parent = FormManager.Instance.CoreDocument.RootPath;
            }
            var shellControl = new SectionGroup(coreSection, this);
            // The index is read after the group has been added, so it is the group's slot among
            // the container's sections.
            shellControl.Top = (shellControl.Height + SECTION_GAP) * CoreSectionContainer.Sections.ToList().IndexOf(coreSection) + SECTION_GAP + AutoScrollPosition.Y;
            shellControl.Left = _parentDocument.Width / 2 - shellControl.Width / 2;

            Controls.Add(shellControl);

            FormManager.Instance.Document.AddUiPathForSectionGroup(coreSection);

            // Only a newly created group takes focus, so a rebuild through UpdatePath leaves focus
            // alone; the structure-modified event still fires once for each group.
            if (isNew)
            {
                FormManager.Instance.SetFocusedObject(shellControl);
            }
            FormManager.Instance.InvokeDocumentStructureModified(new EventArgs());
            return shellControl;
        }

        public void UpdatePath()
        {
            SuspendLayout();
            // All child controls are disposed before the rebuild, so any reference to an old
            // section control is stale after this call.
            Disposer.ClearAndDispose(Controls);

            // gapCounter counts every section, groups included, so a plain section keeps its row
            // even when groups come before it.
            int gapCounter = 0;
            foreach (var section in CoreSectionContainer.Sections)
            {
                var sectionGroup = section as DOM.SectionGroup;
                if (sectionGroup != null)
                {
                    AddSectionGroup(sectionGroup);
                }
                else
                {
                    var shellControl = new Section(section, this);
                    shellControl.Top = (shellControl.Height + SECTION_GAP) * gapCounter + SECTION_GAP - VerticalScroll.Value;
                    shellControl.Left = _parentDocument.Width / 2 - shellControl.Width / 2;

                    Controls.Add(shellControl);
                }
                gapCounter++;
            }
            ResumeLayout();
        }

        public void RemoveFocus()
        {
        }

        public void SetFocus()
        {
        }

        #region Implementation of IDesignerObject

        /// <summary>
        /// Deletes each child control, removes the core path from the document's path list when
        /// this tab has one, removes the tab from the document, and returns the designer document.
        /// </summary>
        public IDesignerObject Delete()
        {
            foreach (Section shellControl in Controls)
            {
                shellControl.Delete();
            }
            if(CorePath != null) FormManager.Instance.CoreDocument.PathList.Remove(CorePath);
            FormManager.Instance.Document.RemovePath(this);
            return FormManager.Instance.Document;
        }

        public IDesignerObject Cut()
        {
            return this;
        }

        #endregion

        /// <summary>
        /// Clicking empty space on the tab selects the tab itself.
        /// </summary>
        void Path_MouseDown(object sender, MouseEventArgs e)
        {
            FormManager.Instance.SetFocusedObject(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Path
            // 
            this.ResumeLayout(false);

        }

        /// <summary>
        /// While OverrideScrollToControl is set, returns the current display location, so adding or
        /// focusing a control does not scroll the tab.
        /// </summary>
        protected override Point ScrollToControl(System.Windows.Forms.Control activeControl)
        {
            // We want to disallow auto-scrolling when adding a control. 
            // Therefore we add an option to enable/disable this behaviour.
            if (FormManager.Instance.OverrideScrollToControl)
            {
                return DisplayRectangle.Location;
            }
            else
            {
                // The flag is set again here, so clearing it allows only one automatic scroll.
                FormManager.Instance.OverrideScrollToControl = true;
                return base.ScrollToControl(activeControl);
            }
        }

    }
}
