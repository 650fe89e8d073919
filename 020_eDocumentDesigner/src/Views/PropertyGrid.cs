/*
 * Hosts a standard property grid that shows wrappers for FormManager's focused objects, with a
 * drop-down to choose the current property layer and a button that opens the layer dialog.
 * Document events enable, fill or clear the drop-down. Choosing an entry sets
 * FormManager.CurrentLayer, rebuilds the selected path and reloads the grid. When the list is
 * filled, entry 0 is "---" and means no layer. Code that changes the selection itself usually
 * unhooks the SelectedIndexChanged handler first, so that user choices, and the fallbacks that
 * rehook it before selecting, are what trigger the rebuild.
 */
using eDocument.Designer.Events;
using eDocument.Designer.Model;

namespace eDocument.Designer.Views
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using eDocument.Controls;
    using eDocument.Designer.Common;

    public class PropertyGrid : UserControl
    {
        private ComboBox propertyLayer;
        private Button btnCreate;
        private System.Windows.Forms.PropertyGrid propertyGrid1;

        private void InitializeComponent()
        {
            this.propertyLayer = new System.Windows.Forms.ComboBox();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.btnCreate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyLayer
            // 
            this.propertyLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.propertyLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertyLayer.Enabled = false;
            this.propertyLayer.Location = new System.Drawing.Point(0, 0);
            this.propertyLayer.Name = "propertyLayer";
            this.propertyLayer.Size = new System.Drawing.Size(479, 21);
            this.propertyLayer.TabIndex = 0;
            this.propertyLayer.SelectedIndexChanged += new System.EventHandler(this.propertyLayer_SelectedIndexChanged);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 21);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(514, 392);
            this.propertyGrid1.TabIndex = 1;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            this.propertyGrid1.Enter += new System.EventHandler(this.propertyGrid1_Enter);
            this.propertyGrid1.Leave += new System.EventHandler(this.propertyGrid1_Leave);
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Enabled = false;
            this.btnCreate.Location = new System.Drawing.Point(480, 1);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(37, 19);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "...";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // PropertyGrid
            // 
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.propertyLayer);
            this.Name = "PropertyGrid";
            this.Size = new System.Drawing.Size(517, 413);
            this.ResumeLayout(false);

        }

        private object SelectedObject { get { return propertyGrid1.SelectedObject; } set { propertyGrid1.SelectedObject = value; } }

        public object[] SelectedObjects { get { return propertyGrid1.SelectedObjects;} set { propertyGrid1.SelectedObjects = value;} }

        public PropertyGrid()
        {
            InitializeComponent();

            FormManager.Instance.DocumentClosed += Instance_DocumentClosed;
            FormManager.Instance.ObjectFocused += Instance_ObjectFocused;
            FormManager.Instance.DocumentCreated += Instance_DocumentCreated;
            FormManager.Instance.DocumentOpened += Instance_DocumentOpened;
        }

        /// <summary>
        /// Layers are read again from storage. When none exist, the drop-down stays empty and
        /// disabled; otherwise entry 0 is selected with the handler unhooked.
        /// </summary>
        void Instance_DocumentOpened(object sender, EventArgs e)
        {
            btnCreate.Enabled = true;
            PopulateLayersDropDown();

            if (propertyLayer.Items.Count == 0)
                return;

            propertyLayer.SelectedIndexChanged -= propertyLayer_SelectedIndexChanged;
            propertyLayer.SelectedIndex = 0;
            propertyLayer.SelectedIndexChanged += propertyLayer_SelectedIndexChanged;
        }

        /// <summary>
        /// Rebuilds the entries from the document's layer storage and tries to keep the current
        /// selection. oldLayerName and newLayerName describe a rename: with "B" selected and B
        /// renamed to C, no entry matches "B", previouslySelected equals oldLayerName, and so "C"
        /// is selected.
        /// </summary>
        private void PopulateLayersDropDown(string oldLayerName = null, string newLayerName = null)
        {
            propertyLayer.SelectedIndexChanged -= propertyLayer_SelectedIndexChanged;

            string previouslySelected = null;
            if (propertyLayer.SelectedIndex != -1) previouslySelected = (string)propertyLayer.SelectedItem;

            propertyLayer.Items.Clear();
            propertyLayer.Enabled = false;

            var layers = FormManager.Instance.CoreDocument.PropertyLayerStorage.GetPropertyLayers();

            // With no layers, a layer that was selected before is cleared from FormManager and the
            // selected path is rebuilt, so no stale layer stays on screen.
            if (layers == null)
            {
                if (!String.IsNullOrEmpty(previouslySelected))
                {
                    FormManager.Instance.CurrentLayer = null;
                    FormManager.Instance.SelectedPath.UpdatePath();
                }
            }
            else
            {
                propertyLayer.Enabled = true;

                propertyLayer.Items.Add("---");

                foreach (var layer in
                        layers.OrderBy(l => l.Name))
                {
                    propertyLayer.Items.Add(layer.Name);
                    if (!String.IsNullOrEmpty(previouslySelected) && (string)layer == previouslySelected) propertyLayer.SelectedItem = layer.Name;
                }

                if (propertyLayer.SelectedIndex == -1)
                {
                    if (previouslySelected == oldLayerName) propertyLayer.SelectedItem = newLayerName;
                }

                // The handler is rehooked before the fallback, so falling back to entry 0 runs it
                // and resets the current layer to none.
                propertyLayer.SelectedIndexChanged += propertyLayer_SelectedIndexChanged;

                if (propertyLayer.SelectedIndex == -1)
                {
                    propertyLayer.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// A new document starts with an empty, disabled list, and the layer storage is not read.
        /// </summary>
        void Instance_DocumentCreated(object sender, EventArgs e)
        {
            propertyLayer.SelectedIndexChanged -= propertyLayer_SelectedIndexChanged;
            propertyLayer.Items.Clear();
            propertyLayer.Enabled = false;
            btnCreate.Enabled = true;
            propertyLayer.SelectedIndexChanged += propertyLayer_SelectedIndexChanged;
        }

        /// <summary>
        /// Menu shortcuts are turned off while the grid has focus and back on when it leaves, so
        /// keys typed into a value go to the grid's editor.
        /// </summary>
        void propertyGrid1_Enter(object sender, EventArgs e)
        {
            FormManager.Instance.OnDisableMenuShortcuts(null);
        }

        void propertyGrid1_Leave(object sender, EventArgs e)
        {
            FormManager.Instance.OnEnableMenuShortcuts(null);
        }

        /// <summary>
        /// Every focused object must be displayable; when several are focused, the grid shows only
        /// the properties their wrappers have in common.
        /// </summary>
        void Instance_ObjectFocused(object sender, CoreObjectFocusedArgs e)
        {
            var lst = new List<IPropertyGridObject>();
            foreach (IPropertyGridDisplayable displayable in e.FocusedObjects)
            {
                lst.Add(displayable.PropertyGridObject);
            }
            var temp = lst.ToArray();
            
            SelectedObjects = temp;
        }

        void Instance_DocumentClosed(object sender, EventArgs e)
        {
            SelectedObject = null;
            propertyLayer.Enabled = false;
            btnCreate.Enabled = false;
            propertyLayer.Items.Clear();
        }

        private void propertyLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "---" entry, which means no layer.
            if (propertyLayer.SelectedIndex == 0)
                FormManager.Instance.CurrentLayer = null;
            else
                FormManager.Instance.CurrentLayer = (String) propertyLayer.SelectedItem;

            // The path is rebuilt so its sections show the chosen layer; then focus and the grid's
            // wrappers are refreshed while the grid's scroll position is kept.
            FormManager.Instance.SelectedPath.UpdatePath();

            FormManager.Instance.UpdateFocusedObjects();
            int scroll = propertyGrid1.VerticalScroll.Value;  
            Instance_ObjectFocused(null, new CoreObjectFocusedArgs{FocusedObjects = FormManager.Instance.FocusedObjects.ToArray()});
            propertyGrid1.VerticalScroll.Value = scroll;
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Each focused object refreshes from its edited core object before listeners are told
            // of the change.
            foreach (IDesignerObject obj in FormManager.Instance.FocusedObjects)
                obj.UpdateObject();

            FormManager.Instance.OnPropertyValueChanged();

        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The dialog is modal. After it closes, the list is rebuilt, with the rename names
            // passed only after an edit, and a newly added layer is selected, which runs the
            // selection handler once it is hooked again.
            Dialogs.PropertyLayerDialog dialog= new Dialogs.PropertyLayerDialog();
            dialog.ShowDialog();

            if(dialog.LastAction == Dialogs.PropertyLayerDialog.Action.Edit)
                PopulateLayersDropDown(dialog.OldLayerName,dialog.NewLayerName);
            else
                PopulateLayersDropDown();

            if (dialog.LastAction == Dialogs.PropertyLayerDialog.Action.Add)
                propertyLayer.SelectedItem = dialog.AddedLayer;
        }
    }
}
