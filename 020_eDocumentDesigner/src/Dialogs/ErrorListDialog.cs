using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eDocument.Core.Resources;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Lists the errors met while the texts of the form were written to its resource file. The form
    /// manager keeps one instance, fills it and shows it when there are errors; closing only hides it.
    /// </summary>
    public class ErrorListDialog : Form
    {
        private readonly ListView errors;

        public ErrorListDialog()
        {
            Text = "Feil ved generering av ressursfil";
            ClientSize = new Size(640, 300);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            errors = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            errors.Columns.Add("Objekt", 200);
            errors.Columns.Add("Egenskap", 120);
            errors.Columns.Add("Feil", 300);
            Controls.Add(errors);
            FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        /// <summary>Shows the given errors; null or an empty list clears the list.</summary>
        public void SetErrors(List<GenerateResourceError> resourceErrors)
        {
            errors.Items.Clear();
            if (resourceErrors == null)
                return;
            foreach (var error in resourceErrors)
            {
                var item = new ListViewItem(error.ResourceObject == null ? "" : error.ResourceObject.ToString());
                item.SubItems.Add(error.Property == null ? "" : error.Property.Name);
                item.SubItems.Add(error.Exception == null ? error.Message : error.Message + " " + error.Exception.Message);
                errors.Items.Add(item);
            }
        }
    }
}
