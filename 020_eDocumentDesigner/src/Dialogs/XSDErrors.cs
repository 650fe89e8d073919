using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Shows the result of the XSD check: a heading, the errors found and the schema. The check fills
    /// it from its own thread while the dialog is open.
    /// </summary>
    public class XSDErrors : Form
    {
        private readonly System.Windows.Forms.Label header;
        private readonly System.Windows.Forms.TextBox text;
        private ArrayList errorList;
        private string xsdDocument = "";

        public XSDErrors()
        {
            Text = "XSD validering";
            ClientSize = new Size(700, 520);
            StartPosition = FormStartPosition.CenterParent;
            header = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 28, Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold), Text = "Validerer..." };
            text = new System.Windows.Forms.TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9) };
            var close = new Button { Text = "Lukk", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(text);
            Controls.Add(header);
            Controls.Add(close);
            CancelButton = close;
        }

        public string Header
        {
            get { return header.Text; }
            set { OnUi(() => header.Text = value); }
        }

        /// <summary>The messages of the check, one a line.</summary>
        public ArrayList ErrorList
        {
            get { return errorList; }
            set
            {
                errorList = value;
                ShowText();
            }
        }

        /// <summary>The schema of the form as text.</summary>
        public string XSDDocument
        {
            get { return xsdDocument; }
            set
            {
                xsdDocument = value;
                ShowText();
            }
        }

        private void ShowText()
        {
            var sb = new StringBuilder();
            if (errorList != null)
                foreach (object error in errorList)
                    sb.AppendLine(Convert.ToString(error));
            sb.Append(xsdDocument);
            string all = sb.ToString().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            OnUi(() => text.Text = all);
        }

        /// <summary>Runs a change on the dialog's thread once its window exists, at once otherwise.</summary>
        private void OnUi(Action change)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(change);
            else
                change();
        }
    }
}
