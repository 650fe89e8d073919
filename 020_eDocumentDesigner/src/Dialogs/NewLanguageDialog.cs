/*
 * A modal dialog that lists the cultures FormManager reports as new and asks FormManager to create
 * a language for the chosen one, on OK or on a double-click. Creating requires a saved document.
 * The dialog closes with OK only after CreateNewLanguage has been called.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using eDocument.Designer.Model;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Chooses a language the form has no resource file for yet and creates it: the texts of the
    /// current language are written next to the document as the new language's resource file.
    /// </summary>
    public class NewLanguageDialog : Form
    {
        private readonly ListBox cultures;

        public NewLanguageDialog()
        {
            Text = "Nytt språk";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;

            cultures = new ListBox { Location = new Point(10, 10), Size = new Size(340, 360), DisplayMember = "DisplayName" };
            foreach (CultureInfo culture in FormManager.Instance.GetNewCultures())
                cultures.Items.Add(culture);
            // Double-clicking an entry does the same as pressing OK.
            cultures.DoubleClick += (sender, e) => Create();

            var ok = new Button { Text = "OK", Location = new Point(190, 382) };
            ok.Click += (sender, e) => Create();
            var cancel = new Button { Text = "Avbryt", Location = new Point(275, 382), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new System.Windows.Forms.Control[] { cultures, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Create()
        {
            var culture = cultures.SelectedItem as CultureInfo;
            // With no selection nothing happens, and the dialog stays open.
            if (culture == null)
                return;
            // When EnsureDocumentIsSaved returns false, no language is created and the dialog
            // stays open.
            if (!FormManager.EnsureDocumentIsSaved("Dokumentet må lagres før et nytt språk kan opprettes. Vil du lagre det nå?"))
                return;
            FormManager.Instance.CreateNewLanguage(new CultureInfoWrapper(culture));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
