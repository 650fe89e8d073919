/*
 * Opens a modal editor chosen by the runtime type of the script logic value. A Calculation goes to
 * CalculationEditor. Any other JavaScriptLogic goes to ChooseField, limited to input fields on the
 * current and earlier pages. Both paths change the object in place and return the same reference.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using eDocument.Controls;

namespace eDocument.Designer.Views.Editors
{
    /// <summary>
    /// Edits the script logic object itself: the units of a calculation in the calculation editor,
    /// the source fields of any other logic in the field chooser.
    /// </summary>
    public class JavaScriptLogicUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var calculation = value as eDocument.Controls.Calculation.Calculation;
            // This check comes before the JavaScriptLogic cast. The units are written back however
            // the editor closes, because no DialogResult is read on this path.
            if (calculation != null)
            {
                var editor = new CalculationEditor(calculation.CalculationUnits);
                ConditionCollectionUITypeEditor.ShowDialog(provider, editor);
                calculation.CalculationUnits = editor.Collection;
                return value;
            }

            var logic = value as JavaScriptLogic;
            if (logic == null)
                return value;
            // Null SourceFields opens the chooser with nothing selected, and OfType drops entries
            // that are not Field.
            var sources = logic.SourceFields == null ? Enumerable.Empty<Field>() : logic.SourceFields.OfType<Field>();
            var chooser = new ChooseField(sources, ChooseFieldOn.CurrentAndBeforeAllInput, logic);
            ConditionCollectionUITypeEditor.ShowDialog(provider, chooser);
            if (chooser.DialogResult == DialogResult.OK)
                logic.SourceFields = new ArrayList(chooser.Fields);
            return value;
        }
    }
}
