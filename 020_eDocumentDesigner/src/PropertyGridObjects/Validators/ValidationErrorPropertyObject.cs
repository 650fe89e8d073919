/*
 * Property-grid adapter for a validation error element. It keeps its own typed reference,
 * CoreValidator, taken from the constructor argument that is also passed to the base as the core
 * field, so both start out as the same object. Field to validate, enabled state, caption and
 * message forward to CoreValidator, and caption and message edits refresh the designer view.
 * Inherited caption-font, logged-in visibility and query-string properties are hidden by overrides
 * that delegate to base.
 */
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects.Validators
{
    public class ValidationErrorPropertyObject : NonInputPropertyObject
    {
        /// <summary>
        /// Public setter: assigning a different object here leaves CoreField unchanged.
        /// </summary>
        [Browsable(false)]
        public eDocument.Controls.Validators.ValidationError CoreValidator { get; set; }
        /// <summary>
        /// Declared virtual rather than override, so it hides the inherited IsHidden; a call
        /// through a base-typed reference reaches the base member instead. It reads CoreField, not
        /// CoreValidator.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsHidden
        {
            get { return CoreField.IsHidden; }
            set { CoreField.IsHidden = value; }
        }
        [Browsable(false)]
        public override bool CaptionFontItalic
        {
            get { return base.CaptionFontItalic; }
            set { base.CaptionFontItalic = value; }
        }

        [Browsable(false)]
        public override bool CaptionFontUnderline
        {
            get { return base.CaptionFontUnderline; }
            set { base.CaptionFontUnderline = value; }
        }

        [Browsable(false)]
        public override bool CaptionFontBold
        {
            get { return base.CaptionFontBold; }
            set { base.CaptionFontBold = value; }
        }

        [Browsable(false)]
        public override FontUnit CaptionFontSize
        {
            get { return base.CaptionFontSize; }
            set { base.CaptionFontSize = value; }
        }

        [Browsable(false)]
        public override bool IsHiddenWhenUserIsLoggedIn
        {
            get { return base.IsHiddenWhenUserIsLoggedIn; }
            set { base.IsHiddenWhenUserIsLoggedIn = value; }
        }
        [Browsable(false)]
        public override string RetrieveValueFromQueryStringParameter
        {
            get { return base.RetrieveValueFromQueryStringParameter; }
            set { base.RetrieveValueFromQueryStringParameter = value; }
        }


        [Editor(typeof(SmartChooseFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Validering")]
        public virtual Field FieldToValidate
        {
            get { return CoreValidator.FieldToValidate; }
            // The as cast turns a field that is not an InputField into null instead of throwing,
            // so choosing such a field clears the target.
            set { CoreValidator.FieldToValidate = value as InputField; }
        }

        [Category("Validering")]
        public bool Enabled
        {
            // Enabled is the inverse of the core's Disabled flag; e.g. setting Enabled to false
            // stores Disabled as true.
            get { return !CoreValidator.Disabled; }
            set { CoreValidator.Disabled = !value; }
        }

        [Category("Validering")]
        public string Caption
        {
            get { return ((Field)CoreValidator).Caption; }
            set { ((Field)CoreValidator).Caption = value;
                // Both this setter and Message call UpdateObject after the write so the designer
                // redraws.
                DesignerObject.UpdateObject();
            }
        }

        [Category("Validering")]
        public string Message
        {
            get { return CoreValidator.Message; }
            set { CoreValidator.Message = value;
                DesignerObject.UpdateObject();
            }
        }

        public ValidationErrorPropertyObject(eDocument.Controls.Validators.ValidationError coreValidator, eDocument.Designer.Controls.Control userControl) : base(coreValidator, userControl)
        {
            // CoreValidator is assigned only after the base constructor has returned.
            CoreValidator = coreValidator;
        }
    }
}
