/*
 * Shows an image field in the designer as a bordered box filled by a centred, disabled label,
 * without loading the image itself. UpdateControl picks the label text and copies size and
 * position from the core ImageControl.
 */
using System.Drawing;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of an image: a framed box of the image's size holding its alternative text or address.
    /// </summary>
    public class Image : Control
    {
        private System.Windows.Forms.Label label1;

        public Image()
        {
            InitializeComponent();
        }

        public Image(Field coreField) : base(coreField)
        {
            InitializeComponent();
        }

        private ImageControl CoreImage
        {
            get { return (ImageControl)CoreField; }
            set { CoreField = value; }
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new ImagePropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreImage = new ImageControl();
            CoreImage.Caption = "Bilde";
        }

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label1.Enabled = false;
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            panel1.Controls.Add(label1);
            panel1.BorderStyle = BorderStyle.FixedSingle;
            Name = "Image";
        }

        public override void UpdateControl()
        {
            // Text priority is the alternative text if it is non-empty, else the image URL, else a
            // fixed placeholder.
            label1.Text = !string.IsNullOrEmpty(CoreImage.AlternativeText) ? CoreImage.AlternativeText
                : CoreImage.ImageUrl != null ? CoreImage.ImageUrl.ToString() : "[Bilde]";
            // A width or height of zero or less is shown as 100 pixels, so an image without a size
            // still gets a visible box.
            Width = CoreImage.Width > 0 ? CoreImage.Width : 100;
            Height = CoreImage.Height > 0 ? CoreImage.Height : 100;
            Top = CoreImage.YPos;
            Left = CoreImage.XPos;
        }
    }
}
