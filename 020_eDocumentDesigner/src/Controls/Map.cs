/*
 * Previews a map field as a caption over a framed 300 by 200 pixel area. UpdateControl stacks the
 * two and sizes the control around them, then takes the position from the core Map. It finishes by
 * letting the base class apply the hidden and disabled styling.
 */
using System.Drawing;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.Model;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of a map field: the caption over a framed area standing for the map.
    /// </summary>
    public class Map : InputControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label mapArea;

        public Map()
        {
            InitializeComponent();
        }

        public Map(Field coreField) : base(coreField)
        {
            InitializeComponent();
        }

        protected override void EnsureCoreField()
        {
            CoreField = new eDocument.Controls.Map();
            CoreField.Caption = "Kart";
        }

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label { Enabled = false, AutoSize = true };
            label1.Font = FormManager.Instance.Configuration.FieldCaptionFont;
            mapArea = new System.Windows.Forms.Label
            {
                Enabled = false,
                BorderStyle = BorderStyle.FixedSingle,
                BackColor = Color.Honeydew,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Kart",
                Size = new Size(300, 200)
            };
            panel1.Controls.Add(label1);
            panel1.Controls.Add(mapArea);
            Name = "Map";
        }

        public override void UpdateControl()
        {
            label1.Text = GetCaptionString();
            label1.Top = 0;
            label1.Left = 0;
            // The map area always starts below the caption's preferred height, even when the
            // caption text is empty.
            mapArea.Top = label1.PreferredHeight;
            mapArea.Left = 0;
            // The width is the larger of the 300-pixel area and the caption, so a long caption is
            // not cut off.
            Width = System.Math.Max(mapArea.Width, label1.PreferredWidth);
            Height = mapArea.Bottom;
            Top = CoreField.YPos;
            Left = CoreField.XPos;
            UpdateEnabledDisabledVisibleHiddenStatus();
        }

        protected override void PropertyShow()
        {
            label1.Font = FormManager.Instance.Configuration.FieldCaptionFont;
        }

        protected override void PropertyHide()
        {
            label1.Font = new Font(FormManager.Instance.Configuration.FieldCaptionFont, FontStyle.Strikeout);
        }
    }
}
