/*
 * Asks whether the open form is published as a new template or as a new version of a published
 * one; the caller reads PublishWizardOperation after Next closes the dialog with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eDocument.Designer.Dialogs
{
    /// <summary>First step of publishing: a new template, or a new version of a published one.</summary>
    public class PublishWizardDialog : Form
    {
        private readonly RadioButton template;
        private readonly RadioButton version;

        public PublishWizardDialog()
        {
            Text = "Publiser";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            // The new-template choice is checked from the start, so pressing Enter at once gives
            // PublishWizardOperation.Template.
            template = new RadioButton { Text = "Publiser som ny skjemadialog", Location = new Point(15, 15), AutoSize = true, Checked = true };
            version = new RadioButton { Text = "Publiser som ny versjon av en publisert skjemadialog", Location = new Point(15, 45), AutoSize = true };
            // With OK as its DialogResult, this button closes the dialog, and Enter does the same
            // because it is the AcceptButton.
            var next = new Button { Text = "Neste >", Location = new Point(230, 92), DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Avbryt", Location = new Point(315, 92), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { template, version, next, cancel });
            AcceptButton = next;
            CancelButton = cancel;
        }

        public PublishWizardOperation PublishWizardOperation
        {
            // The two radio buttons share a parent, so only one can be checked at a time; when
            // version is not checked, the result is Template.
            get { return version.Checked ? PublishWizardOperation.Version : PublishWizardOperation.Template; }
        }
    }
}
