/*
 * Property-grid adapter for a require validator. It hides inherited visibility, caption-font and
 * query-string properties through overrides that delegate to base. It forwards error message,
 * match mode, field list and field count to the core RequireValidator in CoreField. Fields
 * converts between the core's List<InputField> and the designer's FieldCollection, dropping null
 * entries on read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Controls.Validators;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects.Validators
{
    /// <summary>
    /// With no access modifier, the class is internal to its assembly.
    /// </summary>
    class RequireValidatorPropertyObject : NonInputPropertyObject
    {
        /// <summary>
        /// These overrides only add Browsable(false); their accessors delegate to base.
        /// </summary>
        [Browsable(false)]
        public override bool CaptionFontItalic
        {
            get { return base.CaptionFontItalic; }
            set { base.CaptionFontItalic = value; }
        }

        [Browsable(false)]
        public override bool IsHidden
        {
            get { return base.IsHidden; }
            set { base.IsHidden = value; }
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

        public RequireValidatorPropertyObject(Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl)
        {
        }

        [Category("Feilmeldinger")]
        public string ErrorMessage
        {
            get { return CoreRequireValidator.ErrorMessage; }
            set { CoreRequireValidator.ErrorMessage = value; }
        }

        [Category("Validering")]
        public RequireValidator.Match ComparisonOperator
        {
            // The grid name ComparisonOperator maps to the core's Compare member of type
            // RequireValidator.Match.
            get { return CoreRequireValidator.Compare; }
            set { CoreRequireValidator.Compare = value; }
        }

        [Editor(typeof(ChooseFieldsOnCurrentAndAfterAllInputIncDataGridUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Validering")]
        public DOM.FieldCollection Fields
        {
            get
            {
                // A new collection is built on each read, so changes to the returned collection do
                // not reach the core. Null entries are skipped, e.g. a core list [A, null, B]
                // yields [A, B]; a non-InputField element would throw InvalidCastException in the
                // foreach.
                DOM.FieldCollection ret = new DOM.FieldCollection();
                foreach (InputField c in CoreRequireValidator.Fields)
                    if (c != null)
                        ret.Add(c);
                return ret;
            }
            set
            {
                // The setter replaces the core list with a new one. A null value throws
                // NullReferenceException, and any element that is not an InputField throws
                // InvalidCastException.
                List<InputField> ret = new List<InputField>();
                foreach (InputField c in value)
                    ret.Add(c);
                CoreRequireValidator.Fields = ret;
            }
        }

        [Category("Validering")]
        public int FieldCount
        {
            // Forwarded without checking it against the number of entries in Fields.
            get { return CoreRequireValidator.FieldCount; }
            set { CoreRequireValidator.FieldCount = value; }
        }

        #region Core access
        /// <summary>
        /// The getter throws InvalidCastException if CoreField is not a RequireValidator; the
        /// setter replaces CoreField itself.
        /// </summary>
        protected RequireValidator CoreRequireValidator
        {
            get { return (RequireValidator) CoreField; }
            set { CoreField = value; }
        }
        #endregion
    }

}
