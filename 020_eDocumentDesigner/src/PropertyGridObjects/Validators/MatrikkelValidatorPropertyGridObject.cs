/*
 * Exposes a core Integration.Matrikkel.MatrikkelValidator to the designer's property grid as an
 * editable object. Every visible property reads and writes straight through to the core validator,
 * so changes land on the shared object the designer control also holds rather than on a copy.
 * Inherited settings that this validator does not use are hidden from the grid. The remaining
 * properties are grouped into two categories, one for the input fields the validator reads and one
 * for its error message.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;
using Control = eDocument.Designer.Controls.Control;
using NumberBox = eDocument.Controls.NumberBox;

namespace eDocument.Designer.PropertyGridObjects.Validators
{
    public class MatrikkelValidatorPropertyGridObject : NonInputPropertyObject
    {
        #region Browsable false
        
        /// <summary>
        /// Each override in this region only forwards to the base. Its sole effect is the
        /// Browsable(false) attribute, which stops the PropertyGrid from listing that inherited
        /// setting.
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

        #endregion

        #region Inputfelter

        /// <summary>
        /// The PropertyGrid opens the given UITypeEditor to pick the value. This property uses a
        /// different editor type from the four NumberBox properties below, matching its wider
        /// InputField type.
        /// </summary>
        [Category("Inputfelter")]
        [Editor(typeof(ChooseFieldOnCurrentAllInputUITypeEditor), typeof(UITypeEditor))]
        public InputField KommunenummerField 
        { 
            get { return CoreMatrikkelValidator.KommunenummerField; } 
            set { CoreMatrikkelValidator.KommunenummerField = value; } 
        }

        /// <summary>
        /// The four NumberBox properties share the same editor, and each setter writes into the
        /// core validator at once.
        /// </summary>
        [Category("Inputfelter")]
        [Editor(typeof(ChooseFieldOnCurrentTextBoxInputUITypeEditor), typeof(UITypeEditor))]
        public NumberBox GårdsnrField 
        { 
            get { return CoreMatrikkelValidator.GårdsnrField; } 
            set { CoreMatrikkelValidator.GårdsnrField = value; } 
        }

        [Category("Inputfelter")]
        [Editor(typeof(ChooseFieldOnCurrentTextBoxInputUITypeEditor), typeof(UITypeEditor))]
        public NumberBox BruksnrField 
        { 
            get { return CoreMatrikkelValidator.BruksnrField; } 
            set { CoreMatrikkelValidator.BruksnrField = value; } 
        }

        [Category("Inputfelter")]
        [Editor(typeof(ChooseFieldOnCurrentTextBoxInputUITypeEditor), typeof(UITypeEditor))]
        public NumberBox FestenrField 
        { 
            get { return CoreMatrikkelValidator.FestenrField; } 
            set { CoreMatrikkelValidator.FestenrField = value; } 
        }

        [Category("Inputfelter")]
        [Editor(typeof(ChooseFieldOnCurrentTextBoxInputUITypeEditor), typeof(UITypeEditor))]
        public NumberBox SeksjonsnrField 
        { 
            get { return CoreMatrikkelValidator.SeksjonsnrField; } 
            set { CoreMatrikkelValidator.SeksjonsnrField = value; } 
        }

        #endregion

        #region Feilmeldinger

        /// <summary>
        /// Stored on the core validator, so whatever text is entered here is the message that
        /// validator carries.
        /// </summary>
        [Category("Feilmeldinger")]
        public string ErrorMessage 
        { 
            get { return CoreMatrikkelValidator.ErrorMessage; } 
            set { CoreMatrikkelValidator.ErrorMessage = value; } 
        }

        #endregion
        
        #region Konstruktør

        /// <summary>
        /// The base receives both the core field and the designer control; the control passes its
        /// own CoreField here, so both objects wrap the same validator.
        /// </summary>
        public MatrikkelValidatorPropertyGridObject(Field coreField, Control userControl) : base(coreField, userControl)
        {
        }

        #endregion

        /// <summary>
        /// Hidden from the grid itself. The cast runs on every access, so if CoreField is not this
        /// validator type, any forwarding property above throws InvalidCastException when read or
        /// written.
        /// </summary>
        [Browsable(false)]
        public Integration.Matrikkel.MatrikkelValidator CoreMatrikkelValidator
        {
            get => (Integration.Matrikkel.MatrikkelValidator)CoreField;
            set => CoreField = value;
        }
    }
}
