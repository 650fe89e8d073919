/*
 * Shows a dialog that lists a customer's templates and publishes the open form as a new version of
 * the chosen one, with a comment and a choice of whether it becomes the current version. The
 * constructor starts an asynchronous GetTemplates call, and its completed event fills the template
 * list. Publish reads the chosen template and prepares a request for the customer. It has
 * FillVersion add the serialized document and the language resource files, then sends the request
 * synchronously. FillVersion uses no field of the dialog, only FormManager.Instance. On success
 * the dialog closes with OK; on any exception it shows the message and stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using eDocument.Designer.Model;
using eDocument.Designer.Service;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Publishes the open form as a new version of one of the customer's templates. Going back
    /// (Cancel) returns to the first step of publishing.
    /// </summary>
    public class PublishVersionDialog : Form
    {
        /// <summary>
        /// The customer whose templates are listed and for whom every request is prepared; it is
        /// fixed for the dialog's life.
        /// </summary>
        private readonly Customer customer;
        /// <summary>
        /// DropDownList means only listed templates can be chosen, and Publish reads the items back
        /// as eDocumentTemplateListItem.
        /// </summary>
        private readonly ComboBox template;
        private readonly System.Windows.Forms.TextBox comment;
        private readonly CheckBox setAsCurrent;

        public PublishVersionDialog(Customer customer)
        {
            this.customer = customer;
            Text = "Publiser ny versjon for " + customer;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            template = new ComboBox { Location = new Point(120, 10), Width = 330, DropDownStyle = ComboBoxStyle.DropDownList };
            comment = new System.Windows.Forms.TextBox { Location = new Point(120, 40), Width = 330 };
            // Checked from the start, so the request has SetAsCurrentVersion true unless the user
            // clears the box.
            setAsCurrent = new CheckBox { Text = "Ta i bruk som gjeldende versjon", Location = new Point(120, 72), AutoSize = true, Checked = true };
            // Because this is also the CancelButton, pressing Esc closes the dialog with Cancel
            // just as this button does.
            var back = new Button { Text = "< Tilbake", Location = new Point(205, 132), DialogResult = DialogResult.Cancel };
            // This button has no DialogResult, so the dialog closes only when Publish succeeds and
            // sets OK itself.
            var publish = new Button { Text = "Publiser", Location = new Point(290, 132), Width = 160 };
            publish.Click += (sender, e) => Publish();
            Controls.Add(new System.Windows.Forms.Label { Text = "Skjemadialog", Location = new Point(10, 13), AutoSize = true });
            Controls.Add(new System.Windows.Forms.Label { Text = "Kommentar", Location = new Point(10, 43), AutoSize = true });
            Controls.AddRange(new System.Windows.Forms.Control[] { template, comment, setAsCurrent, back, publish });
            CancelButton = back;

            // The list loads in the background, so the dialog can show before the server answers;
            // until the completed event fires the list is empty and Publish does nothing.
            var service = FormManager.Instance.CurrentServer.CreateService();
            // PublishTemplateDialog.Fill is given the combo box, a function reading e.Result and
            // one picking its Templates.
            service.GetTemplatesCompleted += (sender, e) => PublishTemplateDialog.Fill(template, () => e.Result, r => r.Templates);
            service.GetTemplatesAsync(FormManager.Instance.CurrentServer.Prepare(new GetTemplatesRequest { SkipSubscribedTemplates = true }, customer));
        }

        /// <summary>
        /// Puts the open form and the resource files of its languages in a request; the form must be
        /// saved first. False when the user does not save it.
        /// </summary>
        internal static bool FillVersion(PublishVersionRequest request)
        {
            // Returns before anything is serialized when the user declines to save, so nothing is
            // sent.
            if (!FormManager.EnsureDocumentIsSaved("Skjemadialogen må lagres før den publiseres. Vil du lagre den nå?"))
                return false;
            FormManager.Instance.ValidateIfElementsAreTranslated();
            // SaveResources runs before the culture files are read from disk further down.
            FormManager.Instance.SaveResources();
            using (var stream = new MemoryStream())
            {
                // The whole CoreDocument is binary-serialized into memory, and its bytes become
                // request.Document.
                new BinaryFormatter().Serialize(stream, FormManager.Instance.CoreDocument);
                request.Document = stream.ToArray();
            }
            // There is one Resource for each existing culture whose file exists; cultures without
            // a file are skipped, so the array may be empty. For example, with nb-NO and en-US
            // where only nb-NO has a file, one Resource with Culture "nb-NO" is sent.
            request.Resources = FormManager.Instance.GetExistingCultures()
                .Where(culture => File.Exists(culture.Path))
                .Select(culture => new Resource { Culture = culture.CultureInfo.Name, Binary = File.ReadAllBytes(culture.Path) })
                .ToArray();
            return true;
        }

        private void Publish()
        {
            // The as-cast gives null when nothing is selected, for example before the list has
            // loaded, and the click then has no effect.
            var chosen = template.SelectedItem as eDocumentTemplateListItem;
            if (chosen == null)
                return;
            // The request is prepared for the customer first, FillVersion then adds the document
            // and resources, and the template and options are set only once that has succeeded.
            var request = FormManager.Instance.CurrentServer.Prepare(new PublishVersionRequest(), customer);
            if (!FillVersion(request))
                return;
            request.TemplateId = chosen.eDocumentTemplateID;
            request.VersionComment = comment.Text;
            request.SetAsCurrentVersion = setAsCurrent.Checked;
            try
            {
                // This is a fresh service and a blocking call, so the window waits for the
                // server's answer.
                var response = FormManager.Instance.CurrentServer.CreateService().PublishVersion(request);
                // Any exception from the call or from eDocumentServer.Check ends in the catch
                // below.
                eDocumentServer.Check(response);
                MessageBox.Show(this, "Versjon " + response.VersionNumber + " er publisert.", Text);
                // Setting OK is what tells the code that showed the dialog that a version was
                // published.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The dialog keeps its choices, so the user can publish again without re-entering
                // them.
                MessageBox.Show(this, "Publiseringen feilet: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
