/*
 * Base designer preview for multiple choice fields. It creates a caption label1 and an empty
 * panel2, both protected, so subclasses can fill panel2 with option controls and lay them out.
 * Both constructors run InitializeComponent before applying the configured caption font, because
 * label1 does not exist until then.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Base designer control for multiple choice fields.
    /// </summary>
    public class MultipleChoiceControl : InputControl
    {
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Label label1;
        /// <summary>
        /// Read-only cast of CoreField. A non-null field of another type throws
        /// InvalidCastException.
        /// </summary>
        public eDocument.Controls.MultipleChoiceControl CoreMultipleChoiceControl
        {
            get
            {
                return (eDocument.Controls.MultipleChoiceControl)CoreField;
            }
        }

        /// <summary>
        /// Constructor of a default MultipleChoiceControl object.
        /// </summary>
        public MultipleChoiceControl()
            : base()
        {
            InitializeComponent();

            label1.Font =
                Model.FormManager.Instance.Configuration.FieldCaptionFont;

        }

        /// <summary>
        /// Constructor of the MultipleChoiceControl class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the MultipleChoiceControl</param>
        public MultipleChoiceControl(eDocument.Controls.Field coreField)
            : base(coreField)
        {
            InitializeComponent();

            label1.Font =
                Model.FormManager.Instance.Configuration.FieldCaptionFont;

        }




        /// <summary>
        /// panel2 starts disabled, so any option controls added to it later cannot be clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 150);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // panel2
            // 
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(8, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(48, 100);
            this.panel2.TabIndex = 1;
            // 
            // MultipleChoiceControl
            // 
            this.Name = "MultipleChoiceControl";
            this.Size = new System.Drawing.Size(632, 150);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
