/*
 * Designer preview of a text box field. Each constructor builds a disabled caption label and a
 * disabled TransparentTextBox inside the inherited panel1. UpdateControl lays them out from the
 * core text box: caption shown or hidden, default value or placeholder as text, width and
 * position. The four Property overrides restyle the caption and box for the show, hide, disable
 * and enable states. EnsureCoreField replaces the core field with a new text box that carries a
 * default caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eDocument.DOM;
using eDocument.Controls;
using eDocument.Designer;
using eDocument.Core;
using eDocument.Designer.PropertyGridObjects;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
	/// <summary>
	/// Summary description for TextBox.
	/// </summary>
	public class TextBox : InputControl
	{
		private eDocument.Designer.Controls.TransparentTextBox textBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Gets or sets the CoreTextBox object.
		/// </summary>
        private eDocument.Controls.TextBox CoreTextBox
		{
			get{return (eDocument.Controls.TextBox)CoreField;}
			set{CoreField = value;}
		}

		/// <summary>
		/// Initializes a new instance of the TextBox class.
		/// </summary>
		public TextBox()
		{
			InitializeComponent();
			label1.Font = eDocument.Designer.Model.FormManager.Instance.Configuration.FieldCaptionFont;
            // This style lets UpdateControl set BackColor to Color.Transparent; without it,
            // Windows Forms rejects a transparent back colour with ArgumentException.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		/// <summary>
		/// Initializes a new instance of the TextBox class.
		/// </summary>
		public TextBox(eDocument.Controls.Field coreField) : base(coreField)
		{
			InitializeComponent();
			label1.Font = eDocument.Designer.Model.FormManager.Instance.Configuration.FieldCaptionFont;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override void setPropertyGridObject()
		{
			this.PropertyGridObject = new TextBoxPropertyObject(this.CoreTextBox, this);
		}

		protected override void EnsureCoreField()
		{
			this.CoreTextBox = new eDocument.Controls.TextBox();
			this.CoreTextBox.Caption = "Tekstboks";
			this.CoreTextBox.DefaultValue = "";
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new TransparentTextBox();
			this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
			//
			// textBox1
			//
			this.textBox1.Enabled = false;
			this.textBox1.Location = new System.Drawing.Point(192, 168);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 20);
			this.textBox1.TabIndex = 0;
            //
            //panel1
            //
            panel1.Controls.Add(this.label1);
            panel1.Controls.Add(this.textBox1);
            panel1.Size = new Size(864, 504);
			//
			// label1
			//
			this.label1.Enabled = false;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(152, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1";
			this.Name = "TextBox";
			this.Size = new System.Drawing.Size(864, 504);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();

            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Updates the appearance of the control.
		/// </summary>
		public override void UpdateControl()
		{
            SuspendLayout();
			label1.Text = GetCaptionString();

			string defaultValue = CoreTextBox.DefaultValue;
			// A default value wins over the placeholder; if both are empty, the box keeps the text
			// from the previous update.
			if (!string.IsNullOrEmpty(defaultValue))
				textBox1.Text = defaultValue;
			else if (!string.IsNullOrEmpty(CoreTextBox.Placeholder))
				textBox1.Text = CoreTextBox.Placeholder;

            BackColor = Color.Transparent;

			if (!CoreTextBox.ShowBuiltInCaption)
			{
				label1.AutoSize = false;
				label1.Left = 0;
				label1.Visible = false;
				label1.Width = 0;

				textBox1.Top = 4;
				textBox1.Left = 0;

				// With the caption hidden, the box sits 4 pixels down and the control is 4 pixels
				// taller than the box.
				this.Height = textBox1.Height + 4;
			}
			else
			{
                label1.Visible = true;
                label1.AutoSize = false;
				label1.Height = 15;
				label1.Top = 0;
                label1.Left = 0;
				using (Graphics g = this.CreateGraphics())
				{
					SizeF stringSize = g.MeasureString(label1.Text, label1.Font);
					// The label is as wide as the measured caption, truncated, plus 6 pixels: a
					// caption measuring 80.7 gives 86.
					label1.Width = ((int) stringSize.Width) + 6;
				}

				textBox1.Top = this.label1.Height;
				textBox1.Left = 0;
				
				this.Height = this.label1.Height + this.textBox1.Height;
			}
			// When GetPixelWidth returns null, the box falls back to 12 pixels.
			textBox1.Width = Field.GetPixelWidth(CoreTextBox.Width, 160) ?? 12;
            // label1.Left is 0 in both branches, so this is the label width, raised to the box
            // width when that is larger: label 86 and box 160 give 160.
            this.Width = label1.Width + label1.Left * 2;
			if (this.Width < textBox1.Width)
				this.Width = textBox1.Width;
	
			this.Top = CoreTextBox.YPos;
			this.Left = CoreTextBox.XPos;

            UpdateEnabledDisabledVisibleHiddenStatus();
            ResumeLayout(true);
		}

        protected override void PropertyShow()
        {
            this.label1.Font = new Font(this.label1.Font, FontStyle.Regular);
        }

        protected override void PropertyHide()
        {
            textBox1.BackColor = Color.White;
            label1.ForeColor = Color.Black;
            // The hidden state is marked by a strikethrough caption; PropertyShow restores the
            // regular style but leaves the colours as they are.
            this.label1.Font = new Font(this.label1.Font, FontStyle.Strikeout);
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
