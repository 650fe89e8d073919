/*
 * Previews a panel field as a caption over a bordered container that shows the panel's own fields
 * and takes new ones by drag and drop. UpdateControl rebuilds the container's children from
 * CorePanel.GetFields() each time. It creates the designer controls through DesignerControlFactory
 * and links each one to this panel and to the owning section. Dropping a tool-box node creates the
 * core field and adds it to the core panel at the drop point. The drop then refreshes the preview
 * and announces the structure change through FormManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of a panel: its caption over a framed area of the panel's size that holds the
    /// designer controls of the panel's fields. Fields are dropped from the tool box straight into
    /// the panel; their positions are relative to it.
    /// </summary>
    public class Panel : InputControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel containerPanel;

        public Panel()
        {
            InitializeComponent();
        }

        public Panel(Field coreField) : base(coreField)
        {
            InitializeComponent();
        }

        public eDocument.Controls.Panel CorePanel
        {
            get { return (eDocument.Controls.Panel)CoreField; }
            set { CoreField = value; }
        }

        /// <summary>The area that holds the controls of the panel's fields.</summary>
        public System.Windows.Forms.Panel ContainerPanel
        {
            get { return containerPanel; }
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new PanelPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CorePanel = new eDocument.Controls.Panel();
            CorePanel.Caption = "Panel";
        }

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            containerPanel = new System.Windows.Forms.Panel();
            label1.Enabled = false;
            label1.AutoSize = true;
            label1.Font = FormManager.Instance.Configuration.FieldCaptionFont;
            containerPanel.BorderStyle = BorderStyle.FixedSingle;
            containerPanel.AllowDrop = true;
            containerPanel.DragOver += ContainerPanel_DragOver;
            containerPanel.DragDrop += ContainerPanel_DragDrop;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(containerPanel);
            Name = "Panel";
        }

        public override void UpdateControl()
        {
            SuspendLayout();
            label1.Top = 0;
            label1.Left = 0;
            label1.Text = GetCaptionString();
            // Leaves two pixels of space between the caption and the frame.
            containerPanel.Top = label1.PreferredHeight + 2;
            containerPanel.Left = 0;
            // A zero or negative size falls back to 300 by 150, so an empty or unsized panel still
            // offers a drop area.
            containerPanel.Width = CorePanel.Width > 0 ? CorePanel.Width : 300;
            containerPanel.Height = CorePanel.Height > 0 ? CorePanel.Height : 150;

            // The old child controls are disposed, not just removed, because a fresh control is
            // built for every field on each update.
            Disposer.ClearAndDispose(containerPanel.Controls);
            foreach (Field field in CorePanel.GetFields())
            {
                var control = DesignerControlFactory.Instance.GetDesignerControl(field) as Control;
                // Fields for which the factory gives no designer Control are skipped, so the rest
                // of the panel is still shown.
                if (control == null)
                    continue;
                // The section and panel links are set before UpdateObject runs, so the child
                // already has them during that call.
                control.ParentDesignerSection = ParentDesignerSection;
                control.ParentDesignerPanel = this;
                control.UpdateObject();
                containerPanel.Controls.Add(control);
            }

            Width = Math.Max(containerPanel.Width, label1.PreferredWidth);
            Height = containerPanel.Bottom;
            Top = CorePanel.YPos;
            Left = CorePanel.XPos;
            UpdateEnabledDisabledVisibleHiddenStatus();
            ResumeLayout(true);
        }

        protected override void PropertyShow()
        {
            label1.Font = FormManager.Instance.Configuration.FieldCaptionFont;
        }

        protected override void PropertyHide()
        {
            label1.Font = new Font(FormManager.Instance.Configuration.FieldCaptionFont, FontStyle.Strikeout);
        }

        protected override void PropertyEnable()
        {
            containerPanel.BackColor = Color.Transparent;
        }

        protected override void PropertyDisable()
        {
            containerPanel.BackColor = Color.LightGray;
        }

        /// <summary>Accepts fields from the tool box; sections, documents, panels and meta objects are refused.</summary>
        private static bool Accepts(DesignerNode node)
        {
            // A plain input field type passes. A Panel type is refused, so panels cannot be
            // dropped into panels. An INonVisual type, a null node and a node without a core type
            // are refused as well.
            return node != null && node.CoreType != null
                && typeof(Field).IsAssignableFrom(node.CoreType)
                && !typeof(eDocument.Controls.Panel).IsAssignableFrom(node.CoreType)
                && !typeof(INonVisual).IsAssignableFrom(node.CoreType);
        }

        private void ContainerPanel_DragOver(object sender, DragEventArgs e)
        {
            // For a refused node Effect stays unchanged, so the drag shows as not droppable.
            if (Accepts(e.Data.GetData(typeof(DesignerNode)) as DesignerNode))
                e.Effect = DragDropEffects.Copy;
        }

        private void ContainerPanel_DragDrop(object sender, DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(DesignerNode)) as DesignerNode;
            if (!Accepts(node))
                return;
            // The core type needs a public parameterless constructor. Accepts has already checked
            // that it is a Field.
            var field = (Field)Activator.CreateInstance(node.CoreType);
            // The event's screen coordinates are converted to the container's client area, so the
            // stored position is relative to the panel.
            Point p = containerPanel.PointToClient(new Point(e.X, e.Y));
            // The field is added and given its caption and position while no layer is current. The
            // previous layer is put back in finally, even when AddField or a setter throws.
            string layer = FormManager.Instance.CurrentLayer;
            try
            {
                FormManager.Instance.CurrentLayer = null;
                CorePanel.AddField(field);
                // The node's caption is used first, and its display text when it has none.
                field.Caption = node.Caption ?? node.Text;
                field.XPos = p.X;
                field.YPos = p.Y;
            }
            finally
            {
                FormManager.Instance.CurrentLayer = layer;
            }
            // The preview is rebuilt so the new field appears before listeners of the structure
            // change run.
            UpdateControl();
            FormManager.Instance.InvokeDocumentStructureModified(EventArgs.Empty);
        }
    }
}
