/*
 * Property-grid adapter for a compare validator. Caption, the left and right inputs, the
 * comparison operator and the case, both-values, current-page and skip switches are forwarded to
 * the core CompareValidator held in CoreField. Inherited caption-font, logged-in visibility and
 * query-string properties are hidden by overrides that only delegate to base. RightInput and
 * LeftInput are virtual, so a subclass can swap their picker while keeping the cast logic. Only
 * the Caption setter refreshes the designer view.
 */
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Controls.Validators;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects.Validators
{
    public class CompareValidatorPropertyObject : NonInputPropertyObject
    {


        /// <summary>
        /// These overrides only hide inherited properties; their accessors still delegate to base.
        /// </summary>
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

        [Category("Sammenligning")]
        public string Caption
        {
            get { return ((Field)CoreCompareValidator).Caption; }
            set { ((Field)CoreCompareValidator).Caption = value;
                // UpdateObject runs after the write so the designer redraws the new caption.
                DesignerObject.UpdateObject();
            }
        }


        [Editor(typeof(SmartChooseFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Sammenligning")]
        public virtual Field RightInput
        {
            // The core stores IInput while the grid works with Field. The getter cast throws if
            // the stored input is not a Field, the setter cast throws if the chosen Field is not
            // an IInput, and null passes through both casts.
            get { return (Field) CoreCompareValidator.RightInput; }
            set { CoreCompareValidator.RightInput = (IInput) value; }
        }

        [Editor(typeof(SmartChooseFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Sammenligning")]
        public virtual Field LeftInput
        {
            get { return (Field) CoreCompareValidator.LeftInput; }
            set { CoreCompareValidator.LeftInput = (IInput) value; }
        }

        [Category("Sammenligning")]
        public bool IgnoreCase
        {
            get { return CoreCompareValidator.IgnoreCase; }
            set { CoreCompareValidator.IgnoreCase = value; }
        }

        [Category("Sammenligning")]
        public bool OnlyValidateIfBothValuesExist
        {
            get { return CoreCompareValidator.OnlyValidateIfBothValuesExist; }
            set { CoreCompareValidator.OnlyValidateIfBothValuesExist = value; }
        }

        [Category("Sammenligning")]
        public string ErrorMessage
        {
            // The grid shows this property as ErrorMessage, while the value is kept in the core's
            // ErrorMesage member.
            get { return CoreCompareValidator.ErrorMesage; }
            set { CoreCompareValidator.ErrorMesage = value; }
        }

        [Category("Sammenligning")]
        public ComparisonOperators ComparisonOperator
        {
            get
            {
                // The enum value passes through unchanged; no combination with the other switches
                // is checked here.
                return CoreCompareValidator.ComparisonOperator;
            }
            set
            {
                CoreCompareValidator.ComparisonOperator = value;
            }
        }

        [Category("Sammenligning")]
        public bool ValidateOnCurrentPage
        {
            get { return CoreCompareValidator.ValidateOnCurrentPage; }
            set { CoreCompareValidator.ValidateOnCurrentPage = value; }
        }

        [Category("Sammenligning")]
        public bool SkipValidation
        {
            get
            {
                return CoreCompareValidator.SkipValidation;
            }
            set
            {
                CoreCompareValidator.SkipValidation = value;
            }
        }
        #region Core access

        /// <summary>
        /// Protected so subclasses such as the data grid variant can reach the core; the setter
        /// replaces CoreField itself, and the getter throws InvalidCastException for other types.
        /// </summary>
        protected CompareValidator CoreCompareValidator
        {
            get { return (CompareValidator) CoreField; }
            set { CoreField = value; }
        }


        #endregion

        /// <summary>
        /// All state comes through the base constructor.
        /// </summary>
        public CompareValidatorPropertyObject(Field coreField, Controls.Control userControl) : base(coreField, userControl)
        {
        }

       
    }
}
