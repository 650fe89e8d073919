/*
 * Draws a preview of a drop-down list field from its core field: the caption label sits above a
 * disabled combo box filled with the field's options. UpdateControl rebuilds the items and the
 * size on every call. It puts the combo panel under the caption only when the caption is shown,
 * then applies the hidden and disabled looks through the Property overrides.
 */
using System.Drawing;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of a drop-down list: the caption over a closed list showing its first option.
    /// </summary>
    public class DropDownList : MultipleChoiceControl
    {
        private ComboBox comboBox1;

        public DropDownList()
        {
            InitializeComponent();
        }

        public DropDownList(Field coreField) : base(coreField)
        {
            InitializeComponent();
        }

        private eDocument.Controls.DropDownList CoreDropDownList
        {
            get { return (eDocument.Controls.DropDownList)CoreField; }
            set { CoreField = value; }
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new DropDownListPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreDropDownList = new eDocument.Controls.DropDownList();
            CoreDropDownList.Caption = "Nedtrekksliste";
        }

        private void InitializeComponent()
        {
            comboBox1 = new ComboBox();
            comboBox1.Enabled = false;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            panel2.Controls.Add(comboBox1);
            Name = "DropDownList";
        }

        public override void UpdateControl()
        {
            SuspendLayout();
            label1.Top = 0;
            label1.Left = 0;
            label1.Text = GetCaptionString();
            label1.Visible = CoreDropDownList.ShowBuiltInCaption;

            comboBox1.Items.Clear();
            if (CoreDropDownList.InsertBlankItem)
                comboBox1.Items.Add("");
            // A null option caption still adds an empty item, so there is one item for each
            // option.
            foreach (FieldOption option in CoreMultipleChoiceControl.Options)
                comboBox1.Items.Add(option.Caption ?? "");
            if (comboBox1.Items.Count == 0)
                comboBox1.Items.Add("[Legg til valg]");
            // Index 0 always exists here, because the placeholder is added when there is no blank
            // item and no option.
            comboBox1.SelectedIndex = 0;
            comboBox1.Top = 0;
            comboBox1.Left = 0;
            // Falls back to 160 pixels when GetPixelWidth returns null.
            comboBox1.Width = Field.GetPixelWidth(CoreDropDownList.Width, 160) ?? 160;

            panel2.Left = 0;
            panel2.Top = label1.Visible ? label1.Height : 0;
            panel2.Width = comboBox1.Width;
            panel2.Height = comboBox1.Height;
            // The control is as wide as the wider of the visible caption and the combo panel, and
            // a hidden caption is ignored. For example, a 200-pixel label over a 160-pixel combo
            // gives a width of 200.
            Width = label1.Visible && label1.Width > panel2.Width ? label1.Width : panel2.Width;
            Height = panel2.Top + panel2.Height;
            Top = CoreField.YPos;
            Left = CoreField.XPos;
            UpdateEnabledDisabledVisibleHiddenStatus();
            ResumeLayout(true);
        }

        protected override void PropertyShow()
        {
            label1.Font = new Font(label1.Font, FontStyle.Regular);
        }

        protected override void PropertyHide()
        {
            // A hidden field keeps its preview, and only its caption is struck out.
            label1.Font = new Font(label1.Font, FontStyle.Strikeout);
        }

        protected override void PropertyDisable()
        {
            BackColor = Color.LightGray;
        }

        protected override void PropertyEnable()
        {
            BackColor = Color.Transparent;
        }
    }
}
