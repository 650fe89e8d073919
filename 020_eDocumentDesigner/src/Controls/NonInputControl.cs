using System.Windows.Forms;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Base designer control for fields that take no input.
    /// </summary>
    public abstract class NonInputControl : Control, INonInput
    {
        /// <summary>
        /// This caption label is the only child of panel1 and is sized in UpdateControl.
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Gets or sets the caption label of the control.
        /// </summary>
        protected System.Windows.Forms.Label Label1
        {
            get { return label1; }
            set { label1 = value; }
        }

        /// <summary>
        /// Constructor of a default NonInputControl object.
        /// </summary>
        public NonInputControl()
        {
            InitializeComponent();


            label1.Font =
                Model.FormManager.Instance.Configuration.FieldCaptionFont;
        }

        /// <summary>
        /// Constructor of the NonInputControl class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField of the NonInputControl object</param>
        public NonInputControl(eDocument.Controls.Field coreField)
            : base(coreField)
        {
            InitializeComponent();

            label1.Font =
                Model.FormManager.Instance.Configuration.FieldCaptionFont;
        }

        /// <summary>
        /// Sets General properties for the NonInputControl object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
        }

        /// <summary>
        /// Sets the underlying CoreField object with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(48, 32);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // NonInputControl
            // 
            this.Name = "NonInputControl";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Updates the component with new values from the corefield.
        /// </summary>
        public override void UpdateControl()
        {
            // AutoSize is set first so that the Height and Width read below match the caption
            // text.
            label1.AutoSize = true;
            label1.Top = 4;
            label1.Left = 4;
            // The caption is the raw CoreField caption, not GetCaptionString as the input previews
            // use.
            label1.Text = CoreField.Caption;
            // There is a 4 px margin on every side, so a 15 px label gives a 23 px control.
            this.Height = label1.Height + label1.Top * 2;
            this.Width = label1.Width + label1.Left * 2;
            // The border shows the field's extent on the design surface, since it has no input
            // box.
            panel1.BorderStyle = BorderStyle.FixedSingle;

            this.Top = CoreField.YPos;
            this.Left = CoreField.XPos;
        }
    }
}
