/*
 * Drives the designer through FormManager.Instance and its main window, with each step run on the
 * UI thread of a shared DesignerFixture through designer.Ui. Fields and pages are added the way a
 * drag from the tool box adds them: a DesignerNode is wrapped in a DataObject and handed to the
 * target control's protected OnDragDrop through reflection. Most tests start with
 * designer.NewDocument, then check the core document's sections and fields or the designer objects
 * found for them. Tests that wait on modal dialogs turn designer.CloseModals off, post the
 * blocking call with BeginInvoke, poll Application.OpenForms for the dialog, and turn CloseModals
 * back on in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eDocument.Designer;
using eDocument.Designer.Controls;
using eDocument.Designer.Dialogs;
using eDocument.Designer.Model;
using Xunit;
using CoreTextBox = eDocument.Controls.TextBox;
using SectionView = eDocument.Designer.Views.Section;

namespace eDocument.Tests.Designer
{
    /// <summary>The designer's jobs as the user starts them: through its main window and FormManager.</summary>
    [Collection("Designer")]
    public class FormManagerTests
    {
        /// <summary>
        /// One fixture is shared by every test of the "Designer" collection, and xUnit runs tests
        /// of one collection one after another, so FormManager.Instance and the main window carry
        /// over from test to test.
        /// </summary>
        private readonly DesignerFixture designer;

        public FormManagerTests(DesignerFixture designer)
        {
            this.designer = designer;
            // Takes whatever closed-window record an earlier test left, so that a test which later
            // expects TakeClosedWindows to return "" checks only the windows closed during its own
            // steps.
            designer.TakeClosedWindows();
        }

        /// <summary>Drops a tool box entry on a page, as the tool box's drag does.</summary>
        internal static void Drop(SectionView page, System.Type coreType, string caption)
        {
            // The caption given here becomes the dropped field's Caption, as
            // FieldDroppedOnPage_IsAddedToTheCorePageAndShown checks for "Fornavn".
            Drop(page, new DesignerNode(coreType, caption, null, caption));
        }

        private static void Drop(System.Windows.Forms.Control target, DesignerNode node)
        {
            // The node travels inside a DataObject, so the target's drop handler can take it out
            // by type. Key state 0, the point (10, 10), and Copy as both the allowed effect and
            // the chosen effect make up the rest of the event.
            var drop = new DragEventArgs(new DataObject(node), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy);
            // Control.OnDragDrop is protected, so it is called through reflection. It raises the
            // target's DragDrop handlers directly, with no OLE drag loop and no mouse input.
            typeof(System.Windows.Forms.Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { drop });
        }

        private static IEnumerable<System.Windows.Forms.Control> WithChildren(System.Windows.Forms.Control control)
        {
            // Lazily yields the control itself and then, depth first, every control nested below
            // it. This lets a search find a control however deep it sits in the main window.
            return new[] { control }.Concat(control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(WithChildren));
        }

        /// <summary>The entry of the main window's tool box with the given text.</summary>
        private DesignerNode ToolBoxEntry(string text)
        {
            // Single throws if the main window holds no ToolBox or more than one, which stops the
            // lookup from silently picking the wrong one.
            var toolBox = WithChildren(designer.MainForm).OfType<eDocument.Designer.Views.ToolBox>().Single();
            // The tool box's top-level nodes are groups, and the entries sit one level below them.
            // First throws when no entry has the text.
            return toolBox.Nodes.Cast<DesignerNode>().SelectMany(group => group.Nodes.Cast<DesignerNode>()).First(node => node.Text == text);
        }

        internal static SectionView FirstPage()
        {
            // Finds the first SectionView among the controls of the selected path, which after
            // NewDocument is the page the new form starts with.
            return FormManager.Instance.Document.SelectedPath.Controls.OfType<SectionView>().First();
        }

        [Fact]
        public void NewFormWithFieldAndPage_IsSavedAsJdocAndOpenedAgain()
        {
            string file = Path.Combine(designer.Folder, "roundtrip.jdoc");
            designer.NewDocument();
            designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(CoreTextBox), "Etternavn");
                // The "Side" entry is dropped on the tab control rather than on a page, which
                // gives the form its second page; this is why two sections are expected after
                // reopening.
                Drop(FormManager.Instance.Document.TabControl, ToolBoxEntry("Side"));
                // Setting DocumentFileName first gives SaveDocument a path with the .jdoc
                // extension.
                FormManager.Instance.DocumentFileName = file;
                Assert.True(FormManager.Instance.SaveDocument());
            });
            Assert.True(File.Exists(file));

            designer.Ui(() =>
            {
                // Clearing CoreDocument makes OpenDocument build everything from the file instead
                // of from the form still loaded.
                FormManager.Instance.CoreDocument = null;
                FormManager.Instance.OpenDocument(file);
            });
            // No window may have been closed while the file was saved and opened again.
            Assert.Equal("", designer.TakeClosedWindows());
            var sections = designer.Ui(() => FormManager.Instance.CoreDocument.RootPath.Sections.Cast<eDocument.DOM.Section>().ToList());
            Assert.Equal(2, sections.Count);
            Assert.Contains(sections[0].GetFields(), f => f is CoreTextBox && f.Caption == "Etternavn");
            // The designer must rebuild one SectionView for each of the two core sections read
            // from the file.
            Assert.Equal(2, designer.Ui(() => FormManager.Instance.Document.SelectedPath.Controls.OfType<SectionView>().Count()));
        }

        /// <summary>A field's page is not in the binary form; reading it back must give it again, or Del removes only the control.</summary>
        [Fact]
        public void FieldsDeletedFromAReopenedPriroro_LeaveTheSavedForm()
        {
            // A second file name makes the last open read only what the save after the deletions
            // wrote.
            string file = Path.Combine(designer.Folder, "slett.priroro"), saved = Path.Combine(designer.Folder, "slett2.priroro");
            designer.NewDocument();
            var left = designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(Zenvolin.Map.MapField), "Kart");
                Drop(FirstPage(), typeof(CoreTextBox), "Navn");
                Drop(FirstPage(), typeof(eDocument.Controls.NumberBox), "Alder");
                FormManager.Instance.DocumentFileName = file;
                Assert.True(FormManager.Instance.SaveDocument());
                FormManager.Instance.CoreDocument = null;
                FormManager.Instance.OpenDocument(file);
                // ToList copies the fields first, because deleting them changes the collection
                // being enumerated. Every field except "Alder" is deleted, which leaves the map
                // field and "Navn" to go.
                foreach (var field in FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().Where(f => f.Caption != "Alder").ToList())
                {
                    // Each core field is mapped back to its designer object, focused, and then
                    // deleted the way the Del key would delete it.
                    FormManager.Instance.SetFocusedObject(FormManager.Instance.FindDesignerObject(field));
                    FormManager.Instance.DeleteFocusedObjects(false);
                }
                FormManager.Instance.DocumentFileName = saved;
                Assert.True(FormManager.Instance.SaveDocument());
                FormManager.Instance.CoreDocument = null;
                FormManager.Instance.OpenDocument(saved);
                return FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().Select(f => f.Caption).ToList();
            });
            // Only the NumberBox captioned "Alder" may be left once the deletions have been saved
            // and read back.
            Assert.Equal(new[] { "Alder" }, left);
            Assert.Equal("", designer.TakeClosedWindows());
        }

        /// <summary>Closing a new form, choosing to save it and then cancelling the save dialog keeps the form open.</summary>
        [Fact]
        public void ClosingAFormAndCancellingItsSave_KeepsTheFormOpen()
        {
            designer.NewDocument();
            designer.Ui(() => Drop(FirstPage(), typeof(CoreTextBox), "Navn"));
            // Set on the UI thread once CloseDocument has returned, so the test thread can wait on
            // it while the modal dialogs of closing run.
            var closed = new ManualResetEventSlim();
            designer.CloseModals = false;
            try
            {
                // BeginInvoke only posts the call; going through designer.Ui would block this
                // thread until the modal question had been answered.
                designer.MainForm.BeginInvoke((Action)(() => { FormManager.Instance.CloseDocument(); closed.Set(); }));
                Form question = null;
                // Polls up to 1200 times, 50 ms apart, which allows about 60 seconds for the save
                // question to appear.
                for (int i = 0; i < 1200 && question == null; i++, Thread.Sleep(50))
                    question = designer.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Lagre åpnet dokument"));
                Assert.NotNull(question);
                // "Yes" chooses to save. The save-file dialog that follows is left to the fixture,
                // which closes it once CloseModals is true again.
                designer.Ui(() => question.Controls.OfType<Button>().First(button => button.Text == "Yes").PerformClick());
            }
            finally
            {
                designer.CloseModals = true;
            }
            // The save dialog that follows is closed unanswered.
            Assert.True(closed.Wait(TimeSpan.FromSeconds(60)));
            // The form must still be loaded after the cancelled save.
            Assert.NotNull(designer.Ui(() => FormManager.Instance.CoreDocument));
        }

        [Fact]
        public void FieldDroppedOnPage_IsAddedToTheCorePageAndShown()
        {
            designer.NewDocument();
            designer.Ui(() => Drop(FirstPage(), typeof(CoreTextBox), "Fornavn"));

            // Single also checks that the first page of a new document holds exactly this one
            // field.
            var field = designer.Ui(() => FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().Single());
            Assert.IsType<CoreTextBox>(field);
            Assert.Equal("Fornavn", field.Caption);
            // FindControl must find a designer control for the core field on the page it was
            // dropped on.
            Assert.NotNull(designer.Ui(() => FirstPage().FindControl(field)));
        }

        [Fact]
        public void PlugInFieldWithoutItsOwnGridType_IsDroppedAndEditedThroughItself()
        {
            // A plug-in's field (here the map field of 029) that names no property grid type is its own grid object.
            designer.NewDocument();
            designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(Zenvolin.Map.MapField), "Kart");
                var field = FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().Single();
                var control = (eDocument.Designer.Controls.Control)FormManager.Instance.FindDesignerObject(field);
                // The control hands the core field itself to the property grid, rather than a
                // separate grid object.
                Assert.Same(field, control.PropertyGridObject);
            });
        }

        [Fact]
        public void PropertyEditedInThePropertyGrid_ReachesTheCoreField()
        {
            designer.NewDocument();
            designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(CoreTextBox), "Fornavn");
                var field = FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().Single();
                var control = (eDocument.Designer.Controls.Control)FormManager.Instance.FindDesignerObject(field);
                // Focusing the control first is what lets the later check show that an edit
                // through the grid leaves the focus where it was.
                FormManager.Instance.SetFocusedObject(control);

                var gridObject = control.PropertyGridObject;
                // TypeDescriptor is how a PropertyGrid reads the grid object's properties, so
                // looking up "Caption" this way edits the field the way the grid would.
                var caption = TypeDescriptor.GetProperties(gridObject)["Caption"];
                Assert.Equal("Caption", caption.DisplayName);
                // Writing through the descriptor changes the grid object, and the next assertion
                // expects the change to reach the core field.
                caption.SetValue(gridObject, "Mellomnavn");
                Assert.Equal("Mellomnavn", field.Caption);
                Assert.Same(control, FormManager.Instance.FocusedObject);
            });
        }

        [Fact]
        public void SavingAFormWithRepeatedFieldIds_GivesEachFieldItsOwn()
        {
            string file = Path.Combine(designer.Folder, "repeated.jdoc");
            designer.NewDocument();
            designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(CoreTextBox), "A");
                Drop(FirstPage(), typeof(CoreTextBox), "B");
                var fields = FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().ToList();
                // Copying the first field's InnerGuid and Id onto the second field gives the two
                // fields the same identity before saving.
                fields[1].InnerGuid = fields[0].InnerGuid;
                fields[1].Id = fields[0].Id;
                FormManager.Instance.DocumentFileName = file;
                Assert.True(FormManager.Instance.SaveDocument());
                // The save must have given the repeated field a new InnerGuid and a new Id.
                Assert.NotEqual(fields[0].InnerGuid, fields[1].InnerGuid);
                Assert.NotEqual(fields[0].Id, fields[1].Id);
            });
        }
    
        [Fact]
        public void XsdCheck_ReportsTwoFieldsWithOneNameOnAPage()
        {
            designer.NewDocument();
            designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(CoreTextBox), "Navn");
                Drop(FirstPage(), typeof(CoreTextBox), "Navn");
            });
            designer.CloseModals = false;
            try
            {
                // Posted with BeginInvoke because validation shows an XSDErrors window and the
                // test must not wait on it from the UI thread.
                designer.MainForm.BeginInvoke((Action)(() => FormManager.Instance.XSDValidate()));
                XSDErrors check = null;
                for (int i = 0; i < 1200 && check == null; i++, Thread.Sleep(50))
                    check = designer.Ui(() => Application.OpenForms.OfType<XSDErrors>().FirstOrDefault(form => form.Header != "Validerer..."));
                Assert.NotNull(check);
                var header = designer.Ui(() => check.Header);
                // ErrorList may be null, which is treated as an empty list. Each entry is turned
                // into a string with Convert.ToString.
                var errors = designer.Ui(() => (check.ErrorList ?? new System.Collections.ArrayList()).Cast<object>().Select(Convert.ToString).ToList());
                // The window is closed before the assertions, so a failing check does not leave it
                // open for the next test.
                designer.Ui(() => check.Close());

                Assert.Equal("XSD valideringen feilet.", header);
                Assert.Contains(errors, error => error.StartsWith("En side har to, eller flere, elementer med samme navn (Navn)."));
            }
            finally
            {
                designer.CloseModals = true;
            }
        }

        [Fact]
        public void NewLanguage_KeepsItsOwnTextsBesideTheStandardOnes()
        {
            string file = Path.Combine(designer.Folder, "spraak.jdoc");
            designer.NewDocument();
            designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(CoreTextBox), "Etternavn");
                FormManager.Instance.DocumentFileName = file;
                Assert.True(FormManager.Instance.SaveDocument());
                FormManager.Instance.CoreDocument = null;
                // The form is reopened before a language is added, because a new form's objects
                // get resource keys only after saving and opening.
                FormManager.Instance.OpenDocument(file);
                var field = FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().Single();

                FormManager.Instance.CreateNewLanguage(new CultureInfoWrapper(new CultureInfo("nn-NO")));
                // This caption is set while nn-NO is the current language, so it belongs to that
                // language's texts.
                field.Caption = "Etternamn";
                var cultures = FormManager.Instance.GetExistingCultures();
                Assert.Equal(2, cultures.Count);
                // The culture that is not nn-NO is the standard language, which must still give
                // the caption saved in the form.
                Assert.True(FormManager.Instance.SwitchToExistingLanguage(cultures.Single(c => c.CultureInfo.Name != "nn-NO")));
                Assert.Equal("Etternavn", field.Caption);
                Assert.True(FormManager.Instance.SwitchToExistingLanguage(cultures.Single(c => c.CultureInfo.Name == "nn-NO")));
                Assert.Equal("Etternamn", field.Caption);
            });
            // The new language's texts are written beside the form, in a .resx file named after
            // the form and the culture.
            Assert.True(File.Exists(Path.Combine(designer.Folder, "spraak.nn-NO.resx")));
        }

        /// <summary>A new form's objects have no resource keys until it is saved and opened again.</summary>
        [Fact]
        public void NewFormWithoutResourceKeys_IsReportedAndGetsNoFurtherLanguage()
        {
            string file = Path.Combine(designer.Folder, "nokler.jdoc");
            designer.NewDocument();
            var reported = designer.Ui(() =>
            {
                Drop(FirstPage(), typeof(CoreTextBox), "Etternavn");
                FormManager.Instance.DocumentFileName = file;
                Assert.True(FormManager.Instance.SaveDocument());
                // The form is saved but not reopened, so its objects still have no resource keys
                // when the language is created.
                FormManager.Instance.CreateNewLanguage(new CultureInfoWrapper(new CultureInfo("nn-NO")));

                // The error list must be visible after this call returns, so the test reads it and
                // then hides it.
                FormManager.Instance.ShowNewLanguageDialog();
                var errorList = Application.OpenForms.OfType<ErrorListDialog>().Single(form => form.Visible);
                errorList.Hide();
                // Each reported row is read as the object's name joined to the text of the item's
                // third column, SubItems[2].
                return errorList.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(item => item.Text + ": " + item.SubItems[2].Text).ToList();
            });
            Assert.Contains("Etternavn: ResourceKey is not set for object.", reported);
            // The new-language window must not appear among the closed windows, which shows it was
            // never opened.
            Assert.DoesNotContain("Nytt språk", designer.TakeClosedWindows());
        }

        /// <summary>Options edited in the grid and reset, then cancelled, are as they were before the dialog.</summary>
        [Fact]
        public void OptionsEditedAndResetThenCancelled_AreUndone()
        {
            designer.Ui(() =>
            {
                var configuration = FormManager.Instance.Configuration;
                // The value is kept so that the shared Configuration can be put back for the other
                // tests.
                int before = configuration.SectionNonVisualHeight;
                configuration.SectionNonVisualHeight = 55;
                var dialog = new eDocument.Designer.Views.Editors.OptionsEditor();
                dialog.Show();
                // This is the edit made in the dialog's grid. The reset and the cancel that follow
                // go through the private click handlers, called by reflection with a null sender.
                TypeDescriptor.GetProperties(configuration)["SectionNonVisualHeight"].SetValue(configuration, 70);
                typeof(eDocument.Designer.Views.Editors.OptionsEditor).GetMethod("btnReset_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                typeof(eDocument.Designer.Views.Editors.OptionsEditor).GetMethod("btnCancel_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                int after = configuration.SectionNonVisualHeight;
                configuration.SectionNonVisualHeight = before;
                // After the cancel, the value must be 55, the one set before the dialog opened,
                // not the grid's 70 and not whatever the reset gave.
                Assert.Equal(55, after);
            });
        }
    }
}
