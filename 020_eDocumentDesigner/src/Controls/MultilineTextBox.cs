/*
 * Shows a designer preview of a multiline text field as a disabled caption label above a disabled
 * multiline TextBox, both placed inside the inherited panel1. Both constructors build the child
 * controls and then apply the configured caption font. EnsureCoreField supplies a MultilineBox
 * with default values, and setPropertyGridObject passes that field and this control to a property
 * object. UpdateControl reads the field to size and place both children and the whole control. The
 * Property* overrides restyle the children for the shown, hidden, disabled and enabled states.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using eDocument.Controls;
using Font = System.Drawing.Font;


namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Summary description for MultilineTextBox.
    /// </summary>
    public class MultilineTextBox : InputControl
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The underlying CoreField object of the MulilineBox object.
        /// </summary>
        private MultilineBox CoreMultilineBox
        {
            // A direct cast, so a non-null CoreField of another type throws InvalidCastException
            // here.
            get
            {
                return (MultilineBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        /// <summary>
        /// Constructor of a default MultilineTextBox object.
        /// </summary>
        public MultilineTextBox()
            : base()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because label1 is still null before that call
            // creates it.
            label1.Font =
                Model.FormManager.Instance.Configuration.FieldCaptionFont;
        }

        /// <summary>
        /// Constructor of the MultilineTextBox class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the MulilineBox</param>
        public MultilineTextBox(Field coreField)
            : base(coreField)
        {
            InitializeComponent();

            label1.Font =
                Model.FormManager.Instance.Configuration.FieldCaptionFont;
        }

        /// <summary>
        /// Sets General properties for the MultilineBox object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new PropertyGridObjects.MultilineTextBoxPropertyObject(CoreMultilineBox, this);
        }

        /// <summary>
        /// Sets the underlying CoreField object with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {

            CoreMultilineBox = new MultilineBox();
            CoreMultilineBox.Caption = "Multilineboks";

            // With 5 rows, UpdateControl makes the text box 5 * 13 = 65 px high.
            CoreMultilineBox.Rows = 5;
            // An empty default lets UpdateControl fall back to showing the placeholder text.
            CoreMultilineBox.DefaultValue = "";

        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox1);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(16, 88);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(16, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // MultilineTextBox
            // 
            this.Name = "MultilineTextBox";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }




        /// <summary>
        /// Updates the component with new values from the corefield.
        /// </summary>
        public override void UpdateControl()
        {
            

            label1.Text = GetCaptionString();

            string defaultValue = CoreMultilineBox.DefaultValue;

            // The default value wins over the placeholder. When both are empty, the text box keeps
            // whatever text it already had, because nothing clears it.
            if (!String.IsNullOrEmpty(defaultValue))
                textBox1.Text = defaultValue;
            else if (!String.IsNullOrEmpty(CoreMultilineBox.Placeholder))
                textBox1.Text = CoreMultilineBox.Placeholder;

            // Each row counts as 13 px.
            textBox1.Height = CoreMultilineBox.Rows * 13;

            // Without an explicit width, each column counts as 8 px, so 20 columns give 160 px.
            // With a width, the conversion gets 160 as its second argument, and 160 is also used
            // when it returns null.
            if (CoreMultilineBox.Width == null)
                textBox1.Width = CoreMultilineBox.Columns * 8;
            else
                textBox1.Width = Field.GetPixelWidth(CoreMultilineBox.Width, 160) ?? 160;

            // Without a caption the text box sits 4 px from the top, and the control is 4 px
            // taller than the box, so a 65 px box gives 69.
            if (!CoreMultilineBox.ShowBuiltInCaption)
            {
                label1.Visible = false;
                textBox1.Top = 4;
                textBox1.Left = 0;
                this.Height = textBox1.Height + 4;
            }
            else
            {
                label1.Visible = true;
                label1.AutoSize = false;
                label1.Height = 15;
                label1.Top = 0;
                label1.Left = 0;

                // The caption width is its measured text width plus 6 px. The using block disposes
                // the Graphics object.
                using (Graphics g = this.CreateGraphics())
                {
                    label1.Width = (int)g.MeasureString(label1.Text, label1.Font).Width + 6;
                }

                // The box starts under the 15 px caption, so a 65 px box gives a control 80 px
                // high.
                textBox1.Top = label1.Height;
                textBox1.Left = 0;
                this.Height = label1.Height + textBox1.Height;
            }


            textBox1.AutoSize = true;

            // The control is as wide as the wider child. A hidden label's old width still counts
            // here.
            this.Width = label1.Width;
            if (this.Width < textBox1.Width) this.Width = textBox1.Width;

            this.Top = CoreMultilineBox.YPos;
            this.Left = CoreMultilineBox.XPos;

            // Runs the inherited state update last, after sizes and positions are final.
            UpdateEnabledDisabledVisibleHiddenStatus();
        }

        protected override void PropertyShow()
        {
            // Restores only the regular font. The colors set by the other states are left as they
            // are.
            label1.Font = new Font(label1.Font, FontStyle.Regular);
        }

        protected override void PropertyHide()
        {
            textBox1.BackColor = Color.White;
            label1.ForeColor = Color.Black;
            // Hidden fields keep normal colors but get a struck-out caption.
            label1.Font = new Font(label1.Font, FontStyle.Strikeout);
        }

        protected override void PropertyDisable()
        {
            textBox1.BackColor = Color.LightGray;
            label1.ForeColor = Color.DarkGray;
        }

        protected override void PropertyEnable()
        {
            textBox1.BackColor = Color.White;
            label1.ForeColor = Color.Black;
        }


    }
}
