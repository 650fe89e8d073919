/*
 * Property-grid editors for choosing one field for a validator. SelectField opens SelectFieldForm
 * with the candidate fields and returns whatever the form reports as its Value. Candidates are
 * gathered only when the edited object is a Validator; otherwise the form receives an empty list.
 * The generic subclass narrows the candidates to fields of type T by overriding GetFields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Controls.Validators;

namespace eDocument.Integration.Validator
{
    using Integration.Prefill;

    /// <summary>
    /// Limits the candidates to the document's fields of type T, copied into an ArrayList to fit
    /// the base method's return type.
    /// </summary>
    public class SelectField<T> : SelectField where T:class
    {
        protected override ArrayList GetFields(eDocument.Controls.Validators.Validator validator)
        {
            // Every link from the validator up to the document is checked; if any link is null,
            // there are no candidates.
            if (validator.Parent != null && validator.Parent.Parent != null &&
                validator.Parent.Parent.ParentEDocument != null)
                return new ArrayList(System.Linq.Enumerable.ToArray(validator.Parent.Parent.ParentEDocument.GetFieldsOfType<T>(false, true)));
            return new ArrayList();
        }

    }

    /// <summary>
    /// Editor for å velge felt i prefill
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
    public class SelectField : UITypeEditor

    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var obj = context.Instance as IPropertyGridObject;
            var sourceFields = new ArrayList();
            if (obj is eDocument.Controls.Validators.Validator)
            {
                // Sjekk om dete er en validator validator er å relieri på Parent.Parent.Parent pga propgrid er i mellom
                sourceFields = GetFields(obj as eDocument.Controls.Validators.Validator);
            }
            // The current field is passed in so the form can preselect it. Pressing Avbryt leaves
            // the form's Value at this field, while OK with no node selected leaves it null.
            var selectF = new SelectFieldForm((Field) value, sourceFields);
            selectF.ShowDialog();
            return selectF.Value;
        }

        protected virtual ArrayList GetFields(eDocument.Controls.Validators.Validator validator)
        {
            // The default candidates are the document's fields that implement IInput, reached two
            // parents up from the validator.
            if (validator.Parent != null && validator.Parent.Parent != null &&
                validator.Parent.Parent.ParentEDocument != null)
                return validator.Parent.Parent.ParentEDocument.GetFieldsOfInterface(typeof (IInput));
            return new ArrayList();
        }
    }
}
