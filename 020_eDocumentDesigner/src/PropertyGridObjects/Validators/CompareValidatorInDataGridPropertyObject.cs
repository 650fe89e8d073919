/*
 * Compare validator grid object whose only change is the picker used for LeftInput and RightInput.
 * The overridden accessors repeat the base cast logic between Field and IInput, so values are
 * stored exactly as the base type stores them.
 */
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects.Validators
{
    public class CompareValidatorInDataGridPropertyObject : CompareValidatorPropertyObject
    {
        /// <summary>
        /// Overrides the base editor attribute with a different field picker; the category stays
        /// the same.
        /// </summary>
        [Editor(typeof(ChooseFieldOnCurrentPropertyGridObjectUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Sammenligning")]
        public override Field RightInput
        {
            get { return (Field) CoreCompareValidator.RightInput; }
            // The (IInput) cast throws InvalidCastException if the chosen field does not implement
            // IInput; null passes through unchanged.
            set { CoreCompareValidator.RightInput = (IInput) value; }
        }

        [Editor(typeof(ChooseFieldOnCurrentPropertyGridObjectUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Sammenligning")]
        public override Field LeftInput
        {
            get { return (Field)CoreCompareValidator.LeftInput; }
            set { CoreCompareValidator.LeftInput = (IInput) value; }
        }

        public CompareValidatorInDataGridPropertyObject(Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl)
        {
        }
    }
}
