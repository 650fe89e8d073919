/*
 * One step of publishing the open form as a new template for a single customer. The constructor
 * builds the input rows with the Field and Choice helpers. It then starts two background calls,
 * one for the customer's categories and one for the boxes, and their results fill the two combo
 * boxes through Fill. Publish prepares a PublishTemplateRequest and passes it to
 * PublishVersionDialog.FillVersion, which can stop the publish by returning false. It then copies
 * the inputs and fixed settings into the request and sends it synchronously. The dialog closes
 * with OK only when the response passes eDocumentServer.Check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using eDocument.Designer.Model;
using eDocument.Designer.Service;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Publishes the open form as a new template of the customer: name, short name, form id, category
    /// and box are chosen here; the form and the resource files of its languages are sent. Going back
    /// (Cancel) returns to the first step of publishing.
    /// </summary>
    public class PublishTemplateDialog : Form
    {
        private readonly Customer customer;
        private readonly System.Windows.Forms.TextBox name;
        private readonly System.Windows.Forms.TextBox shortName;
        private readonly System.Windows.Forms.TextBox formId;
        private readonly ComboBox category;
        private readonly ComboBox box;
        private readonly System.Windows.Forms.TextBox comment;
        private readonly CheckBox isPublished;

        public PublishTemplateDialog(Customer customer)
        {
            this.customer = customer;
            Text = "Publiser ny skjemadialog for " + customer;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            var document = FormManager.Instance.CoreDocument;
            // The name starts as the document's caption; the other text fields start empty.
            name = Field("Navn", 10, document.Caption);
            shortName = Field("Kortnavn", 40, "");
            formId = Field("Skjema-id", 70, "");
            category = Choice("Kategori", 100);
            // Unlike the box list, the category list also accepts free text, so a category that
            // does not exist yet can be typed.
            category.DropDownStyle = ComboBoxStyle.DropDown;
            box = Choice("Boks", 130);
            comment = Field("Kommentar", 160, "");
            isPublished = new CheckBox { Text = "Publisert (synlig for brukerne)", Location = new Point(120, 192), AutoSize = true, Checked = true };
            var back = new Button { Text = "< Tilbake", Location = new Point(205, 252), DialogResult = DialogResult.Cancel };
            var publish = new Button { Text = "Publiser", Location = new Point(290, 252), Width = 160 };
            publish.Click += (sender, e) => Publish();
            Controls.AddRange(new System.Windows.Forms.Control[] { isPublished, back, publish });
            CancelButton = back;

            // one client a call: a client refuses a second call in the background while the first runs
            var service = FormManager.Instance.CurrentServer.CreateService();
            // The handler passes a lambda rather than e.Result itself, so an exception thrown when
            // reading the result of a failed call happens inside Fill's try block.
            service.GetCategoriesCompleted += (sender, e) => Fill(category, () => e.Result, r => r.Categories);
            // Categories are requested for this customer's id. The box request carries no id of
            // its own and ties to the customer only through Prepare.
            service.GetCategoriesAsync(FormManager.Instance.CurrentServer.Prepare(new GetCategoriesRequest { SubscriberConsumerID = customer.Id }, customer));
            var boxService = FormManager.Instance.CurrentServer.CreateService();
            boxService.GetBoxesCompleted += (sender, e) => Fill(box, () => e.Result, r => r.Boxes);
            boxService.GetBoxesAsync(FormManager.Instance.CurrentServer.Prepare(new GetBoxesRequest(), customer));
        }

        private System.Windows.Forms.TextBox Field(string caption, int top, string text)
        {
            Controls.Add(new System.Windows.Forms.Label { Text = caption, Location = new Point(10, top + 3), AutoSize = true });
            // A null initial text becomes empty, as for a document without a caption.
            var box = new System.Windows.Forms.TextBox { Location = new Point(120, top), Width = 330, Text = text ?? "" };
            Controls.Add(box);
            return box;
        }

        private ComboBox Choice(string caption, int top)
        {
            Controls.Add(new System.Windows.Forms.Label { Text = caption, Location = new Point(10, top + 3), AutoSize = true });
            // Starts as a drop-down list that allows only the listed items; the constructor
            // switches the category box to free text afterwards.
            var choice = new ComboBox { Location = new Point(120, top), Width = 330, DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(choice);
            return choice;
        }

        /// <summary>Shows what a background call returned, or why it failed.</summary>
        internal static void Fill<TResponse>(ComboBox choice, Func<TResponse> result, Func<TResponse, object[]> items) where TResponse : Response
        {
            // Runs from the Completed handlers. An error from reading or checking the response is
            // shown in a message box and leaves the list as it was. A null item array gives an
            // empty list, and otherwise the first item is preselected.
            try
            {
                TResponse response = result();
                eDocumentServer.Check(response);
                choice.Items.Clear();
                choice.Items.AddRange(items(response) ?? new object[0]);
                if (choice.Items.Count > 0)
                    choice.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunne ikke hente fra serveren: " + ex.Message, "Publiser", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Publish()
        {
            var request = FormManager.Instance.CurrentServer.Prepare(new PublishTemplateRequest(), customer);
            // When FillVersion returns false, publishing stops and the dialog stays open.
            if (!PublishVersionDialog.FillVersion(request))
                return;
            request.Name = name.Text;
            // The template and its instance both get the typed name, just as the one comment below
            // is used for both template and version.
            request.InstanceName = name.Text;
            request.ShortName = shortName.Text;
            request.FormID = formId.Text;
            // The server stores the template under the id the request gives it, and a category that it does not
            // hold under the caption typed here.
            request.TemplateId = Guid.NewGuid();
            // Example: an existing category is sent as it is. Typing " Forms " sends a new
            // category with a fresh id and the caption "Forms". A blank text sends null.
            request.Category = category.SelectedItem as eDocumentTemplateCategory ?? (string.IsNullOrWhiteSpace(category.Text) ? null
                : new eDocumentTemplateCategory { eDocumentTemplateCategoryID = Guid.NewGuid(), Caption = category.Text.Trim() });
            var chosenBox = box.SelectedItem as Box;
            // When no box is chosen, BoxId is sent as null.
            request.BoxId = chosenBox == null ? (Guid?)null : chosenBox.Id;
            request.TemplateComment = comment.Text;
            request.VersionComment = comment.Text;
            request.IsPublished = isPublished.Checked;
            // The published version becomes the current one at once.
            request.SetAsCurrentVersion = true;
            request.ForwardValidationMode = ValidationModes.Strict;
            request.BackwardValidationMode = ValidationModes.None;
            try
            {
                // A synchronous call on a fresh client, so the dialog waits until the server
                // answers and the constructor's clients are not reused.
                var response = FormManager.Instance.CurrentServer.CreateService().PublishTemplate(request);
                // Check runs before the success message, so a rejected response ends up in the
                // catch and the dialog stays open for another try.
                eDocumentServer.Check(response);
                MessageBox.Show(this, "Skjemadialogen er publisert (versjon " + response.VersionNumber + ").", Text);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Publiseringen feilet: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
