/*
 * Opens a modal list editor over a path chooser's option collection. Adding an option creates a
 * new document path and adopts that path's parent option; removing one deletes the designer path
 * it targets. After the dialog closes, a structure change is announced and the same collection is
 * returned.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using eDocument.Controls;
using eDocument.Designer.Model;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>
    /// Edits the choices of a path chooser: each choice leads to a path of its own, which is created
    /// with the choice (as a new tab of the document) and deleted with it.
    /// </summary>
    public class PathNavigatorUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Any value that is not a FieldOptionCollection is returned unchanged, with no dialog
            // shown.
            var options = value as FieldOptionCollection;
            if (options == null)
                return value;
            var dialog = new ObjectListEditor("Stier",
                () => options.Cast<object>(),
                () =>
                {
                    var path = FormManager.Instance.Document.AddPath();
                    var option = path.CorePath.ParentOption;
                    options.Add(option);
                    path.UpdateObject();
                    return option;
                },
                item =>
                {
                    var option = (PathNavigatorOption)item;
                    // An option with no target path, or whose path is not found, is only removed
                    // from the list.
                    if (option.GoToPath != null)
                    {
                        var path = FormManager.Instance.FindDesignerPath(option.GoToPath);
                        if (path != null)
                            path.Delete();
                    }
                    options.Remove(option);
                },
                (item, node) => item);
            ConditionCollectionUITypeEditor.ShowDialog(provider, dialog);
            // Raised once after the dialog closes, even if nothing changed.
            FormManager.Instance.OnDocumentStructureModified(EventArgs.Empty);
            return value;
        }
    }
}
