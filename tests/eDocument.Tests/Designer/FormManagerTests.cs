using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eDocument.Designer.Controls;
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
        private readonly DesignerFixture designer;

        public FormManagerTests(DesignerFixture designer)
        {
            this.designer = designer;
            designer.TakeClosedWindows();
        }

        /// <summary>Drops a tool box entry on a page, as the tool box's drag does.</summary>
        private static void Drop(SectionView page, System.Type coreType, string caption)
        {
            var node = new DesignerNode(coreType, caption, null, caption);
            var drop = new DragEventArgs(new DataObject(node), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy);
            typeof(System.Windows.Forms.Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { drop });
        }

        private static SectionView FirstPage()
        {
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
                FormManager.Instance.Document.SelectedPath.AddSection();
                FormManager.Instance.DocumentFileName = file;
                Assert.True(FormManager.Instance.SaveDocument());
            });
            Assert.True(File.Exists(file));

            designer.Ui(() =>
            {
                FormManager.Instance.CoreDocument = null;
                FormManager.Instance.OpenDocument(file);
            });
            Assert.Equal("", designer.TakeClosedWindows());
            var sections = designer.Ui(() => FormManager.Instance.CoreDocument.RootPath.Sections.Cast<eDocument.DOM.Section>().ToList());
            Assert.Equal(2, sections.Count);
            Assert.Contains(sections[0].GetFields(), f => f is CoreTextBox && f.Caption == "Etternavn");
            Assert.Equal(2, designer.Ui(() => FormManager.Instance.Document.SelectedPath.Controls.OfType<SectionView>().Count()));
        }

        [Fact]
        public void FieldDroppedOnPage_IsAddedToTheCorePageAndShown()
        {
            designer.NewDocument();
            designer.Ui(() => Drop(FirstPage(), typeof(CoreTextBox), "Fornavn"));

            var field = designer.Ui(() => FormManager.Instance.CoreDocument.RootPath.Sections[0].GetFields().Single());
            Assert.IsType<CoreTextBox>(field);
            Assert.Equal("Fornavn", field.Caption);
            Assert.NotNull(designer.Ui(() => FirstPage().FindControl(field)));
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
                FormManager.Instance.SetFocusedObject(control);

                var gridObject = control.PropertyGridObject;
                var caption = TypeDescriptor.GetProperties(gridObject)["Caption"];
                Assert.Equal("Caption", caption.DisplayName);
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
                fields[1].InnerGuid = fields[0].InnerGuid;
                fields[1].Id = fields[0].Id;
                FormManager.Instance.DocumentFileName = file;
                Assert.True(FormManager.Instance.SaveDocument());
                Assert.NotEqual(fields[0].InnerGuid, fields[1].InnerGuid);
                Assert.NotEqual(fields[0].Id, fields[1].Id);
            });
        }
    }
}
