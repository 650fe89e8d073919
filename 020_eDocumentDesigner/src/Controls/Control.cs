using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Common;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Base of every field shown on a section: a user control around one core field. It draws the
    /// field's caption by default, takes focus on a click and hands the mouse to the form manager,
    /// which moves the focused controls and writes their position back to the core fields.
    /// Subclasses draw their field in panel1 and give the property grid object for it.
    /// </summary>
    public class Control : UserControl, IDesignerControl
    {
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label captionLabel;
        private Field coreField;
        private IPropertyGridObject propertyGridObject;
        private Views.Section parentDesignerSection;

        public Control()
        {
            InitializeComponent();
            EnsureCoreField();
        }

        public Control(Field coreField)
        {
            InitializeComponent();
            this.coreField = coreField;
        }

        [Browsable(false)]
        public Field CoreField
        {
            get { return coreField; }
            set { coreField = value; }
        }

        [Browsable(false)]
        public IeDocumentCoreObject CoreObject
        {
            get { return coreField; }
        }

        [Browsable(false)]
        public IPropertyGridObject PropertyGridObject
        {
            get { return propertyGridObject; }
            set { propertyGridObject = value; }
        }

        /// <summary>The section view this control is drawn on.</summary>
        [Browsable(false)]
        public Views.Section ParentDesignerSection
        {
            get { return parentDesignerSection; }
            set { parentDesignerSection = value; }
        }

        /// <summary>The designer panel this control is drawn in, when its field is in a panel.</summary>
        [Browsable(false)]
        public Panel ParentDesignerPanel { get; set; }

        /// <summary>Gives the control its property grid object; a new core field is made first if there is none.</summary>
        public void Construct()
        {
            if (coreField == null)
                EnsureCoreField();
            setPropertyGridObject();
        }

        /// <summary>Sets PropertyGridObject for the core field; the base shows the caption and type only.</summary>
        protected virtual void setPropertyGridObject()
        {
            PropertyGridObject = new BasePropertyGridObject(coreField, this);
        }

        /// <summary>Creates the core field of a control made without one.</summary>
        protected virtual void EnsureCoreField()
        {
        }

        /// <summary>Draws the core field; the base draws its caption in a frame at the field's position.</summary>
        public virtual void UpdateControl()
        {
            if (captionLabel == null)
            {
                captionLabel = new System.Windows.Forms.Label { AutoSize = true, Top = 4, Left = 4, Enabled = false };
                panel1.Controls.Add(captionLabel);
                panel1.BorderStyle = BorderStyle.FixedSingle;
            }
            captionLabel.Font = FormManager.Instance.Configuration.FieldCaptionFont;
            captionLabel.Text = string.IsNullOrEmpty(coreField.Caption) ? coreField.GetType().Name : coreField.Caption;
            Width = captionLabel.PreferredWidth + 8;
            Height = captionLabel.PreferredHeight + 8;
            Top = coreField.YPos;
            Left = coreField.XPos;
        }

        #region IDesignerObject

        public virtual void UpdateObject()
        {
            UpdateControl();
        }

        public virtual void SetFocus()
        {
            BackColor = FormManager.Instance.Configuration.ControlFocusBackgroundColor;
            panel1.BackColor = FormManager.Instance.Configuration.ControlFocusBackgroundColor;
        }

        public virtual void RemoveFocus()
        {
            BackColor = Color.Transparent;
            panel1.BackColor = Color.Transparent;
        }

        /// <summary>Removes the core field from its panel or section and this control from the view.</summary>
        public virtual IDesignerObject Delete()
        {
            IDesignerObject next = parentDesignerSection;
            if (coreField != null)
            {
                if (coreField.ParentPanel != null)
                    coreField.ParentPanel.RemoveField(coreField);
                else if (coreField.Parent != null)
                    coreField.Parent.RemoveField(coreField);
            }
            if (parentDesignerSection != null)
                parentDesignerSection.RemoveControl(this);
            else if (Parent != null)
                Parent.Controls.Remove(this);
            Dispose();
            return next;
        }

        /// <summary>Shows the control greyed out as cut; pasting moves its core field to the new place.</summary>
        public virtual IDesignerObject Cut()
        {
            BackColor = SystemColors.ControlDark;
            panel1.BackColor = SystemColors.ControlDark;
            return parentDesignerSection;
        }

        #endregion

        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            SuspendLayout();
            panel1.Dock = DockStyle.Fill;
            panel1.BackColor = Color.Transparent;
            panel1.Name = "panel1";
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Controls.Add(panel1);
            HookMouse(panel1);
            MouseDown += Control_MouseDown;
            MouseMove += Control_MouseMove;
            MouseUp += Control_MouseUp;
            ResumeLayout(false);
        }

        /// <summary>Hands the mouse over a child (and its own children) on as if it were over this control.</summary>
        private void HookMouse(System.Windows.Forms.Control child)
        {
            child.MouseDown += (sender, e) => Control_MouseDown(this, ToThis(child, e));
            child.MouseMove += (sender, e) => Control_MouseMove(this, ToThis(child, e));
            child.MouseUp += (sender, e) => Control_MouseUp(this, ToThis(child, e));
            child.ControlAdded += (sender, e) => HookMouse(e.Control);
            foreach (System.Windows.Forms.Control grandChild in child.Controls)
                HookMouse(grandChild);
        }

        private MouseEventArgs ToThis(System.Windows.Forms.Control child, MouseEventArgs e)
        {
            Point p = PointToClient(child.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (!FormManager.Instance.FocusedObjects.Contains(this) || FormManager.Instance.CtrlKeyIsDown)
                FormManager.Instance.SetFocusedObject(this);
            FormManager.Instance.DesignerMouseDownEvent(this, e);
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            FormManager.Instance.DesignerMouseMoveEvent(this, e);
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            FormManager.Instance.DesignerMouseUpEvent(this, e);
        }
    }
}
