/*
 * Previews a single choice field as a caption over a row or column of disabled radio buttons, each
 * paired with a label. UpdateControl resets panel2, disposes the old option controls and calls
 * AddOption once per option. AddOption advances a top or left cursor passed by ref and grows
 * panel2 to fit. The control's size then follows the caption and panel2, and layout stays
 * suspended until the rebuild is done.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using eDocument.Controls;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Designer control for a single choice list of radio buttons.
    /// </summary>
    public class RadioButtonList : MultipleChoiceControl
    {
        /// <summary>
        /// Constructor of a default RadioButtonList object.
        /// </summary>
        public RadioButtonList()
            : base()
        { }

        /// <summary>
        /// Constructor of the RadioButtonList class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the RadioButtonList</param>
        public RadioButtonList(Field coreField)
            : base(coreField)
        {
        }

        /// <summary>
        /// The underlying CoreField object of the RadioButtonList object.
        /// </summary>
        public eDocument.Controls.RadioButtonList CoreRadioButtonList
        {
            get
            {
                // A direct cast, so a non-null CoreField of another type throws
                // InvalidCastException.
                return (eDocument.Controls.RadioButtonList)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        /// <summary>
        /// Sets General properties for the RadioButtonList object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new PropertyGridObjects.RadioButtonListPropertyObject(CoreRadioButtonList, this);
        }

        /// <summary>
        /// Sets the underlying CoreField object with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
            CoreRadioButtonList = new eDocument.Controls.RadioButtonList();

            // Default caption for a newly created field.
            CoreRadioButtonList.Caption = "Enkeltvalg";
        }

        public override void UpdateControl()
        {
            this.SuspendLayout();

            // Resets panel2 to zero size. The vertical path in AddOption only ever grows the
            // width, so without this reset a stale wider panel would persist.
            panel2.Height = panel2.Width = 0;
            label1.Top = 0; label1.Left = 0;
            label1.Text = GetCaptionString();
            
             using (Graphics g = this.CreateGraphics())
             {
                 // The caption width is its measured text width plus 6 px. The using block
                 // disposes the Graphics object.
                 label1.Width = (int)g.MeasureString(label1.Text, label1.Font).Width + 6;
             }



            this.Left = coreInputField.XPos;
            this.Top = coreInputField.YPos;
            this.Width = label1.Width + 4;
           
            int top = 0;
            int left = 0;

            // Disposes the previous option controls, so repeated updates do not pile up children.
            Disposer.ClearAndDispose(panel2.Controls);

            // With no options, a single placeholder option keeps the preview visible.
            if (CoreMultipleChoiceControl.Options.Count == 0)
            {
                AddOption("[Legg til valg]", ref top, ref left);
            }
            else
            {
                foreach (FieldOption fo in CoreMultipleChoiceControl.Options)
                {
                    AddOption(fo.Caption, ref top, ref left);
                }
            }

            // Vertical layout takes the wider of the caption and panel2. Horizontal layout uses
            // panel2's width only, even when the caption is wider.
            if (CoreMultipleChoiceControl.Vertical)
            {
                Height = label1.Height + panel2.Height;
                if (label1.Width > panel2.Width) Width = label1.Width;
                else Width = panel2.Width;

                // Both layouts place panel2 directly under the caption.
                panel2.Top = label1.Height + label1.Top;
                panel2.Left = 0;
            }
            else
            {
                Height = label1.Height + panel2.Height;
                Width = panel2.Width;

                panel2.Top = label1.Top + label1.Height;
                panel2.Left = 0;
            }

            
            // State styling is applied after layout and before layout resumes.
            UpdateEnabledDisabledVisibleHiddenStatus();

            this.ResumeLayout();
        }

        protected override void PropertyShow()
        {
            label1.Font = new Font(label1.Font, FontStyle.Regular);
        }

        protected override void PropertyHide()
        {
            // Hidden fields are marked by a struck-out caption only.
            label1.Font = new Font(label1.Font, FontStyle.Strikeout);
        }

        protected override void PropertyDisable()
        {
            // Disabled fields gray the whole control's background. PropertyEnable clears it back
            // to Transparent.
            BackColor = Color.LightGray;
        }

        protected override void PropertyEnable()
        {
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Adds one 15 px wide radio button and an auto-sized label to panel2. It moves the shared
        /// cursor so the next option follows.
        /// </summary>
        private void AddOption(string text, ref int top, ref int left)
        {
            System.Windows.Forms.RadioButton rb = new System.Windows.Forms.RadioButton();
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();

            rb.Width = 15;
            rb.Enabled = false;
            label.Enabled = false;
            label.AutoSize = true;
            
            //Data
            rb.Text = "";
            label.Text = text;

            if (CoreMultipleChoiceControl.Vertical)
            {
                // Here left stays 0, since only the horizontal branch advances it. The button sits
                // at x = 4 and the label at 0 + 4 + 15 = 19.
                rb.Top = top; rb.Left = left + 4; rb.Height = 20;
                label.Top = top + 2; label.Left = left + rb.Left + rb.Width; label.Height = 20;

                // Widens panel2 to fit the button, the label and 10 px of padding.
                if (rb.Width + label.Width + 10 > panel2.Width) panel2.Width = rb.Width + label.Width + 10;

                // Moves the next option down by the label's height, and panel2 grows to the new
                // bottom.
                top = top + label.Height;
                panel2.Height = top;
            }
            else
            {
                rb.Left = left; 
                // Horizontal options share one row, so the top cursor is forced to 0.
                rb.Top = top = 0;
                label.Top = rb.Top + 2; label.Left = rb.Left + rb.Width;
                // A label whose preferred width is 40 gets 42 px, so the cursor moves 15 + 42 + 4
                // = 61 px. The next option starts at x = 61.
                label.Width = label.PreferredWidth + 2;

                left = left + (rb.Width + label.Width + 4);
                // panel2 ends exactly at the cursor, and its height is one button tall.
                panel2.Width = left;
                panel2.Height = rb.Top + rb.Height;

            }

            panel2.Controls.Add(rb);
            panel2.Controls.Add(label);
        }
    
    }
}
