using System.Drawing;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of an attachment field: the caption over a file name box and a browse button.
    /// </summary>
    public class FileBox : InputControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;

        public FileBox()
        {
            InitializeComponent();
        }

        public FileBox(Field coreField) : base(coreField)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts CoreField to the core FileBox. EnsureCoreField puts one there for new controls,
        /// but a field of another type passed to the constructor would make this cast throw.
        /// </summary>
        private eDocument.Controls.FileBox CoreFileBox
        {
            get { return (eDocument.Controls.FileBox)CoreField; }
            set { CoreField = value; }
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new FileBoxPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreFileBox = new eDocument.Controls.FileBox();
            CoreFileBox.Caption = "Vedlegg";
        }

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label { Enabled = false, AutoSize = true };
            textBox1 = new System.Windows.Forms.TextBox { Enabled = false };
            button1 = new System.Windows.Forms.Button { Enabled = false, Text = "Bla gjennom...", AutoSize = true };
            label1.Font = FormManager.Instance.Configuration.FieldCaptionFont;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(textBox1);
            panel1.Controls.Add(button1);
            Name = "FileBox";
        }

        public override void UpdateControl()
        {
            SuspendLayout();
            label1.Text = GetCaptionString();
            label1.Top = 0;
            label1.Left = 0;
            label1.Visible = CoreFileBox.ShowBuiltInCaption;
            // The box sits right under the caption when the caption shows, and at the top
            // otherwise, so a hidden caption leaves no gap.
            textBox1.Top = label1.Visible ? label1.PreferredHeight : 0;
            textBox1.Left = 0;
            // 160 pixels is used when GetPixelWidth returns null.
            textBox1.Width = Field.GetPixelWidth(CoreFileBox.Width, 160) ?? 160;
            button1.Top = textBox1.Top;
            button1.Left = textBox1.Right + 4;
            // The control is as wide as the box-plus-button row or the caption, whichever is
            // longer. Its height ends at the text box, since the button shares the box's top.
            Width = System.Math.Max(button1.Right, label1.PreferredWidth);
            Height = textBox1.Bottom;
            Top = CoreFileBox.YPos;
            Left = CoreFileBox.XPos;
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

        protected override void PropertyDisable()
        {
            textBox1.BackColor = Color.LightGray;
        }

        protected override void PropertyEnable()
        {
            textBox1.BackColor = Color.White;
        }
    }
}
