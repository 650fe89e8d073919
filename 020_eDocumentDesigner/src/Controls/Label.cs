/*
 * Previews a static text field as one auto-sized, disabled label in panel1. On each UpdateControl
 * the label's text, wrap width, position and font are taken from the core Label. LinkLabel derives
 * from this class and reaches the inner label and the core field through the protected Label1 and
 * CoreLabel properties.
 */
using System.Drawing;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of a static text: the caption, wrapped to the label's width when one is set.
    /// </summary>
    public class Label : Control
    {
        private System.Windows.Forms.Label label1;

        public Label()
        {
            InitializeComponent();
        }

        public Label(Field coreField) : base(coreField)
        {
            InitializeComponent();
        }

        protected System.Windows.Forms.Label Label1
        {
            get { return label1; }
            set { label1 = value; }
        }

        protected eDocument.Controls.Label CoreLabel
        {
            get { return (eDocument.Controls.Label)CoreField; }
            set { CoreField = value; }
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new LabelPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreLabel = new eDocument.Controls.Label();
            CoreLabel.Caption = "Tekst";
        }

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label1.Enabled = false;
            label1.AutoSize = true;
            label1.Font = Model.FormManager.Instance.Configuration.FieldCaptionFont;
            panel1.Controls.Add(label1);
            Name = "Label";
        }

        public override void UpdateControl()
        {
            SuspendLayout();
            label1.AutoSize = true;
            label1.Top = 0;
            label1.Left = 0;
            // A positive core width becomes the label's maximum width with no height limit, so the
            // text wraps. Size.Empty removes the limit and keeps the text on one line.
            label1.MaximumSize = CoreLabel.Width > 0 ? new Size(CoreLabel.Width, 0) : Size.Empty;
            // An empty caption shows a placeholder, so the preview does not shrink to nothing and
            // stays findable on the surface.
            label1.Text = string.IsNullOrEmpty(CoreLabel.Caption) ? "[Tekst]" : CoreLabel.Caption;
            Width = label1.PreferredWidth;
            Height = label1.PreferredHeight;
            Top = CoreLabel.YPos;
            Left = CoreLabel.XPos;
            // A hidden label shows a struck-out copy of the caption font; a visible one uses the
            // configured font itself.
            label1.Font = CoreLabel.IsHidden
                ? new Font(Model.FormManager.Instance.Configuration.FieldCaptionFont, FontStyle.Strikeout)
                : Model.FormManager.Instance.Configuration.FieldCaptionFont;
            ResumeLayout(true);
        }
    }
}
