/*
 * Hosts the designer's document view as a horizontal split. The upper pane is a tab control with
 * one designer Path tab per path of the core document held by FormManager, and the lower pane is a
 * DocumentObjects pane for non-visual objects. The constructor subscribes to FormManager's
 * document, configuration and focus events, and UpdateDocument rebuilds every tab when a document
 * is opened or created or the settings change. Tab selection and focus are kept in step both ways:
 * choosing a tab focuses it, and a focused object selects its path tab. The _skipUpdateTabFocus
 * flag blocks the first direction while tabs are rebuilt.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Common.Logging;
using eDocument.Core;
using eDocument.DOM;
using eDocument.Designer.Controls;
using eDocument.Designer.Common;
using eDocument.Designer.Events;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;
using DocumentPropertyObject = eDocument.Designer.PropertyGridObjects.DocumentPropertyObject;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;
using Exception = System.Exception;
using Control = System.Windows.Forms.Control;

namespace eDocument.Designer.Views
{
    public class Document : UserControl, IDesignerObject, IPropertyGridDisplayable
    {
        /// <summary>
        /// The logger is keyed by FormManager's full type name, so entries from this view appear
        /// under that name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(FormManager).FullName);
        private DocumentObjects documentObjects1;
        private SplitContainer splitContainer1;
        private TabControl tabControl;

        public TabControl TabControl
        {
            get { return tabControl; }
            set { tabControl = value;}
        }

        /// <summary>
        /// Re-centres the sections of the newly selected tab first. Then, unless UpdateDocument is
        /// rebuilding the tabs, it passes the tab to FormManager as the focused object if the tab
        /// implements IDesignerObject.
        /// </summary>
        private void TabControl_SelectionChanged(TabControl sender, TabPage oldPage, TabPage newPage)
        {
            tabControl_TabsAreaRectChanged(this, new EventArgs());

            if (tabControl.SelectedTab is IDesignerObject) {
                if (!_skipUpdateTabFocus)
                    FormManager.Instance.SetFocusedObject((IDesignerObject)tabControl.SelectedTab);
            }
        }

        /// <summary>
        /// Centres each Section control on the selected tab within the tab control's width, using
        /// integer division. For example, a width of 809 and a section width of 600 give Left = 404
        /// - 300 = 104. With no selected tab it does nothing.
        /// </summary>
        private void tabControl_TabsAreaRectChanged(object sender, EventArgs e) {
            if (tabControl.SelectedTab != null) {
                foreach (Control c in tabControl.SelectedTab.Controls)
                    if (c is Section)
                        c.Left = tabControl.Width / 2 - c.Width / 2;
            }
        }

        /// <summary>
        /// Accepts the drag only when a core document is loaded and the payload is a DesignerNode
        /// whose core type is a DOM Section, a SectionGroup, or MetaGenerator or a subtype of it.
        /// In every other case Effect is left unchanged.
        /// </summary>
        private void tabControl_DragEnter(object sender, DragEventArgs e) {
            if (FormManager.Instance.CoreDocument == null)
                return;

            var n = e.Data.GetData(typeof (DesignerNode)) as DesignerNode;
            if (n == null)
                return;
            
            if (n.CoreType == typeof (eDocument.DOM.Section)
                || n.CoreType == typeof(SectionGroup)
                || typeof(MetaGenerator).IsAssignableFrom(n.CoreType)) {
                    e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Dispatches on the dragged core type. Sections and section groups are added to the
        /// selected path and are ignored when no tab is selected. MetaGenerator types go to the
        /// non-visual object pane, and an priroRo node starts a new document.
        /// </summary>
        private void TabControl_DragDrop(object sender, DragEventArgs e) {
            var dn = e.Data.GetData(typeof(DesignerNode)) as DesignerNode;

            if (dn.CoreType == typeof(priroRo)) {
                FormManager.Instance.NewDocument();
            }
            else if (dn.CoreType == typeof(SectionGroup)) {
                if (FormManager.Instance.Document.SelectedPath != null) {
                    FormManager.Instance.Document.SelectedPath.AddSectionGroup(null);
                }
            }
            else if (dn.CoreType == typeof(eDocument.DOM.Section)) {
                if (FormManager.Instance.Document.SelectedPath != null) {
                    FormManager.Instance.Document.SelectedPath.AddSection();
                }
            }
            else if (typeof(MetaGenerator).IsAssignableFrom(dn.CoreType)) {
                documentObjects1.AddObject(dn);
            }
        }

        /// <summary>
        /// Handlers are attached to the FormManager singleton before the configured tab appearance,
        /// office style and non-visual pane colour are applied. The non-visual pane starts
        /// minimized.
        /// </summary>
        public Document()
        {
            InitializeComponent();

            FormManager.Instance.DocumentOpened += Instance_DocumentOpened;
            FormManager.Instance.DocumentCreated += Instance_DocumentCreated;
            FormManager.Instance.DocumentClosed += Instance_DocumentClosed;
            FormManager.Instance.ConfigurationSettingsChanged += Instance_ConfigurationSettingsChanged;
            FormManager.Instance.ObjectFocused += Instance_ObjectFocused;

            TabControl.Appearance = FormManager.Instance.Configuration.DocumentAppearance;
            tabControl.OfficeStyle = FormManager.Instance.Configuration.DocumentOfficeStyle;
            documentObjects1.BackColor = FormManager.Instance.Configuration.SectionNonVisualBackgroundColor;
            documentObjects1.Minimize();
        }

        private void Instance_ObjectFocused(object sender, CoreObjectFocusedArgs e)
        {
            try
            {
                if (e.FocusedObject != null)
                {
                    // FindDesignerPath's result is cast to TabPage. A failed cast or any other
                    // exception is logged and shown in a message box instead of leaving the
                    // handler.
                    TabControl.SelectedTab = (TabPage)FormManager.Instance.FindDesignerPath(e.FocusedObject.CoreObject);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                MessageBox.Show(ex.Message + " - " + ex.StackTrace, "Feilmelding", MessageBoxButtons.OK);
            }
        }

        private void Instance_ConfigurationSettingsChanged(object sender, EventArgs e)
        {
            UpdateDocument();
        }

        private void Instance_DocumentClosed(object sender, EventArgs e)
        {
            // Only removes the tabs; the tab pages are not disposed here.
            TabControl.TabPages.Clear();
        }

        private void Instance_DocumentCreated(object sender, EventArgs e)
        {
            UpdateDocument();
            // Selecting TabPages[0] requires the rebuilt document to have at least one path.
            TabControl.SelectedTab = tabControl.TabPages[0];
        }

        private void Instance_DocumentOpened(object sender, EventArgs e)
        {
            UpdateDocument();
            TabControl.SelectedTab = tabControl.TabPages[0];
        }

        /// <summary>
        /// Casts the selected tab to a designer Path, so it is null when no tab is selected. The
        /// setter selects the given tab.
        /// </summary>
        public Path SelectedPath {
            get { return (Path)TabControl.SelectedTab; }
            set { TabControl.SelectedTab = value; }
        }

        /// <summary>
        /// True only inside UpdateDocument, so that selection changes raised by removing and adding
        /// tabs do not reach SetFocusedObject.
        /// </summary>
        private bool _skipUpdateTabFocus;

        /// <summary>
        /// Does nothing when FormManager has no core document. Otherwise it disposes and removes
        /// all tabs, then adds one tab per entry of PathList in list order, all with layout
        /// suspended.
        /// </summary>
        private void UpdateDocument()
        {
            if (FormManager.Instance.CoreDocument != null)
            {
                SuspendLayout();

                // save position
                var previousSelectedTab = TabControl.SelectedTab;
                var previousSelectedTabIndex = TabControl.SelectedIndex;

                // Set before the pages are disposed and cleared, because each removal or addition
                // can raise SelectionChanged.
                _skipUpdateTabFocus = true;

                // Pages are disposed while they are still reachable through TabPages; after Clear
                // they would no longer be in the collection.
                DisposePaths();

                TabControl.TabPages.Clear();

                foreach (eDocument.DOM.Path path in FormManager.Instance.CoreDocument.PathList)
                {
                    AddPath(path);
                }

                if (tabControl.TabPages.Count > 0)
                {
                    // The private AddPath selects each tab it adds, so the last path would
                    // otherwise stay selected; this moves the selection back to the first path.
                    TabControl.SelectedIndex = 0;
                }

                _skipUpdateTabFocus = false;

                ResumeLayout();
            }
        }

        /// <summary>
        /// Disposes each tab page in the collection but leaves the pages in it, so the caller
        /// clears the collection afterwards. It returns early if the tab control or its page
        /// collection is null.
        /// </summary>
        public void DisposePaths()
        {
            if(tabControl == null || tabControl.TabPages == null)
                return;
            foreach(object page in tabControl.TabPages)
            {
                var tabPage = page as TabPage;
                if(tabPage != null)
                    tabPage.Dispose();
            }
        }

        /// <summary>
        /// Wraps a DOM path in a designer Path tab, appends it and selects it. Because of the
        /// selection, UpdateDocument needs the skip flag.
        /// </summary>
        private void AddPath(eDocument.DOM.Path path)
        {
            var p = new Path(path, this);
            TabControl.TabPages.Add(p);
            TabControl.SelectedTab = p;
        }

        /// <summary>
        /// Creates a new core path as a child of the selected path and links it to a new navigator
        /// option under the focused field. It needs a selected path and a focused object whose core
        /// object is a PathNavigatorControl, because both are dereferenced and cast. Unlike the
        /// private overload, the new tab is added but not selected.
        /// </summary>
        public Path AddPath()
        {
            // create the core path
            var path = new eDocument.DOM.Path();
            path.Parent = FormManager.Instance.Document.SelectedPath.CorePath;
            FormManager.Instance.CoreDocument.PathList.Add(path);
            // PathIndex is the path's position after it is appended; with three paths already in
            // the list, the new path gets index 3.
            path.PathLocation.PathIndex = FormManager.Instance.CoreDocument.PathList.IndexOf(path);

            // create the navigator option
            var navigatorOption = new eDocument.Controls.PathNavigatorOption();
            navigatorOption.ParentField = (eDocument.Controls.Field)FormManager.Instance.FocusedObject.CoreObject;
            // The caption is numbered one past the current option count, so a control with two
            // options yields "Valg 3".
            navigatorOption.Caption = "Valg " + (((eDocument.Controls.PathNavigatorControl)navigatorOption.ParentField).Options.Count + 1);
            path.Name = path.Caption = navigatorOption.ParentField.Caption + "." + navigatorOption.Name;
            navigatorOption.GoToPath = path;
            // The option and the path refer to each other: the option's GoToPath is the path, and
            // the path's ParentOption is the option.
            path.ParentOption = navigatorOption;

            // create the ui path
            var pathUi = new Path(path, this);
            TabControl.TabPages.Add(pathUi);

            return pathUi;
        }

        /// <summary>
        /// Shows a section group as its own tab through Path's section-group constructor. The tab
        /// is appended but not selected.
        /// </summary>
        public Path AddUiPathForSectionGroup(DOM.SectionGroup sectionGroup)
        {
            var sectionGroupUi = new Path(sectionGroup, this);
            TabControl.TabPages.Add(sectionGroupUi);

            return sectionGroupUi;
        }

        /// <summary>
        /// Removes only the tab; this method does not touch the core document's PathList.
        /// </summary>
        public void RemovePath(Path designerPath)
        {
            tabControl.TabPages.Remove(designerPath);
        }

        #region IDesignerObject Members

        /// <summary>
        /// Always returns FormManager's current core document, so it follows whichever document is
        /// open.
        /// </summary>
        public Core.IeDocumentCoreObject CoreObject
        {
            get { return FormManager.Instance.CoreDocument; }
        }

        /// <summary>
        /// Rebuilds every tab, just as a configuration change does.
        /// </summary>
        public void UpdateObject()
        {
            UpdateDocument();
        }

        /// <summary>
        /// The document view has no focus appearance, so SetFocus and RemoveFocus do nothing.
        /// </summary>
        public void SetFocus()
        {
        }

        public void RemoveFocus()
        {
        }

        #endregion

        #region IPropertyGridDisplayable Members

        public eDocument.Controls.IPropertyGridObject PropertyGridObject
        {
            // A new DocumentPropertyObject is built on each read, and the setter discards its
            // value.
            get { return new DocumentPropertyObject(FormManager.Instance.CoreDocument, this); }
            set {}
        }

        #endregion

        #region designer stuff

        /// <summary>
        /// The splitter sits at 432 of the 539-pixel height with an 8-pixel splitter, which leaves
        /// 99 pixels for the non-visual pane (539 - 432 - 8). Panel2MinSize 0 lets that pane
        /// collapse entirely. All tab control event handlers are attached here.
        /// </summary>
        private void InitializeComponent () {
            this.tabControl = new Crownwood.DotNetMagic.Controls.TabControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.documentObjects1 = new eDocument.Designer.Views.DocumentObjects();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.OfficeDockSides = false;
            this.tabControl.OfficeHeaderBorder = true;
            this.tabControl.Size = new System.Drawing.Size(809, 432);
            this.tabControl.TabIndex = 0;
            this.tabControl.TextTips = true;
            this.tabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.TabControl_SelectionChanged);
            this.tabControl.TabsAreaRectChanged += new System.EventHandler(this.tabControl_TabsAreaRectChanged);
            this.tabControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.TabControl_DragDrop);
            this.tabControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControl_DragEnter);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.documentObjects1);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(809, 539);
            this.splitContainer1.SplitterDistance = 432;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 2;
            // 
            // documentObjects1
            // 
            this.documentObjects1.AllowDrop = true;
            this.documentObjects1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.documentObjects1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.documentObjects1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentObjects1.Location = new System.Drawing.Point(0, 0);
            this.documentObjects1.Name = "documentObjects1";
            this.documentObjects1.Size = new System.Drawing.Size(809, 99);
            this.documentObjects1.TabIndex = 1;
            // 
            // Document
            // 
            this.Controls.Add(this.splitContainer1);
            this.Name = "Document";
            this.Size = new System.Drawing.Size(809, 539);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region IDesignerObject implementation
        /// <summary>
        /// The document view itself cannot be deleted or cut: both methods return null and change
        /// nothing.
        /// </summary>
        public IDesignerObject Delete() { return null; }

        public IDesignerObject Cut() { return null; }
        #endregion
    }
}
