/*
 * Keeps one shared designer session: the open priroRo document and its file name, the selected
 * designer objects, cut and copy lists, the user configuration, the UI culture and the active
 * property layer. Views call in for selection, mouse dragging, cut/copy/paste, delete,
 * open/save/close and language resources. Those methods change core DOM objects (Section, Field,
 * Path) directly, refresh the matching views through UpdateObject or UpdatePath, then raise events
 * such as DocumentStructureModified so other views refresh. Resource files sit beside the
 * document: docName.resx for the default culture and docName.<culture>.resx for the others.
 * CoreDocument and DocumentFileName must be set before the culture methods run, because those
 * methods build their paths from the file name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brevity;
using Common.Logging;
using eDocument.Core;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Resources;
using eDocument.Controls;
using eDocument.DOM;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Designer.Dialogs;
using eDocument.Designer.Events;
using eDocument.Designer.Service;
using eDocument.Designer.Util;
using eDocument.Designer.Views;
using eDocument.Designer.Views.Editors;
using Control = System.Windows.Forms.Control;
using Path = System.IO.Path;
using Section = eDocument.DOM.Section;
using Field = eDocument.Controls.Field;
using Exception = System.Exception;
using eDocument.Integration.Prefill;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SectionGroup = eDocument.DOM.SectionGroup;
using DataGrid = eDocument.Controls.DataGrid;

namespace eDocument.Designer.Model
{
    /// <summary>
    /// There is only one instance, created when the type is initialized and reached through
    /// Instance; the private constructor makes every view share the same selection, clipboard and
    /// document. IPropertyLayerManager is satisfied by CurrentLayer, CheckLayerOnly, CreateScope
    /// and CurrentLayerChanged near the end of the class.
    /// </summary>
    class FormManager : IPropertyLayerManager
    {
        #region events defintion

        /// <summary>
        /// Raised by NewDocument, OpenDocument, CloseDocument and a successful SaveDocument.
        /// Handlers run synchronously, before the raising method returns.
        /// </summary>
        public event EventHandler DocumentCreated;
        public event EventHandler DocumentOpened;
        public event EventHandler DocumentClosed;
        public event EventHandler DocumentSaved;
        /// <summary>
        /// Nothing in this class toggles these two; other components raise them through the public
        /// OnDisableMenuShortcuts and OnEnableMenuShortcuts methods.
        /// </summary>
        public event EventHandler DisableMenuShortcuts;
        public event EventHandler EnableMenuShortcuts;
        public event EventHandler DocumentStructureModified;
        /// <summary>
        /// Copies the delegate to a local first, so a handler that unsubscribes between the null
        /// check and the call cannot leave a null delegate to invoke. Raises the same event as
        /// OnDocumentStructureModified.
        /// </summary>
        public void InvokeDocumentStructureModified(EventArgs e)
        {
            var handler = this.DocumentStructureModified;
            if (handler != null)
                handler.Invoke(this, e);
        }
        public event EventHandler ConfigurationSettingsChanged;
        public event EventHandler ExtraBinPathSettingChanged;
        /// <summary>
        /// Public raiser that lets callers announce a change to Configuration.ExtraBinPath, the
        /// second directory FindCustomFields scans.
        /// </summary>
        public void InvokeExtraBinPathSettingChanged(EventArgs e)
        {
            var handler = this.ExtraBinPathSettingChanged;
            if (handler != null)
                handler.Invoke(this, e);
        }
        /// <summary>
        /// The args carry the final FocusedObject and a snapshot array of all focused objects. The
        /// event is raised by SetFocusedObject and both FocusAll overloads.
        /// </summary>
        public event EventHandler<CoreObjectFocusedArgs> ObjectFocused;
        public event EventHandler<EventArgs> PropertyValueChanged;
        /// <summary>
        /// Virtual, so a subclass can add work around raising PropertyValueChanged; it always sends
        /// EventArgs.Empty.
        /// </summary>
        public virtual void OnPropertyValueChanged()
        {
            var handler = this.PropertyValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        /// <summary>
        /// Raised after the default culture changes, after a switch to another existing language
        /// and after a new language is created.
        /// </summary>
        public event EventHandler CultureSwitched;

        public void OnCultureSwitched(EventArgs e)
        {
            if (CultureSwitched != null)
            {
                CultureSwitched(this, e);
            }
        }

        public void OnDisableMenuShortcuts(EventArgs e)
        {
            if (DisableMenuShortcuts != null)
            {
                DisableMenuShortcuts(this, e);
            }
        }

        public void OnEnableMenuShortcuts(EventArgs e)
        {
            if (EnableMenuShortcuts != null)
            {
                EnableMenuShortcuts(this, e);
            }
        }

        private void OnObjectFocused(CoreObjectFocusedArgs e)
        {
            if (ObjectFocused != null)
            {
                ObjectFocused(this, e);
            }
        }

        public void OnDocumentStructureModified(EventArgs e)
        {
            if (DocumentStructureModified != null)
            {
                DocumentStructureModified(this, e);
            }
        }

        private void OnConfigurationSettingsChanged(EventArgs e)
        {
            if (ConfigurationSettingsChanged != null)
            {
                ConfigurationSettingsChanged(this, e);
            }
        }

        private void OnDocumentCreated(EventArgs e)
        {
            if (DocumentCreated != null)
            {
                DocumentCreated(this, e);
            }
        }

        private void OnDocumentOpened(EventArgs e)
        {
            if (DocumentOpened != null)
            {
                DocumentOpened(this, e);
            }
        }

        private void OnDocumentClosed(EventArgs e)
        {
            if (DocumentClosed != null)
            {
                DocumentClosed(this, e);
            }
        }

        private void OnDocumentSaved(EventArgs e)
        {
            if (DocumentSaved != null)
            {
                DocumentSaved(this, e);
            }
        }
        #endregion
        #region eventproperties defintion

        #endregion
        #region properties defintion
        /// <summary>
        /// Starts as the thread's UI culture. NewDocument replaces it the same way, and
        /// OpenDocument replaces it with the document's DefaultCulture.
        /// </summary>
        private CultureInfoWrapper _currentUiCulture = new CultureInfoWrapper(CultureInfo.CurrentUICulture);
        private Configuration _configuration;
        /// <summary>
        /// Static readonly field with an initializer, so the single instance is built once before
        /// Instance is first read.
        /// </summary>
        private static readonly FormManager instance = new FormManager();
        private static readonly ILog log = LogManager.GetLogger(typeof (FormManager).FullName);
        private const string RESOURCE_LOCALE_SEPARATOR = ".";

        /// <summary>
        /// Loaded lazily from CONFIGFILE on first read. LoadConfiguration falls back to a new
        /// Configuration on every path, so this getter never returns null.
        /// </summary>
        public Configuration Configuration
        {
            get
            {
                if (_configuration == null)
                {
                    LoadConfiguration();
                }
                return _configuration;
            }
        }

        /// <summary>
        /// The setter also writes the value into
        /// eDocument.Integration.Prefill.FormManager.CurrentForm, so the prefill integration always
        /// sees the same document. Setting null, as CloseDocument does, clears both.
        /// </summary>
        public priroRo CoreDocument
        {
            get { return _coreDocument; }
            set {
                _coreDocument = value;
                eDocument.Integration.Prefill.FormManager.CurrentForm = value;
            }
        }

        public CultureInfoWrapper CurrentUiCulture
        {
            get { return _currentUiCulture; }
            set { _currentUiCulture = value; }
        }


        public object TemporaryObjectHolder
        {
            get { return temporaryObjectHolder; }
            set { temporaryObjectHolder = value; }
        }

        /// <summary>
        /// An empty string means the document has never been saved. The setter rewrites the main
        /// window title when MainForm exists: "C:\forms\a.priroro" gives "eDocument Designer -
        /// a.priroro", and an empty name shows only the product name. UpdateMainFormTitle uses a
        /// bracket format instead, and whichever runs last sets the title.
        /// </summary>
        public string DocumentFileName
        {
            get
            {
                return documentFileName;
            }
            set
            {
                documentFileName = value;
                if (MainForm != null)
                {
                    MainForm.Text = "eDocument Designer";
                    if (value != "")
                    {
                        MainForm.Text += " - " + Path.GetFileName(value);
                    }
                }
            }
        }

        /// <summary>
        /// SetFocusedObject keeps this and CurrentDesignerSection on the section of the object most
        /// recently added to the selection.
        /// </summary>
        public Section CurrentSection
        {
            get { return currentSection; }
            set { currentSection = value; }
        }

        public Designer.Views.Section CurrentDesignerSection
        {
            get { return _currentDesignerSection; }
            set { _currentDesignerSection = value; }
        }

        /// <summary>
        /// Reads the live keyboard state at the moment of the call. SetFocusedObject uses it to
        /// choose between toggling the selection and replacing it.
        /// </summary>
        public bool CtrlKeyIsDown
        {
            get
            {
                if ((Control.ModifierKeys & Keys.Control) != 0)
                    return true;
                else
                    return false;
            }
        }

        public MainForm MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        public Views.Document Document
        {
            get { return document; }
            set { document = value; }
        }

        /// <summary>
        /// Delegates to the Document view, so it needs Document to be set.
        /// </summary>
        public Views.Path SelectedPath
        {
            get { return Document.SelectedPath; }
        }

        /// <summary>
        /// The most recently added entry of FocusedObjects, or null when nothing is selected.
        /// Paste, cut and delete all treat it as the target or the primary selection.
        /// </summary>
        public IDesignerObject FocusedObject
        {
            get
            {
                if (FocusedObjects.Count > 0)
                {
                    return FocusedObjects[FocusedObjects.Count - 1];
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Exposes the live list rather than a copy. FocusAll adds to it directly, and delete,
        /// close and paste preparation clear it.
        /// </summary>
        internal List<IDesignerObject> FocusedObjects
        {
            get { return focusedObjects; }
        }

        public static FormManager Instance
        {
            get { return instance; }
        }

        public eDocument.DOM.Path SelectedCorePath
        {
            get { return selectedCorePath; }
            set { selectedCorePath = value; }
        }

        public eDocumentServer CurrentServer
        {
            get { return _currentServer; }
            set { _currentServer = value; }
        }

        public IDesignerControl FocusedObjectInsideDataGrid { get; set; }

        public bool OverrideScrollToControl { get; set; }
        #endregion

        #region methods defintion
        /// <summary>
        /// Without Ctrl, every focused object loses focus, the list is cleared and value alone is
        /// added; a null value just clears the selection. With Ctrl, value is toggled: an already
        /// focused value is removed and unfocused, otherwise it is appended. Only an added Section
        /// view or Control moves CurrentSection; removing leaves it unchanged. ObjectFocused is
        /// raised in every case, even when nothing changed.
        /// </summary>
        public void SetFocusedObject(IDesignerObject value)
        {
            if (CtrlKeyIsDown)
            {
                if (FocusedObjects.Contains(value))
                {
                    FocusedObjects.Remove(value);
                    value.RemoveFocus();
                }
                else
                {
                    FocusedObjects.Add(value);
                    value.SetFocus();

                    if (value is Views.Section)
                    {
                        // Selecting a section makes its core section and its view current.
                        CurrentSection = ((Views.Section)value).CoreSection;
                        _currentDesignerSection = (Views.Section)value;
                    }
                    else if (value is Controls.Control)
                    {
                        // For a control, the current section is the core field's parent section,
                        // and the designer section is taken from the control's
                        // ParentDesignerSection.
                        CurrentSection = ((Controls.Control)value).CoreField.Parent;
                        _currentDesignerSection = ((Controls.Control)value).ParentDesignerSection;
                    }
                }
            }
            else
            {
                foreach (IDesignerObject f in FocusedObjects)
                    f.RemoveFocus();

                FocusedObjects.Clear();
                if (value != null)
                {
                    FocusedObjects.Add(value);
                    value.SetFocus();

                    if (value is Views.Section)
                    {
                        CurrentSection = ((Views.Section)value).CoreSection;
                        _currentDesignerSection = (Views.Section)value;
                    }
                    else if (value is Controls.Control)
                    {
                        CurrentSection = ((Controls.Control)value).CoreField.Parent;
                        _currentDesignerSection = ((Controls.Control)value).ParentDesignerSection;
                    }


                }

            }

            // Built after the list has been updated, so subscribers see the final selection.
            // ToArray gives them a snapshot that later selection changes do not alter.
            CoreObjectFocusedArgs e = new CoreObjectFocusedArgs();
            e.FocusedObject = FocusedObject;
            e.FocusedObjects = this.FocusedObjects.ToArray();
            OnObjectFocused(e);
        }
        #endregion
        #region constructor
        /// <summary>
        /// MainForm is still null here, so setting DocumentFileName only stores the empty name. The
        /// single ErrorListDialog is created once and reused by every resource generation.
        /// </summary>
        private FormManager()
        {
            focusedObjects = new List<IDesignerObject>();
            copiedObjects = new ArrayList();

            DocumentFileName = "";
            CurrentServer = null;

            _errorDialog = new ErrorListDialog();
        }
        #endregion
        #region methods

        /// <summary>
        /// Only the left button starts a drag. The point is in the sender's own coordinates and
        /// becomes the reference for the deltas in DesignerMouseMoveEvent.
        /// </summary>
        public void DesignerMouseDownEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                mousePoint.X = e.X;
                mousePoint.Y = e.Y;
            }
        }

        /// <summary>
        /// Hovering over a Panel within 10 pixels of its bottom-right corner shows the diagonal
        /// resize cursor; every other spot on a designer control shows the move cursor. During a
        /// left drag, each focused Control moves by the mouse delta, one axis at a time, only if it
        /// stays inside its parent. Example: Top 10, Height 20, parent height 100, delta 75 gives
        /// 10+75+20 = 105, which is not below 100, so Y stays put and SNAP becomes false.
        /// </summary>
        public void DesignerMouseMoveEvent(object sender, MouseEventArgs e)
        {
            Controls.Control c = null;
            if (sender is eDocument.Designer.Controls.Control)
            {
                c = (Controls.Control)sender;
                if (c is Controls.Panel && (e.X >= (c.Size.Width - 10) && e.Y >= (c.Size.Height - 10)))
                {
                    c.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    c.Cursor = Cursors.SizeAll;
                }
            }
            bool SNAP = true;
            if (mouseDown && c != null)
            {
                foreach (IDesignerObject obj in FocusedObjects)
                {
                    if (obj is Controls.Control)
                    {
                        Controls.Control co = (Controls.Control)obj;
                        if (co.Top + (e.Y - mousePoint.Y) + co.Height < co.Parent.Height && co.Top + (e.Y - mousePoint.Y) >= 0)
                        {
                            co.Top += (e.Y - mousePoint.Y);
                        }
                        else { SNAP = false; }
                        if (co.Left + (e.X - mousePoint.X) + co.Width < co.Parent.Width && co.Left + (e.X - mousePoint.X) >= 0)
                        {
                            co.Left += (e.X - mousePoint.X);
                        }
                        else { SNAP = false; }
                    }
                }

                // When the grabbed control moves with the mouse, sender-relative coordinates stay
                // near the grab point, so the old reference keeps giving the correct delta. If the
                // sender is not focused, or a move was blocked, its coordinates have changed, and
                // the reference must be reset to avoid applying the same movement again.
                if (!FocusedObjects.Contains(c) || !SNAP)
                {
                    mousePoint.X = e.X;
                    mousePoint.Y = e.Y;
                }
            }
        }

        /// <summary>
        /// The core model is written only here, not while dragging: each focused control is
        /// optionally snapped through Snapper.snapToGrid, using the configured grid size and its
        /// parent's size as bounds. Its final Left and Top are then copied into the core field's
        /// XPos and YPos.
        /// </summary>
        public void DesignerMouseUpEvent(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            foreach (IDesignerObject obj in FocusedObjects)
            {
                if (obj is Controls.Control)
                {
                    Controls.Control c = (Controls.Control)obj;
                    INonVisual coreObj = (c.CoreField as INonVisual);
                    // A non-visual field placed inside a panel is still snapped and saved; only
                    // free-standing non-visual fields are skipped.
                    bool inPanel = (c.CoreField.ParentPanel != null);
                    if (coreObj != null && !inPanel)
                    {
                        continue; // ikke snap-to-grid og ikke lagre
                    }

                    if (Configuration.SectionSnapToGrid)
                    {
                        Point snapped = Designer.Common.Snapper.snapToGrid(c.Left, c.Top, Configuration.SectionGridSize.Width, Configuration.SectionGridSize.Height, c.Parent.Width, c.Parent.Height);
                        c.Left = snapped.X;
                        c.Top = snapped.Y;
                    }

                    c.CoreField.XPos = c.Left;
                    c.CoreField.YPos = c.Top;
                }
            }
        }

        #region Object methods
        #region Paste
        /// <summary>
        /// With no document open it only resets the layer and returns true. Otherwise the selection
        /// is cleared and the user is asked Yes/No/Cancel about saving. Yes returns false when
        /// SaveDocument fails or its dialog is cancelled, Cancel returns false, and No continues
        /// without saving. The document itself is not cleared here; callers do that.
        /// </summary>
        private bool PrepareCloseDocument()
        {
            if (Instance.CoreDocument != null)
            {
                if (FocusedObjects != null)
                    FocusedObjects.Clear();

                DialogResult r = MessageBox.Show("Vil du lagre dette dokumentet?", "Lagre åpnet dokument", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    if (!SaveDocument())
                        return false;
                }
                else if (r == DialogResult.Cancel)
                    return false;
            }
            CurrentLayer = null;
            return true;
        }

        /// <summary>
        /// Two modes. A pending cut (_cutList) moves the original field instances into the focused
        /// section or panel. Otherwise the clones in copiedObjects are inserted. In cut mode, a
        /// target that is neither a section nor a panel returns silently and keeps the cut list for
        /// a later try.
        /// </summary>
        public void PasteObjects()
        {
            if (_cutList.Count != 0)
            {
                if (FocusedObject == null || !(FocusedObject.CoreObject is Section || FocusedObject.CoreObject is eDocument.Controls.Panel))
                    return;
                if (FocusedObject != null)
                {
                    if (FocusedObject.CoreObject is Section)
                    {
                        Section fsection = (Section) FocusedObject.CoreObject;

                        foreach (var cutObject in _cutList)
                        {
                            eDocument.Controls.Field f = cutObject.Field;
                            Section section = cutObject.OldParent;

                            // Clearing ParentPanel detaches a field cut from a panel, so it sits
                            // directly on the target section. TransferFieldhashtable receives the
                            // section the field was cut from, after the new Parent has been set.
                            f.ParentPanel = null;
                            fsection.AddField(f);
                            f.Parent = fsection;
                            f.TransferFieldhashtable(section);
                        }
                    }
                    else if (FocusedObject.CoreObject is eDocument.Controls.Panel)
                    {
                        eDocument.Controls.Panel panel = (eDocument.Controls.Panel) FocusedObject.CoreObject;
                        // Offsets fields into the panel's coordinate space. The smallest XPos and
                        // YPos among InputField and Label items are subtracted from every pasted
                        // field. Example: fields at (120,40) and (150,90) land at (0,0) and
                        // (30,50). If the list holds no InputField or Label, the minimum falls
                        // back to 0 and nothing shifts.
                        int minX = int.MaxValue;
                        int minY = int.MaxValue;
                        foreach (var cutObject in _cutList)
                        {
                            eDocument.Controls.Field field = cutObject.Field;
                            if (field is eDocument.Controls.InputField || field is eDocument.Controls.Label)
                            {
                                eDocument.Controls.Field panelField = field;

                                if (panelField.XPos < minX)
                                    minX = panelField.XPos;
                                if (panelField.YPos < minY)
                                    minY = panelField.YPos;
                            }
                        }
                        if (minX == int.MaxValue) { minX = 0; minY = 0; }

                        foreach (var cutObject in _cutList)
                        {
                            eDocument.Controls.Field f = cutObject.Field;
                            Section section = cutObject.OldParent;

                            panel.AddField(f);

                            f.XPos = f.XPos - minX;
                            f.YPos = f.YPos - minY;


                            // A panel is itself a Field, so a field placed on it takes the panel's
                            // own section as its Parent.
                            f.Parent = ((eDocument.Controls.Field)panel).Parent;
                            f.TransferFieldhashtable(section);
                        }
                    }

                    // The focused section or panel view is rebuilt from the changed core object.
                    FocusedObject.UpdateObject();
                }
                OnDocumentStructureModified(new EventArgs());
                // Clearing the cut list makes the next paste fall through to copiedObjects, since
                // the cut instances now live in their new place.
                _cutList.Clear(); //Tomme listen over utklipp kutt-objektene

            }
            else
            {
                // Pasted clones are inserted with no property layer active. The finally block
                // restores the previous layer even after the early returns for an empty clipboard
                // or a wrong target.
                var oldLayer = Instance.CurrentLayer;
                try
                {
                    Instance.CurrentLayer = null;
                    if (copiedObjects.Count == 0)
                    {
                        MessageBox.Show("Ingen elementer å lime inn", "Feil. Ingen elementer å lime inn.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The choice defaults to No. The question is asked only when a section is
                    // focused and the clipboard holds both fields and sections. Yes puts only the
                    // loose fields on the focused section and ignores copied sections. No pastes
                    // sections when there are any, otherwise fields. Cancel pastes nothing, but
                    // the clipboard is still cleared below.
                    DialogResult result = DialogResult.No;
                    if (FocusedObject != null)
                    {
                        if (FocusedObject.CoreObject is Section && ContainsField(copiedObjects) && ContainsSection(copiedObjects))
                        {
                            result = MessageBox.Show("Vil du legge elementer på aktiv side? \n - Velg 'Nei' om du vil opprette sidene som opprinnelig", "Hvor skal elementer legges?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        }
                    }
                    if (result == DialogResult.Yes)
                    {
                        foreach (IeDocumentCoreObject o in copiedObjects)
                        {
                            if (o is eDocument.Controls.Field)
                            {
                                if (FocusedObject != null)
                                {
                                    ((Section)FocusedObject.CoreObject).AddField((eDocument.Controls.Field)o);
                                    ((eDocument.Controls.Field)o).Parent = (Section)FocusedObject.CoreObject;
                                }
                            }
                        }
                        if (FocusedObject != null)
                        {
                            FocusedObject.UpdateObject();
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        // When the clipboard holds any section, only sections are added; loose
                        // fields in the same clipboard are not pasted.
                        if (ContainsSection(copiedObjects))
                        {
                            foreach (IeDocumentCoreObject o in copiedObjects)
                            {
                                if (o is Section)
                                {
                                    // Copied sections are appended to the end of the selected
                                    // path's core section list and reparented to that path before
                                    // its view is rebuilt.
                                    Document.SelectedPath.CorePath.Sections.Add((Section)o);
                                    ((Section)o).Parent = document.SelectedPath.CorePath;
                                }
                            }
                            document.SelectedPath.UpdatePath();
                        }
                        else if (ContainsField(copiedObjects))
                        {
                            // Loose fields need a section or panel target; otherwise the user is
                            // told so and the clipboard is kept, because this return skips the
                            // clear below.
                            if (FocusedObject == null || !(FocusedObject.CoreObject is Section || FocusedObject.CoreObject is eDocument.Controls.Panel))
                            {
                                MessageBox.Show("Du må velge en side eller et panel å lime inn elementene på.", "Feil. Ingen side eller panel å legge elementene på", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (FocusedObject is Views.Section)
                            {
                                Views.Section section = (Views.Section)FocusedObject;
                                foreach (IeDocumentCoreObject o in copiedObjects)
                                {
                                    eDocument.Controls.Field f = o as eDocument.Controls.Field;
                                    if (f != null)
                                    {
                                        // The clone's former parent is captured before reparenting
                                        // so TransferFieldhashtable can be given the section the
                                        // field came from.
                                        Section oldParent = f.Parent;

                                        section.CoreSection.AddField(f);

                                        f.Parent = section.CoreSection;
                                        f.TransferFieldhashtable(oldParent);

                                        // A DataGrid carries its column fields in
                                        // RowTemplate.RowColumns. Each of them is reparented to
                                        // the new section too, so the nested fields point to the
                                        // same section as the grid.
                                        DataGrid dataGrid = f as DataGrid;
                                        if (dataGrid != null)
                                        {
                                            foreach (RowColumn column in dataGrid.RowTemplate.RowColumns)
                                            {
                                                if (column.Field != null)
                                                    column.Field.Parent = section.CoreSection;
                                            }
                                        }
                                    }
                                }
                                ((Views.Path)section.Parent).UpdatePath();

                            }
                            else if (FocusedObject.CoreObject is eDocument.Controls.Panel)
                            {
                                // Panel target: the same minimum-offset normalisation as the cut
                                // path is applied, and each field is attached through ParentPanel
                                // and the panel's own field list.
                                Designer.Controls.Panel dpanel = (Designer.Controls.Panel)FocusedObject;
                                
                                int minX = int.MaxValue;
                                int minY = int.MaxValue;
                                foreach (IeDocumentCoreObject o in copiedObjects)
                                {
                                    if (o is eDocument.Controls.InputField || o is eDocument.Controls.Label)
                                    {
                                        eDocument.Controls.Field panelField = o as eDocument.Controls.Field;

                                        if (panelField.XPos < minX) minX = panelField.XPos;
                                        if (panelField.YPos < minY) minY = panelField.YPos;
                                    }
                                }
                                if (minX == int.MaxValue) { minX = 0; minY = 0; }

                                foreach (IeDocumentCoreObject o in copiedObjects)
                                {
                                    if (o is eDocument.Controls.Field)
                                    {
                                        eDocument.Controls.Panel panel = dpanel.CoreObject as eDocument.Controls.Panel;
                                        if (panel != null)
                                        {
                                            eDocument.Controls.Field f = o as eDocument.Controls.Field;

                                            f.XPos = f.XPos - minX;
                                            f.YPos = f.YPos - minY;

                                            // ParentPanel is set before AddField, so the field
                                            // already refers to its panel when the panel registers
                                            // it.
                                            f.ParentPanel = panel;
                                            panel.AddField(f);
                                            f.TransferFieldhashtable(f.Parent);
                                        }
                                    }
                                }
                                dpanel.UpdateControl();
                            }
                        }
                    }

                    // The clones themselves were inserted, not fresh copies. Clearing keeps one
                    // instance from being pasted into two places, so a second paste shows the
                    // empty-clipboard message.
                    copiedObjects.Clear();
                    OnDocumentStructureModified(new EventArgs());
                }
                finally
                {
                    Instance.CurrentLayer = oldLayer;
                }
            }
        }

        /// <summary>
        /// Every item is cast to IeDocumentCoreObject by the foreach, so any other type in the list
        /// throws. An empty list gives false.
        /// </summary>
        private static bool ContainsSection(ArrayList list)
        {
            foreach (IeDocumentCoreObject o in list)
            {
                if (o is Section) return true;
            }
            return false;
        }

        /// <summary>
        /// Same scan as ContainsSection, looking for any Field. An empty list gives false.
        /// </summary>
        private static bool ContainsField(ArrayList list)
        {
            foreach (IeDocumentCoreObject o in list)
            {
                if (o is eDocument.Controls.Field) return true;
            }
            return false;
        }

        #endregion

        #region Cut

        /// <summary>
        /// Fields that all share one parent section are really cut: each original is recorded with
        /// its section in _cutList and its view's Cut is called, so a later paste moves the same
        /// instances. Any other selection, including an empty one or a mixed one, is copied as
        /// clones, and the originals are deleted without confirmation. A selection touching a path
        /// navigator is never deleted here.
        /// </summary>
        public void CutObjects()
        {
            var allFields = focusedObjects.Count > 0 && focusedObjects.All(o => o.CoreObject is Field);
            bool allFieldsInSameSection = false;
            if (allFields)
            {
                // First is reached only when allFields already required at least one focused
                // object.
                var parent = ((Field) focusedObjects.First().CoreObject).Parent;
                var onlyOneSectionParent = focusedObjects.All(o => ((Field) o.CoreObject).Parent == parent);
                allFieldsInSameSection = onlyOneSectionParent;
            }

            if (allFieldsInSameSection)
            {
                _cutList.Clear(); //Tomme list over kuttobjektene
                foreach (IDesignerObject obj in focusedObjects)
                {
                    Field f = (Field) obj.CoreObject;
                    _cutList.Add(new CutObject{Field = f, OldParent = f.Parent});
                    obj.Cut();
                }

                OnDocumentStructureModified(new EventArgs());
            }
            else
            {
                CopyObjects();
                if (!ContainsPathNavigator(focusedObjects))
                {
                    DeleteFocusedObjects(false);
                    focusedObjects.Clear();
                }}
        }

        /// <summary>
        /// Pairs a cut field with the section it was cut from; PasteObjects hands OldParent to
        /// TransferFieldhashtable after reparenting.
        /// </summary>
        private class CutObject
        {
            public Field Field;
            public Section OldParent;
        }

        #endregion

        #region Copy

        /// <summary>
        /// Clears any pending cut first, so the next paste uses the copied clones. A selection that
        /// is or contains a PathNavigatorControl is refused, and the previous copiedObjects are
        /// then left as they were. With more than 100 focused objects only Views.Section entries
        /// are cloned, so selecting a section plus its 150 controls copies just the section.
        /// </summary>
        public void CopyObjects()
        {
            _cutList.Clear(); //Tomme list over utklipp kutt-objektene
            if (ContainsPathNavigator(this.focusedObjects))
            {
                MessageBox.Show("eDocument Designer støtter ikke utklipp/kopiering av stivelger", "Element er ikke støttet for utklipp/kopiering", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                
            } else 
            {
                this.copiedObjects.Clear();
                bool disableScroll = false;
                if (focusedObjects.Count > 100)
                    disableScroll = true;

                bool copyok = true;
                foreach (IDesignerObject obj in focusedObjects)
                {
                    if (!disableScroll || obj is Views.Section)
                    {
                        IeDocumentCoreObject n;
                        copyok = true;
                        if (obj.CoreObject is eDocument.Controls.Field)
                        {
                            // The clone gets two new identifiers, each a GUID without dashes
                            // prefixed with "g" (a "g" followed by 32 hex digits), so it shares
                            // neither InnerGuid nor Id with the original. TransferFieldhashtable
                            // is then called on the clone with the original's InnerGuid.
                            n = ((eDocument.Controls.Field) obj.CoreObject).Clone();
                            var cf = n as Field;
                            if (cf != null)
                            {
                                var oldGuid = cf.InnerGuid;
                                var newInnerGuid = Guid.NewGuid().ToString();
                                newInnerGuid = newInnerGuid.Replace("-", "");
                                newInnerGuid = newInnerGuid.Insert(0, "g");

                                var newGuid = Guid.NewGuid().ToString();
                                newGuid = newGuid.Replace("-", "");
                                newGuid = newGuid.Insert(0, "g");
                                ((eDocument.Controls.Field) n).InnerGuid = newInnerGuid;
                                ((eDocument.Controls.Field) n).Id = newGuid;
                                cf.TransferFieldhashtable(oldGuid);
                            }
                        }
                        else if (obj.CoreObject is Section)
                        {
                            Section section = (Section) obj.CoreObject;
                            Section c = section.Clone();

                            n = c;
                        }
                        else if (obj.CoreObject is eDocument.DOM.Path)
                        {
                            n = null;
                            copyok = false;
                        }
                        else
                        {
                            MessageBox.Show("Felt kan ikke kopieres : \r\n" + ((ICaptionable) obj.CoreObject).Caption, "eDocument Designer støtter ikke objekt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            n = null;
                            copyok = false;
                        }
                        // Only successful clones are stored, in selection order; PasteObjects
                        // later inserts them in that order.
                        if (copyok) copiedObjects.Add(n);

                    }
                }

            }
        }


        #endregion



        /// <summary>
        /// True when any object is a PathNavigatorControl or is a section with one among GetFields.
        /// An empty list gives false.
        /// </summary>
        private static bool ContainsPathNavigator(IEnumerable<IDesignerObject> list)
        {
            foreach (IDesignerObject o in list)
            {
                if (o.CoreObject is eDocument.Controls.PathNavigatorControl) return true;
                if(o.CoreObject is Section)
                {
                    foreach (eDocument.Controls.Field c in ((Section)o.CoreObject).GetFields())
                    {
                        if (c is eDocument.Controls.PathNavigatorControl) return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Delete objects

        /// <summary>
        /// Adds the section and every control in its PnlInput and PnlNonInput to the selection,
        /// skipping ones already there, and focuses each of them. CurrentSection is not changed.
        /// The event args get a copied list, so subscribers do not hold the live selection.
        /// </summary>
        private void FocusAll(Views.Section section)
        {
            if (!Instance.FocusedObjects.Contains(section)) Instance.FocusedObjects.Add(section);
            section.SetFocus();
            foreach (Designer.Controls.Control c in section.PnlInput.Controls)
            {
                if (!Instance.FocusedObjects.Contains(c)) Instance.FocusedObjects.Add(c);
                c.SetFocus();
            }
            foreach (Designer.Controls.Control c in section.PnlNonInput.Controls)
            {
                if (!Instance.FocusedObjects.Contains(c)) Instance.FocusedObjects.Add(c);
                c.SetFocus();
            }

            // Rapportere oppdatering til properties
            List<IDesignerObject> o = new List<IDesignerObject>();
            foreach (IDesignerObject fo in this.FocusedObjects) o.Add(fo);
            CoreObjectFocusedArgs fargs = new CoreObjectFocusedArgs();
            fargs.FocusedObjects = o.ToArray();
            OnObjectFocused(fargs);

        }

        /// <summary>
        /// The path gets visual focus but is not added to FocusedObjects; only its sections and
        /// their controls are. Each section overload raises ObjectFocused, then one final event
        /// reports the complete selection.
        /// </summary>
        private void FocusAll(Views.Path path)
        {
            path.SetFocus();
            foreach (Views.Section s in path.Controls)
            {
                FocusAll(s);
            }

            // Rapportere oppdatering til properties
            List<IDesignerObject> o = new List<IDesignerObject>();
            foreach (IDesignerObject fo in this.FocusedObjects) o.Add(fo);
            CoreObjectFocusedArgs fargs = new CoreObjectFocusedArgs();
            fargs.FocusedObjects = o.ToArray();
            OnObjectFocused(fargs);

        }

        /// <summary>
        /// The optional confirmation lists each caption and warns specially about path navigators
        /// and sections; a section shows the hand icon. Each focused object deletes itself, and the
        /// designer object returned by the last Delete call becomes the new focus; a null from the
        /// last one leaves nothing focused, even if earlier calls returned an object. An exception
        /// stops the loop and is rethrown as Common.Exception with the message and full text, so
        /// later objects stay undeleted.
        /// </summary>
        public void DeleteFocusedObjects(bool askFormConfirmation)
        {
            ArrayList deletedObjects = new ArrayList();
            IDesignerObject overrideFocuse = null;

            if (askFormConfirmation)
            {
                bool sectionDeleted = false;
                string messageString = "Sletter: ";
                foreach (IDesignerObject o in FocusedObjects)
                {
                    if (o.CoreObject is eDocument.Controls.PathNavigatorControl)
                    {
                        messageString += "\n - " + ((ICaptionable)o.CoreObject).Caption + "NB! Alle stier vil også bli slettet";
                    }
                    else if (o.CoreObject is eDocument.DOM.Section)
                    {
                        messageString += "\n - SLETTER SIDE: " + ((ICaptionable)o.CoreObject).Caption + " *** NB! *** ALLE UNDERELEMENTER PÅ SIDEN BLIR OGSÅ SLETTET!";
                        sectionDeleted = true;
                    }
                    else
                    {
                        messageString += "\n - " + ((ICaptionable)o.CoreObject).Caption;
                    }
                }
                if (sectionDeleted)
                {
                    if (MessageBox.Show(messageString, "Vil du slette?", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show(messageString, "Vil du slette?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            overrideFocuse = null;
            foreach (IDesignerObject obj in FocusedObjects)
            {
                try
                {
                    overrideFocuse = obj.Delete();
                }
                catch (Exception e)
                {
                    throw new Common.Exception("Feil under sletting av objekt\r\n" + e.Message + "\r\n" + e.ToString());
                }
            }
            OnDocumentStructureModified(new EventArgs());

            // Deleted views must not stay selected. When no override focus follows, ObjectFocused
            // is not raised for the now empty selection.
            focusedObjects.Clear();

            if (overrideFocuse != null)
            {
                SetFocusedObject(overrideFocuse);
            }

        }
        #endregion


        #region Document handling
        /// <summary>
        /// Any deserialization failure, such as a corrupt or incompatible file, is logged and
        /// replaced by a default Configuration, and a missing file gives defaults too. The stream
        /// is closed after both the success and the failure path.
        /// </summary>
        private void LoadConfiguration()
        {
            if (File.Exists(CONFIGFILE))
            {
                BinaryFormatter formatter = new BinaryFormatter();

                FileStream fs = File.OpenRead(CONFIGFILE);

                try
                {
                    this._configuration = (Configuration)formatter.Deserialize(fs);
                }
                catch (Exception e)
                {
                    log.Error("Failed to load configuration: " + e.Message);
                    this._configuration = new Configuration();
                }
                fs.Close();
            }
            else
            {
                this._configuration = new Configuration();
            }
        }

        /// <summary>
        /// Creates the folder if needed, overwrites the file with the current _configuration and
        /// then raises ConfigurationSettingsChanged. It writes the field directly, so Configuration
        /// should have been read at least once before.
        /// </summary>
        public void PersistConfiguration()
        {
            BinaryFormatter formatter = new BinaryFormatter();

            Directory.CreateDirectory(Path.GetDirectoryName(CONFIGFILE));
            FileStream fs = File.Create(CONFIGFILE);

            formatter.Serialize(fs, this._configuration);
            fs.Close();

            OnConfigurationSettingsChanged(new EventArgs());
        }

        /// <summary>
        /// Runs only if the user lets the current document close. It builds a fresh priroRo with a
        /// default caption, today's date and one section on the root path. The root path is added
        /// to PathList only if it is not already there, so it appears once. DocumentCreated
        /// handlers run before the Document view is focused.
        /// </summary>
        public void NewDocument()
        {
            if (PrepareCloseDocument())
            {
                CurrentLayer = null;
                _errorDialog.SetErrors(null);
                CoreDocument = new priroRo();
                CoreDocument.Caption = "Nytt eDocument";
                CoreDocument.DublinCoreMeta.Date = DateTime.Now.Date;
                Section section = new Section("Side 1", CoreDocument.RootPath);
                CoreDocument.RootPath.Sections.Add(section);
                if(!CoreDocument.PathList.Contains(CoreDocument.RootPath))
                {
                    CoreDocument.PathList.Add(CoreDocument.RootPath);
                }

                CoreDocument.RootPath.Caption = "Hovedsti";
                DocumentFileName = "";
                CurrentUiCulture = new CultureInfoWrapper(CultureInfo.CurrentUICulture);
                OnDocumentCreated(new EventArgs());
                SetFocusedObject(Document);
            }
        }

        /// <summary>
        /// Repair passes on ids, GUIDs, references, parents and ordering run before every write, so
        /// the file never captures those inconsistencies. A name ending in ".jdoc", in any case
        /// such as "Form.JDOC", is written as indented UTF-8 JSON in the Designer context; any
        /// other name is written with BinaryFormatter. Only UnauthorizedAccessException is turned
        /// into a message and false; other IO errors reach the caller.
        /// </summary>
        private bool SaveCoreDocument()
        {
                var checker = new CoreConsitencyChecker();
                checker.EnsureResourceObjectIds(CoreDocument);
                checker.EnsureUniqueFieldGuids(CoreDocument);
                checker.EnsureCoreReferences(CoreDocument);
                checker.EnsurePathParentPriroro(CoreDocument);
                checker.RecursiveRearrange(CoreDocument);
                checker.EnsureDataGridItemParent(CoreDocument);
                checker.EnsureFieldRelationReferences(CoreDocument);

                try
                {
                    if (DocumentFileName.ToLowerInvariant().EndsWith(".jdoc"))
                    {
                        var jsonText = Instance.CoreDocument.JsonSerialize(JsonSerializeContext.Designer).ToString(Formatting.Indented);
                        File.WriteAllText(DocumentFileName, jsonText, Encoding.UTF8);
                    }
                    else
                    {
                        using (FileStream filestream = File.Open(DocumentFileName, FileMode.Create, FileAccess.ReadWrite))
                        {
                            BinaryFormatter formatter = new BinaryFormatter();
                            formatter.Serialize(filestream, Instance.CoreDocument);
                        }
                    }
                    UpdateMainFormTitle();
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show("Feil under lagring av fil. \r\nSjekk at filen ikke er skrivebeskyttet", "Feil under lagring av fil", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            return true;
        }

        /// <summary>
        /// Rewrites the resx only for a culture that already has a resource file. A document never
        /// localized gets no resx from a plain save.
        /// </summary>
        internal void SaveResources()
        {
            log.Debug("SaveResources() start");

            if (GetExistingCultures().Contains(CurrentUiCulture))
            {
                GenerateResourceForCurrentCulture(false);
                log.Debug("A resource is generated for the current culture. Re-generating resource for current culture.");
            }
            else
                log.Debug("A resource is NOT generated for the current culture. NOT generating a resource for current culture.");

            log.Debug("SaveResources() end");
        }


        /// <summary>
        /// An unsaved document, whose name is empty, goes through the Save As dialog; otherwise it
        /// is saved in place. DocumentSaved is raised only when the save succeeded.
        /// </summary>
        public bool SaveDocument()
        {
            bool saved = String.IsNullOrEmpty(Instance.DocumentFileName) ? SaveDocumentAs() : SaveHelper();

            if (saved)
            {
                OnDocumentSaved(new EventArgs());
            }
            return saved;
        }

        /// <summary>
        /// Resources are regenerated only after the document file was written, so a failed save
        /// leaves the resx files untouched.
        /// </summary>
        private bool SaveHelper()
        {
            bool success = SaveCoreDocument();

            if (success)
            {
                SaveResources();
            }

            return success;
        }

        /// <summary>
        /// The suggested name is the caption with ':', '/' and '\' turned into '-', plus
        /// ".priroro"; for example "Form: 2/3" gives "Form- 2-3.priroro". The catch covers a
        /// missing document or caption. DocumentFileName is set before saving, so the extension the
        /// user picks chooses the format, and the new name is kept even if writing fails.
        /// </summary>
        public bool SaveDocumentAs()
        {
            SaveFileDialog save = new SaveFileDialog();
            save.DefaultExt = "priroro";
            save.Filter = "eDocument binær (*.priroro)|*.priroro|eDocument JSON (*.jdoc)|*.jdoc|Alle filer|*.*";
            save.Title = "Lagre eDocument";
            save.OverwritePrompt = true;
            try
            {
                if (DocumentFileName == "")
                {
                    save.FileName = Instance.CoreDocument.Caption.Replace(":", "-").Replace("/", "-").Replace("\\", "-") + ".priroro";
                }
                else
                {
                    save.FileName = DocumentFileName;
                }
            }
            catch
            {
                save.FileName = "Nytt eDocument.priroro";
            }

            DialogResult dialogResult = save.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                DocumentFileName = save.FileName;

                bool saved = SaveHelper();
                UpdateMainFormTitle();
                return saved;
            }
            return false;
        }
        /// <summary>
        /// Returns false when the user cancels. Otherwise the document, errors, file name and layer
        /// are cleared, the tab appearance is reapplied, the path views are disposed, and
        /// DocumentClosed is raised last.
        /// </summary>
        public bool CloseDocument()
        {
            bool closeDocument = PrepareCloseDocument();

            if (closeDocument)
            {
                CoreDocument = null;
                _errorDialog.SetErrors(null);
                DocumentFileName = "";
                CurrentLayer = null;
                UpdateDesigner();
                Document.DisposePaths();
                OnDocumentClosed(new EventArgs());
            }

            return closeDocument;
        }

        /// <summary>
        /// Reads a binary Section file into the selected path. Its FieldConditions are cleared, it
        /// is reparented to the path and gets a new Id (see the note on that line), and it is
        /// appended at the end. Any failure shows a message, and the stream is closed in both
        /// cases.
        /// </summary>
        public void InsertSectionFromFile()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "eDocument side (*.section)|*.section|Alle filer|*.*";
            open.Title = "Åpne eDocument side";

            if (open.ShowDialog() == DialogResult.OK)
            {
                Stream stream = open.OpenFile();

                BinaryFormatter formatter = new BinaryFormatter();

                try
                {
                    Section newSection = (Section)formatter.Deserialize(stream);
                    if (newSection.FieldConditions != null)
                        newSection.FieldConditions.Clear();
                    newSection.Parent = Instance.Document.SelectedPath.CorePath;
                    newSection.Id = Guid.NewGuid().ToString(); //Dette er nødvendig fordi Heap ikke tillater identiske objekter
                    Instance.Document.SelectedPath.CorePath.Sections.Add(newSection);
                    Instance.Document.SelectedPath.UpdatePath();
                    OnDocumentStructureModified(new EventArgs());
                }
                catch (Exception f)
                {
                    MessageBox.Show("Feil i åpning av side.\n Sannsynligvis er dette fordi du ikke har valgt ett gyldig eDocument Designer side - prøv igjen og velg riktig dokument.\n\nHvis du tror at dette er en feil i programmet ta kontakt med Eksempel Leverandør AS og legg ved denne feilmeldingen : \n\n" + f.Message, "Feil under åpning av dokument", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                stream.Close();
            }
        }

        /// <summary>
        /// Needs a focused section. A clone is serialized rather than the live section. The
        /// suggested name is the caption with ':', '/' and '\' replaced by '-', and the fallback is
        /// used when the caption cannot be read.
        /// </summary>
        public void SaveSectionAs()
        {
            SaveFileDialog save = new SaveFileDialog();
            save.DefaultExt = "priroro";
            save.Filter = "eDocument side (*.section)|*.section|Alle filer|*.*";
            save.Title = "Lagre eDocument side";

            if (Instance.FocusedObject == null)
            {
                MessageBox.Show("Ingen side er valgt. Sett fokus på en side før du lagrer.", "Ingen side er valgt");
            }
            else if (Instance.FocusedObject.CoreObject is eDocument.DOM.Section)
            {
                try
                {
                    save.FileName = ((ICaptionable)Instance.FocusedObject.CoreObject).Caption.Replace(":", "-").Replace("/", "-").Replace("\\", "-");
                }
                catch
                {
                    save.FileName = "eDocument side.priroro";
                }

                if (save.ShowDialog() == DialogResult.OK)
                {
                    Stream stream = save.OpenFile();

                    BinaryFormatter formatter = new BinaryFormatter();

                    eDocument.DOM.Section section = (eDocument.DOM.Section)Instance.FocusedObject.CoreObject;

                    Section sectionClone = section.Clone();

                    try
                    {
                        formatter.Serialize(stream, sectionClone);
                        stream.Close();
                    }
                    catch (Exception f)
                    {
                        MessageBox.Show("Feil i lagring av side.\n\nHvis du føler at dette er en feil i programmet ta kontakt med Eksempel Leverandør AS og legg ved denne feilmeldingen : \n\n" + f.Message, "Feil under lagring av side", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    stream.Close();
                }
            }
            else
            {
                MessageBox.Show("Valgt objekt er ikke en side.", "Feil objekt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// The main window closes only if closing the document was not cancelled.
        /// </summary>
        public void CloseDesigner()
        {
            if (CloseDocument())
                Instance.MainForm.Close();
        }

        public void InsertSectionAtPosition()
        {
            new SectionPositionChooser().ShowDialog();
        }

        public void XSDValidate()
        {
            XsdValidator validator = new XsdValidator();
            validator.Validate(Instance.CoreDocument);
        }

        /// <summary>
        /// Maps a core object to its view by scanning every tab page (one Views.Path each), the
        /// section views inside it, and for fields each section's FindControl. A priroRo maps to
        /// the Document view, and anything not found gives null. Matching uses Equals.
        /// </summary>
        public IDesignerObject FindDesignerObject(IeDocumentCoreObject coreObject)
        {
            if (coreObject is eDocument.DOM.Path)
            {
                foreach (Views.Path counter in Document.TabControl.TabPages)
                {
                    if (coreObject.Equals(counter.CorePath))
                        return counter;
                }
            }
            else if (coreObject is eDocument.DOM.Section)
            {
                foreach (Views.Path counter in Document.TabControl.TabPages)
                {
                    foreach (Designer.Views.Section section in counter.Controls)
                    {
                        if (coreObject.Equals(section.CoreSection))
                            return section;
                    }
                }
            }
            else if (coreObject is eDocument.Controls.Field)
            {
                foreach (Views.Path counter in Document.TabControl.TabPages)
                {
                    foreach (Designer.Views.Section section in counter.Controls)
                    {
                        IDesignerObject designerObject = section.FindControl(coreObject);
                        if (designerObject != null)
                            return designerObject;
                    }
                }
            }
            else if (coreObject is eDocument.DOM.priroRo)
            {
                return Instance.Document;
            }

            return null;
        }

        /// <summary>
        /// Returns the path tab page that holds the object rather than the object's own view. Paths
        /// and section groups are compared with CoreSectionContainer, not CorePath.
        /// </summary>
        public IDesignerObject FindDesignerPath(IeDocumentCoreObject coreObject)
        {
            if (coreObject is eDocument.DOM.Path || coreObject is SectionGroup)
            {
                foreach (Views.Path counter in Document.TabControl.TabPages)
                {
                    if (coreObject.Equals(counter.CoreSectionContainer))
                        return counter;
                }
            }
            if (coreObject is eDocument.DOM.Section)
            {
                foreach (Views.Path counter in Document.TabControl.TabPages)
                {
                    foreach (Views.Section section in counter.Controls)
                    {
                        if (coreObject.Equals(section.CoreSection))
                            return counter;
                    }
                }
            }
            if (coreObject is eDocument.Controls.Field)
            {
                foreach (Views.Path counter in Document.TabControl.TabPages)
                {
                    foreach (Views.Section section in counter.Controls)
                    {
                        IDesignerObject designerObject = section.FindControl(coreObject);
                        if (designerObject != null)
                            return counter;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Only reapplies the configured tab appearance to the document's tab control.
        /// </summary>
        public void UpdateDesigner()
        {
            Document.TabControl.Appearance = Configuration.DocumentAppearance;
        }

        /// <summary>
        /// A focused control's Parent.Parent is taken as its section view, since controls sit in
        /// the section's input or non-input panel, and the whole section is then selected. A
        /// focused section or path selects everything inside it; any other focus does nothing.
        /// </summary>
        public void FocusAll()
        {
            if (Instance.FocusedObject != null)
            {
                if (Instance.FocusedObject is Controls.Control)
                {
                    FocusAll((Views.Section)((Controls.Control)Instance.FocusedObject).Parent.Parent);
                }
                else if (Instance.FocusedObject is Views.Section)
                {
                    FocusAll(((Views.Section)Instance.FocusedObject));
                }
                else if (Instance.FocusedObject is Views.Path)
                {
                    FocusAll(((Views.Path)Instance.FocusedObject));
                }
            }
        }

        /// <summary>
        /// The close prompt comes before the file dialog. Cancelling the dialog after that prompt
        /// leaves the old document loaded.
        /// </summary>
        public void OpenDocument()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "eDocument binær (*.priroro)|*.priroro|eDocument JSON (*.jdoc)|*.jdoc|Alle filer|*.*";
            open.Title = "Åpne eDocument";
            if (Instance.PrepareCloseDocument())
            {
                if (open.ShowDialog() == DialogResult.OK)
                {
                    OpenDocument(open.FileName);
                }
            }
        }

        /// <summary>
        /// The AssemblyResolve handler answers by exact full name from the assemblies loaded at the
        /// moment of the call. That lets serialized types from assemblies outside normal probing
        /// bind during deserialization.
        /// </summary>
        public void OpenDocument(string path)
        {
            log.Debug("OpenDocument(" + path + ") start");
            try
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => assemblies.FirstOrDefault(assembly => assembly.FullName == args.Name);

                CurrentLayer = null;
                // JSON files report every deserialization error in one message box, but the partly
                // read document is still loaded.
                if(path.ToLowerInvariant().EndsWith(".jdoc"))
                {
                    var inputJson = JObject.Parse(File.ReadAllText(path));
                    string[] errors;
                    CoreDocument = priroRo.JsonDeserialize(inputJson, out errors);
                    if (errors != null && errors.Length > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (var error in errors)
                        {
                            sb.AppendLine(error);
                        }
                        MessageBox.Show(sb.ToString(), "JSON deserialize errors", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    // Read as the form engine reads it, which gives each field back its page and panel.
                    CoreDocument = BinaryDeserializer.Deserialize(File.ReadAllBytes(path), new CustomSerializationBinder());
                }
                log.Debug("Deserialized core document");
                _errorDialog.SetErrors(null);
                DocumentFileName = path;
                // Resetting to the document's default culture makes the lookup below search for
                // docName.resx. A missing file is silently ignored because showMessage is false.
                CurrentUiCulture = new CultureInfoWrapper(CoreDocument.DefaultCulture);
                LoadResourceForCurrentCulture(false);
                UpdateMainFormTitle();

                // Older property layer data is upgraded before DocumentOpened handlers see the
                // document.
                if (CoreDocument.PropertyLayerStorage != null)
                    CoreDocument.PropertyLayerStorage.Upgrade();

                OnDocumentOpened(new EventArgs());
            }
            catch (Exception exception)
            {
                MessageBox.Show("Feil i åpning av dokument.\n Sannsynligvis er dette fordi du ikke har valgt ett gyldig eDocument Designer dokument - prøv igjen og velg riktig dokument.\n\nHvis du føler at dette er en feil i programmet ta kontakt med Eksempel Leverandør AS og legg ved denne feilmeldingen : \n\n" + exception.GetAllMessages(), "Feil under åpning av dokument", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            log.Debug("OpenDocument() end");
        }

        /// <summary>
        /// Removes every condition from the document after confirmation. DocumentStructureModified
        /// is not raised.
        /// </summary>
        public void RemoveCondtions()
        {
            if (Instance.CoreDocument != null)
            {
                DialogResult r = MessageBox.Show("Vil du fjerne alle betingelser i dokumentet?", "Fjerne betingelser", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    CoreConsitencyChecker consitencyChecker = new CoreConsitencyChecker();
                    consitencyChecker.RemoveConditions(Instance.CoreDocument);
                    MessageBox.Show("Alle betingelser fjernet", "Betingelser er fjernet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        public void ShowAboutBox()
        {
            new SplashScreen(true).Show();
        }

       /// <summary>
       /// When resource files exist, the current culture's resx is regenerated first with errors
       /// shown, and a new language is blocked while errors remain. An unsaved or never localized
       /// document opens the dialog directly.
       /// </summary>
       public void ShowNewLanguageDialog()
        {
            if (ExistingCultures())
            {
                if (GenerateResourceForCurrentCulture(true))
                {
                    new NewLanguageDialog().ShowDialog();
                }
                else
                {
                    MessageBox.Show("Kan ikke opprette nytt språk fordi det er oppstod en eller flere feil ved generering av ressursfil for gjeldene språk. Korriger disse før du oppretter et nytt språk.");
                }
            }
            else
            {
                new NewLanguageDialog().ShowDialog();
            }
        }

        /// <summary>
        /// Uses the bracket format, for example "eDocument Designer [a.priroro]". It needs MainForm
        /// to be set.
        /// </summary>
        private void UpdateMainFormTitle()
        {
            this.MainForm.Text = "eDocument Designer [" + Path.GetFileName(DocumentFileName) + "]";
        }

        public void ShowChangePathSectionOrder()
        {
            new PathSectionOrder().ShowDialog();
        }

        public void ShowOptionDialog()
        {
            OptionsEditor dialog = new OptionsEditor();
            dialog.ShowDialog();
        }

        /// <summary>
        /// The wizard chooses between publishing a template and a version. Cancelling the chosen
        /// dialog calls this method again so the user returns to the wizard; cancelling the wizard
        /// itself ends the flow. Every dialog is modal over MainForm.
        /// </summary>
        public void ShowPublishDialog(Customer customer)
        {
            var wizard = new PublishWizardDialog();
            var result = wizard.ShowDialog(this.MainForm);

            if(result == DialogResult.OK)
            {
                if(wizard.PublishWizardOperation == PublishWizardOperation.Template)
                {
                    var publishTemplateDialog = new PublishTemplateDialog(customer);
                    result = publishTemplateDialog.ShowDialog(this.MainForm);
                    if(result == DialogResult.Cancel)
                    {
                        ShowPublishDialog(customer);
                    }
                } else if (wizard.PublishWizardOperation == PublishWizardOperation.Version)
                {
                    var publishVersionDialog = new PublishVersionDialog(customer);
                    result = publishVersionDialog.ShowDialog(this.MainForm);
                    if (result == DialogResult.Cancel)
                    {
                        ShowPublishDialog(customer);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A document that already has a file name passes at once. Otherwise the user is asked: Yes
        /// returns true only if the save succeeded, and No returns false.
        /// </summary>
        public static bool EnsureDocumentIsSaved(string message)
        {
            if (String.IsNullOrEmpty(Instance.DocumentFileName))
            {
                DialogResult r = MessageBox.Show(message, "Lagre dokument", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    var saved = Instance.SaveDocument();
                    if (!saved)
                    {
                        return false;
                    }
                }
                else if (r == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the resx path from the document path. The default culture writes dir\name.resx,
        /// and any other culture writes dir\name.&lt;culture&gt;.resx; "C:\f\form.priroro" with a
        /// non-default nb-NO gives "C:\f\form.nb-NO.resx". Existing content is replaced, and the
        /// path is stored on CurrentUiCulture. Returns true only when GetResources reported no
        /// errors.
        /// </summary>
        public bool GenerateResourceForCurrentCulture(bool showErrors)
        {
            string dir = Path.GetDirectoryName(DocumentFileName);
            string name = Path.GetFileNameWithoutExtension(DocumentFileName);

            if (!CurrentUiCulture.Equals(CoreDocument.DefaultCulture))
            {
                CurrentUiCulture.Path = Path.Combine(dir, name + "." + CurrentUiCulture.CultureInfo.Name + ".resx");
            }
            else
            {
                CurrentUiCulture.Path = Path.Combine(dir, name + ".resx");
            }

            using (ResXResourceWriter rw = new ResXResourceWriter(CurrentUiCulture.Path))
            {
                // The file is written even when errors are reported; the error list only decides
                // the return value and the dialog.
                List<GenerateResourceError> genResourceErrors = Instance.CoreDocument.GetResources(rw, false, false);
                rw.Close();

                bool isErrorsFound = (genResourceErrors != null && genResourceErrors.Count > 0);

                // With showErrors, the dialog's list is always replaced, which clears it when
                // there are no errors, but the dialog is shown only when errors exist.
                if (showErrors)
                {
                    _errorDialog.SetErrors(genResourceErrors);
                    if (isErrorsFound)
                    {
                        _errorDialog.Show();
                        _errorDialog.BringToFront();
                    }
                }
                return (!isErrorsFound);
            }
        }

        /// <summary>
        /// True only for a saved document with at least one resx beside it, counting the plain
        /// docName.resx.
        /// </summary>
        public bool ExistingCultures()
        {
            bool cultures = false;

            if (!String.IsNullOrEmpty(DocumentFileName))
            {
                List<CultureInfoWrapper> cl = GetExistingCultures();
                cultures = (cl != null && cl.Count > 0);
            }
            return cultures;
        }

        /// <summary>
        /// Null throws, and the current default is a no-op. With no resource files only the
        /// cultures change. With one file the cultures change and the resource is regenerated for
        /// the new culture. With several, the target must already have its own file, and the files
        /// are renamed so the new culture owns docName.resx.
        /// </summary>
        public void ChangeDefaultCulture(CultureInfoWrapper changeToCulture)
        {
            if (changeToCulture == null) throw new ArgumentNullException("changeToCulture");

            if (changeToCulture.Equals(CoreDocument.DefaultCulture))
            {
                //Do nothing
            }
            else
            {
                int existingCultures = GetExistingCultures().Count;
                if (existingCultures == 0)
                {
                    Instance.CurrentUiCulture = changeToCulture;
                    CoreDocument.DefaultCulture = changeToCulture.CultureInfo;
                    OnCultureSwitched(new EventArgs());
                }
                else if (existingCultures == 1)
                {
                    Instance.CurrentUiCulture = changeToCulture;
                    CoreDocument.DefaultCulture = changeToCulture.CultureInfo;                    
                    GenerateResourceForCurrentCulture(false);                    
                    OnCultureSwitched(new EventArgs());
                }
                else
                {
                    if (GetExistingCultures().Contains(changeToCulture))
                    {
                        //Needed to overwrite old default file                        
                        if (CurrentUiCulture.CultureInfo.Equals(CoreDocument.DefaultCulture))
                        {
                            GenerateResourceForCurrentCulture(false);
                        }

                        if (MessageBox.Show("Å bytte standardspråk vil automatisk lagre skjermdialogen. Er du sikker på at du vil fortsette?", "Bytte standardsrpåk", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            //Cancel this operation
                            return;
                        }

                        // Example with default nb-NO switched to en-US: form.resx becomes
                        // form.nb-NO.resx and form.en-US.resx becomes form.resx. The old default's
                        // file name is read through GetDefaultCulture before DefaultCulture is
                        // changed.
                        String dirName = Path.GetDirectoryName(DocumentFileName);
                        String docName = Path.GetFileNameWithoutExtension(DocumentFileName);

                        String currentDefaultResourceName = Path.Combine(dirName, docName + ".resx");

                        FileInfo currentDefaultResourceFI = new FileInfo(currentDefaultResourceName);
                        FileInfo oldDefaultResourceFI = new FileInfo(Path.Combine(dirName, docName + "." + GetDefaultCulture().Name + ".resx"));
                        FileInfo newDefaultResourceFI = new FileInfo(Path.Combine(dirName, docName + "." + changeToCulture.CultureInfo.Name + ".resx"));

                        // Stops before any change when docName.resx is missing or read-only, or
                        // when a file for the old default culture already exists and would be
                        // overwritten by the rename.
                        if (!currentDefaultResourceFI.Exists || currentDefaultResourceFI.IsReadOnly)
                        {
                            MessageBox.Show("Kunne ikke endre standardsrpåk. Filen finnes ikke eller er skrivebeskyttet: " + currentDefaultResourceFI.FullName);
                            return;
                        }

                        if (oldDefaultResourceFI.Exists)
                        {
                            MessageBox.Show("Kunne ikke endre standardsrpåk. Filen finnes allerede: " + oldDefaultResourceFI.FullName);
                            return;
                        }

                        //Safe to change default now.
                        
                        CoreDocument.DefaultCulture = changeToCulture.CultureInfo;

                        currentDefaultResourceFI.MoveTo(oldDefaultResourceFI.FullName);
                        newDefaultResourceFI.MoveTo(currentDefaultResourceName);

                        //Write a new version of the dom-file
                        SaveDocument();
                    }
                    else
                    {
                        MessageBox.Show("Kan ikke endre standardspråk til et språk du ikke har opprettet ressursfil for. Opprett en ressursfil for standardspråket før du bytter standardsrpåk.");
                    }
                }
            }
        }

        /// <summary>
        /// Lists every neutral and specific culture except those that already have a resx, sorted
        /// by display name, for offering new languages.
        /// </summary>
        public List<CultureInfo> GetNewCultures()
        {
            List<CultureInfo> cultures = new List<CultureInfo>(CultureInfo.GetCultures(CultureTypes.NeutralCultures | CultureTypes.SpecificCultures));

            List<CultureInfoWrapper> existingCultures = GetExistingCultures();
            foreach (CultureInfoWrapper existingCulture in existingCultures)
            {
                cultures.Remove(existingCulture.CultureInfo);
            }
            cultures.Sort(new StringComparer());
            return cultures;
        }

        /// <summary>
        /// Runs only for a saved document with at least one warning option on. Every
        /// culture-suffixed resx is compared key by key with the unsuffixed default file. A key
        /// counts once per culture when it is missing there, if that warning is on, or has the same
        /// text, if that warning is on. Example: default keys A and B, en-US has A with identical
        /// text and no B; both options give a count of 2. Only the count is shown.
        /// </summary>
        public void ValidateIfElementsAreTranslated()
        {
            bool showWarnMissingTranslation = Configuration.WarnIfMissingLanguageElementOnPublish;
            bool showWarnEqualTranslation = Configuration.WarnIfEqualLanguageElementOnPublish;

            if (!showWarnMissingTranslation && !showWarnEqualTranslation)
                return; //ikke krysset av, ignorere

            if (String.IsNullOrEmpty(DocumentFileName))
                return; //ikke lagret, ignorere

            List<CultureInfoWrapper> otherCultures      = new List<CultureInfoWrapper>(); //list over alle språk
            //par av property name og culture
            List<KeyValuePair<String, CultureInfo>>  untranslatedResources   = new List<KeyValuePair<string, CultureInfo>>();
            CultureInfoWrapper defaultCulture = null;
            Dictionary<CultureInfo, ResXResourceReader> defaultResources = new Dictionary<CultureInfo, ResXResourceReader>();

            String dirName = Path.GetDirectoryName(DocumentFileName);
            String docName = Path.GetFileNameWithoutExtension(DocumentFileName);

            string[] allResourceList = Directory.GetFiles(dirName, docName + "*.resx", SearchOption.TopDirectoryOnly);
            foreach (var s in allResourceList)
            {
                // Matches "form.nb-NO.resx", capturing "nb-NO". "form.resx" does not match and is
                // treated as the default file, and "form2.resx" matches neither and is ignored.
                Regex cultureExpression = new Regex("^" + Regex.Escape(docName) + @"\.(?<culture>[^\.]+)\.resx$", RegexOptions.IgnoreCase);

                string fileName = Path.GetFileName(s);
                IEnumerator matchEnumerator = cultureExpression.Matches(fileName).GetEnumerator();
                if (matchEnumerator.MoveNext() && matchEnumerator.Current != null)
                {
                    Match match = (Match)matchEnumerator.Current;
                    string cultureName = match.Result("${culture}");

                    
                    try
                    {
                        CultureInfo cultureInfo = new CultureInfo(cultureName);
                        CultureInfoWrapper  otherCulture = new CultureInfoWrapper(cultureInfo, s);

                        if (!otherCultures.Contains(otherCulture))
                        {
                            otherCultures.Add(otherCulture);

                            ResXResourceReader reader = new ResXResourceReader(otherCulture.Path);
                            defaultResources.Add(cultureInfo, reader);
                        }

                    }
                    catch (Exception ex)
                    {
                        // An unknown culture suffix aborts the whole check with an
                        // ApplicationException naming the file.
                        throw new ApplicationException(String.Format("Invalid culture name. File: {0}. Culture {1}. Message: {2}", s, cultureName, ex.Message), ex);
                    }
                }
                else if (Path.GetFileNameWithoutExtension(s) == docName)
                    defaultCulture = new CultureInfoWrapper(CoreDocument.DefaultCulture, s);

            }
            
            // Without the unsuffixed default file there is nothing to compare against.
            if (defaultCulture == null)
                return;

            ResXResourceReader defaultResourceReader = new ResXResourceReader(defaultCulture.Path);

            foreach (var v in defaultResources)
            {
                foreach (DictionaryEntry defaultResource in defaultResourceReader)
                {
                    bool decontainsProperty = false;
                    bool isEqual = false;
                    //Denne kan optimaliseres, men vil ikke optimalisere da det vil gjøre koden mer forvirrende
                    foreach (DictionaryEntry entryResource in v.Value)
                    {
                        if (defaultResource.Key.ToString() == entryResource.Key.ToString())
                        {
                            decontainsProperty = true;
                            if (defaultResource.Value.ToString() == entryResource.Value.ToString())
                                isEqual = true;

                            break;
                        }
                    }

                    if (((!decontainsProperty) && showWarnMissingTranslation)
                        || ((decontainsProperty && showWarnEqualTranslation) && isEqual))
                    {

                        KeyValuePair<String, System.Globalization.CultureInfo> newString = new KeyValuePair<String, CultureInfo>(defaultResource.Key.ToString(), v.Key);
                        if (!untranslatedResources.Contains(newString))
                            untranslatedResources.Add(newString);
                    }
                }
            }
            if (untranslatedResources.Count > 0)
            {
                String message = String.Format("Det finnes elementer i skjermdialogen som ikke er oversatt. Antall: {0}. Du kan velge å publisere selv om ikke alle elementer er oversatt.", untranslatedResources.Count);
                MessageBox.Show(message, "Manglende oversetting", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Scans the document's folder, not subfolders, for its resx files. A suffixed file maps to
        /// that culture, and the plain docName.resx maps to the document's DefaultCulture. When the
        /// wrapper equality finds a culture already listed, the user sees both paths and the first
        /// stays. An unsaved document gives an empty list, and the result is sorted by display
        /// name.
        /// </summary>
        public List<CultureInfoWrapper> GetExistingCultures()
        {
            List<CultureInfoWrapper> cultures = new List<CultureInfoWrapper>();

            if (!String.IsNullOrEmpty(DocumentFileName))
            {
                String dirName = Path.GetDirectoryName(DocumentFileName);
                String docName = Path.GetFileNameWithoutExtension(DocumentFileName);

                string[] allResourceList = Directory.GetFiles(dirName, docName + "*.resx", SearchOption.TopDirectoryOnly);
                foreach (var s in allResourceList)
                {
                    Regex cultureExpression = new Regex("^" + Regex.Escape(docName) + @"\.(?<culture>[^\.]+)\.resx$", RegexOptions.IgnoreCase);

                    string fileName = Path.GetFileName(s);
                    IEnumerator matchEnumerator = cultureExpression.Matches(fileName).GetEnumerator();
                    if (matchEnumerator.MoveNext() && matchEnumerator.Current != null)
                    {
                        Match match = (Match)matchEnumerator.Current;
                        string cultureName = match.Result("${culture}");

                        try
                        {
                            CultureInfo cultureInfo = new CultureInfo(cultureName);
                            CultureInfoWrapper cultureInfoWrapper = new CultureInfoWrapper(cultureInfo, s);

                            if (!cultures.Contains(cultureInfoWrapper))
                                cultures.Add(cultureInfoWrapper);
                            else
                            {
                                MessageBox.Show(String.Format("Already loaded resource from '{0}', but found found file with same name in folder '{1}'. Resolve this by deleting/moving/renaming either file.",
                    cultures.Find(w => w.CultureInfo.Name == cultureInfoWrapper.CultureInfo.Name).Path, 
                    cultureInfoWrapper.Path), "Found duplicate resx files", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            } 
                        }
                        catch (Exception ex)
                        {
                            throw new ApplicationException(String.Format("Invalid culture name. File: {0}. Culture {1}. Message: {2}", s, cultureName, ex.Message), ex);
                        }
                    }
                    else if (Path.GetFileNameWithoutExtension(s) == docName)
                    {
                        cultures.Add(new CultureInfoWrapper(CoreDocument.DefaultCulture, s));
                    }
                }
            }
            cultures.Sort(new StringComparer());
            return cultures;
        }

        /// <summary>
        /// Prefers the document's DefaultCulture and falls back to the current UI culture when no
        /// document view or core document exists.
        /// </summary>
        public CultureInfo GetDefaultCulture()
        {
            
            CultureInfo defaultCultureInfo = CurrentUiCulture.CultureInfo; 

            if (Instance != null && Instance.Document != null && Instance.CoreDocument != null)
            {
                defaultCultureInfo = CoreDocument.DefaultCulture;
                
            }
            return defaultCultureInfo;
        }

        /// <summary>
        /// Reuses the path cached on CurrentUiCulture when it is persisted. Otherwise it searches
        /// the document folder and its subfolders for the exact file name, and only a single match
        /// is used; none or several log, optionally show a message, and return false. The resources
        /// are applied with no property layer active, and the layer is restored even on failure.
        /// </summary>
        private bool LoadResourceForCurrentCulture(bool showMessage)
        {
            string path = null;

            //We've already set the path for us, use it cache
            if (CurrentUiCulture.IsPersisted)
            {
                path = CurrentUiCulture.Path;
            }
            else //We don't know where the right resource is, so we search for it
            {
                String dirName = Path.GetDirectoryName(DocumentFileName);
                String docName = Path.GetFileNameWithoutExtension(DocumentFileName);

                String searchString = null;
                if (CoreDocument.DefaultCulture.Equals(CurrentUiCulture.CultureInfo))
                {
                    searchString = (docName + ".resx");
                }
                else
                {
                    searchString = (docName + "." + CurrentUiCulture.CultureInfo.Name + ".resx");
                }
                string[] textFiles = Directory.GetFiles(dirName, searchString, SearchOption.AllDirectories);

                if (textFiles.Length == 1)
                {
                    path = textFiles[0];
                }

                if (textFiles.Length == 0)
                {
                    log.Debug(String.Format("No resource for current culture found"));
                    if (showMessage)
                    {
                        MessageBox.Show("Fant ingen ressursfil for søk: " + searchString);
                    }
                }
                else if (textFiles.Length > 1)
                {
                    StringBuilder paths = new StringBuilder();
                    foreach (string t in textFiles)
                    {
                        paths.Append(t);
                        paths.Append("\n");
                    }
                    log.Error(String.Format("Found multiple resourcefiles for searchexpression: {0}", searchString));
                    if (showMessage)
                    {
                        MessageBox.Show("Fant flere ressursfiler for søk: " + searchString + " \n" + paths);
                    }
                }
            }
            if (path != null)
            {
                ResXResourceReader rrd = new ResXResourceReader(path);
                ResourceSet rs = new ResourceSet(rrd);
                var oldLayer = Instance.CurrentLayer;
                try
                {
                    Instance.CurrentLayer = null;
                    CoreDocument.SetResources(rs, false);
                }
                finally
                {
                    Instance.CurrentLayer = oldLayer;
                }
                CurrentUiCulture.Path = path;

                log.Debug(String.Format("Found resource for current culture: {0}", path));

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns false, doing nothing, when switchToCulture is already current. The current
        /// culture's resx is written first, because generation targets the current culture's path;
        /// errors keep the old culture. CultureSwitched is raised even when loading the new
        /// culture's file fails, since the culture has already changed.
        /// </summary>
        public bool SwitchToExistingLanguage(CultureInfoWrapper switchToCulture)
        {
            if (switchToCulture == null) throw new ArgumentNullException("switchToCulture");

            bool retval = false;
            if (!switchToCulture.Equals(CurrentUiCulture))
            {
                if (GenerateResourceForCurrentCulture(true))
                {
                    CurrentUiCulture = switchToCulture;

                    retval = LoadResourceForCurrentCulture(true);

                    if (retval)
                    {
                        OnDocumentStructureModified(new EventArgs());
                        Document.UpdateObject();
                    }

                    OnCultureSwitched(new EventArgs());
                }
            }

            return retval;
        }

        /// <summary>
        /// Saves the current culture's texts, then writes the same texts under the new culture's
        /// file name, so a new language starts as a copy of the current one. Always returns true.
        /// </summary>
        public bool CreateNewLanguage(CultureInfoWrapper newCulture)
        {
            GenerateResourceForCurrentCulture(true);

            CurrentUiCulture = newCulture;
            GenerateResourceForCurrentCulture(false);

            OnCultureSwitched(new EventArgs());
            return true;
        }

        #endregion

        /// <summary>
        /// Scans the application directory and then Configuration.ExtraBinPath, sharing one
        /// foundTypes list across both scans. Load problems go to HandleAssemblyReflectionException
        /// instead of aborting.
        /// </summary>
        public void FindCustomFields(Action<Type, CustomFieldAttribute> foundCustomField)
        {
            var foundTypes = new List<Type>();

            BinaryDeserializer.FindCustomFieldsInDirectory(AppDomain.CurrentDomain.BaseDirectory, foundCustomField, foundTypes, HandleAssemblyReflectionException);
            BinaryDeserializer.FindCustomFieldsInDirectory(Instance.Configuration.ExtraBinPath, foundCustomField, foundTypes, HandleAssemblyReflectionException);
        }

        /// <summary>
        /// Type-load failures show and log the first loader exception's message for the file; any
        /// other failure is only logged with the full exception.
        /// </summary>
        private void HandleAssemblyReflectionException(FileInfo fileInfo, Exception exception)
        {
            var typeLoadException = exception as ReflectionTypeLoadException;
            if (typeLoadException != null)
            {
                MessageBox.Show(
                    string.Format("Feil ved lasting av dll-fil {0}: {1}",
                              fileInfo.Name,
                              typeLoadException.LoaderExceptions[0].Message),
                    "Feil ved lasting av dll-fil",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                log.Error(
                    string.Format("Feil ved lasting av dll-fil {0}: {1}",
                                  fileInfo.Name,
                                  typeLoadException.LoaderExceptions[0].Message
                    ));
            }
            else
            {
                log.Error("Error occured while loading assembly or while detecting custom fields in assembly: " + fileInfo.FullName, exception);
            }
        }

        /// <summary>
        /// Loads every DLL in the application directory and calls the callback for each type
        /// assignable to TFieldType other than TFieldType itself. The callback gets the first
        /// TAttributeType declared directly on the type, or null. A failing DLL yields none of its
        /// types, because GetTypes throws before the loop, but the other DLLs are still scanned.
        /// </summary>
        public void FindFieldWithOptionalAttribute<TFieldType, TAttributeType>(Action<Type, TAttributeType> foundCustomMetaGenerator)
            where TFieldType : class
            where TAttributeType : class
        {
            DirectoryInfo directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            FileInfo[] dlls = directory.GetFiles("*.dll");
            foreach (FileInfo file in dlls)
            {
                try
                {
                    Assembly assembly = Assembly.LoadFile(file.FullName);
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type != typeof(TFieldType)
                            && typeof(TFieldType).IsAssignableFrom(type)
                            )
                        {
                            TAttributeType attrib = default(TAttributeType);
                            object[] attribs = type.GetCustomAttributes(typeof(TAttributeType), false);
                            if (attribs.Length > 0)
                                attrib = attribs[0] as TAttributeType;

                            foundCustomMetaGenerator(type, attrib);
                        }
                    }
                }
                catch (ReflectionTypeLoadException e)
                {
                    MessageBox.Show(
                                string.Format("Feil ved lasting av dll-fil {0}: {1}",
                                              file.Name,
                                              e.LoaderExceptions[0].Message),
                                "Feil ved lasting av dll-fil",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    log.Error(
                        string.Format("Feil ved lasting av dll-fil {0}: {1}",
                                      file.Name,
                                      e.LoaderExceptions[0].Message
                        ));
                }
                catch (Exception exception)
                {
                    log.Error("Error occured while loading assembly or while detecting meta generators in assembly: " + file.FullName, exception);
                }
            }
        }

        /// <summary>
        /// Name of the active property layer; null means none. Paste and resource loading set it to
        /// null temporarily and restore it.
        /// </summary>
        private string _currentLayer;

        /// <summary>
        /// Binds "typeName, assemblyName" exactly through Type.GetType, which raises
        /// AssemblyResolve and so reaches the handler added in OpenDocument. An unresolved type
        /// throws SerializationException and aborts the load.
        /// </summary>
        public class CustomSerializationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type typeToDeserialize = Type.GetType(typeName + ", " + assemblyName);

                if (typeToDeserialize == null)
                {
                    throw new SerializationException(String.Format("Type {0} from assembly {1} could not be bound.", typeName, assemblyName));
                }

                return typeToDeserialize;
            }
        }

        /// <summary>
        /// Inside this class the name hides System.StringComparer. It orders cultures by
        /// DisplayName with culture-sensitive String.Compare, and the object overload assumes both
        /// arguments are CultureInfo.
        /// </summary>
        private class StringComparer : IComparer, IComparer<CultureInfo>, IComparer<CultureInfoWrapper>
        {
            public int Compare(object o1, object o2)
            {
                return String.Compare(((CultureInfo)o1).DisplayName, ((CultureInfo)o2).DisplayName);
            }

            public int Compare(CultureInfo x, CultureInfo y)
            {
                return String.Compare(x.DisplayName, y.DisplayName);
            }

            public int Compare(CultureInfoWrapper x, CultureInfoWrapper y)
            {
                return String.Compare(x.CultureInfo.DisplayName, y.CultureInfo.DisplayName);
            }
        }

        /// <summary>
        /// CurrentLayerChanged fires only on an actual change, with null sender and args, so the
        /// save-and-restore blocks elsewhere raise it at most twice.
        /// </summary>
        public string CurrentLayer
        {
            get
            {
                return _currentLayer;
            }
            set
            {
                if (value != _currentLayer)
                {
                    _currentLayer = value;
                    if (CurrentLayerChanged != null)
                        CurrentLayerChanged(null, null);
                }
            }
        }

        public bool CheckLayerOnly { get; set; }

        /// <summary>
        /// Scopes are not supported here; every call throws.
        /// </summary>
        public IDisposable CreateScope(string endpointName)
        {
            throw new NotSupportedException();
        }

        public event EventHandler CurrentLayerChanged;

        /// <summary>
        /// After views are rebuilt, each focused entry is replaced by the current view for the same
        /// core object and refocused. Every focused core object is expected to still have a view.
        /// </summary>
        public void UpdateFocusedObjects()
        {
            if (FocusedObjects == null || FocusedObjects.Count == 0)
                return;

            for (int i = 0; i < FocusedObjects.Count; i++)
            {
                FocusedObjects[i] = FindDesignerObject(FocusedObjects[i].CoreObject);
                FocusedObjects[i].SetFocus();
            }
        }

        /// <summary>
        /// The configuration file sits under the per-user ApplicationData folder in the fixed
        /// subfolders shown, and PersistConfiguration creates them when missing.
        /// </summary>
        private static readonly string CONFIGFILE = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "galneLin", "eDocumentDesigner", "configuration.dat");
        private priroRo _coreDocument;
        private Section currentSection;
        private Views.Section _currentDesignerSection;

        private Views.Document document;
        private string documentFileName;
        /// <summary>
        /// Order matters: the last entry is FocusedObject.
        /// </summary>
        private readonly List<IDesignerObject> focusedObjects;
        private MainForm mainForm;
        private bool mouseDown;

        /// <summary>
        /// Reference point for drag deltas, in the coordinates of the control under the mouse.
        /// </summary>
        private Point mousePoint;

        private eDocument.DOM.Path selectedCorePath;

        private object temporaryObjectHolder;
        /// <summary>
        /// Holds clones of IeDocumentCoreObject ready for paste; PasteObjects inserts these
        /// instances and then empties the list.
        /// </summary>
        private readonly ArrayList copiedObjects;
        private eDocumentServer _currentServer;
        /// <summary>
        /// Holds the original cut fields with their former sections until the next paste or copy.
        /// </summary>
        private readonly List<CutObject> _cutList = new List<CutObject>();
        /// <summary>
        /// One reused error list dialog; new, open and close clear it with SetErrors(null).
        /// </summary>
        private ErrorListDialog _errorDialog;
    }
}
