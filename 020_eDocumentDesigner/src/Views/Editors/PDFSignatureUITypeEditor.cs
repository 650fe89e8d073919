/*
 * Edits the PDF signature list in an ObjectListEditor whose delegates work directly on that list.
 * Every add and remove therefore applies at once, and closing the dialog cannot undo them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Signature = eDocument.Core.ResponseGen.FriendlyPdf.Signature;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>Edits the signature lines printed at the end of the form's PDF.</summary>
    public class PDFSignatureUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A missing value, or one that is not a list, starts a new empty list. That list is
            // returned so the property receives it.
            var signatures = value as List<Signature> ?? new List<Signature>();
            var dialog = new ObjectListEditor("Signaturer",
                () => signatures.Cast<object>(),
                () =>
                {
                    var signature = new Signature();
                    signatures.Add(signature);
                    return signature;
                },
                item => signatures.Remove((Signature)item),
                (item, node) => item);
            ConditionCollectionUITypeEditor.ShowDialog(provider, dialog);
            return signatures;
        }
    }
}
