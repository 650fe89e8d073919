/*
 * Puts social security number box settings in the property grid, on top of the deep strict text
 * box properties. Each one forwards to the core SocialSecurityNumberBox. BlockDNumber and
 * BlockHNumber are paired with their error messages, which are edited with a string editor. MinAge
 * and MaxAge appear as plain strings, while the core control keeps them as TimeSpanString, with
 * conversions in both directions.
 */
using eDocument.Controls;
using eDocument.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using eDocument.Designer.Views.Editors;
using System.Drawing.Design;

namespace eDocument.Designer.PropertyGridObjects {
    public class SocialSecurityPropertyObject : DeepStrictTextBoxPropertyObject {
        [Category("Personnummer")]
        public bool AllowBirthdateOnly {
            get { return CoreSocialSecurityBox.AllowBirthdateOnly; }
            set { CoreSocialSecurityBox.AllowBirthdateOnly = value; }
        }
        [Category("Personnummer")]
        public bool BlockDNumber {
            get { return CoreSocialSecurityBox.BlockDNumber; }
            set { CoreSocialSecurityBox.BlockDNumber = value; }
        }
        [Category("Feilmeldinger")]
        [EditorAttribute(typeof(StringUITypeEditor), typeof(UITypeEditor))]
        public string DNumberBlockedMessage {
            // The grid name differs from the core name: DNumberBlockedMessage is stored in
            // MessageDNumberBlocked, and HNumberBlockedMessage below is stored in
            // MessageHNumberBlocked.
            get { return CoreSocialSecurityBox.MessageDNumberBlocked; }
            set { CoreSocialSecurityBox.MessageDNumberBlocked = value; }
        }
        [Category("Personnummer")]
        public bool BlockHNumber {
            get { return CoreSocialSecurityBox.BlockHNumber; }
            set { CoreSocialSecurityBox.BlockHNumber = value; }
        }
        [Category("Feilmeldinger")]
        [EditorAttribute(typeof(StringUITypeEditor), typeof(UITypeEditor))]
        public string HNumberBlockedMessage {
            get { return CoreSocialSecurityBox.MessageHNumberBlocked; }
            set { CoreSocialSecurityBox.MessageHNumberBlocked = value; }
        }
        [Category("Personnummer")]
        public string MinAge {
            // A null core value reads as an empty string, by converting string.Empty to
            // TimeSpanString and back. The setter converts the entered text with TimeSpanString's
            // explicit conversion, so that conversion decides what text is accepted.
            get { return (string)(CoreSocialSecurityBox.MinAge ?? (TimeSpanString)string.Empty); }
            set { CoreSocialSecurityBox.MinAge = (TimeSpanString)value; }
        }
        [Category("Personnummer")]
        public string MaxAge {
            // Same conversions as MinAge: a null core value reads as an empty string.
            get { return (string)(CoreSocialSecurityBox.MaxAge ?? (TimeSpanString)string.Empty); }
            set { CoreSocialSecurityBox.MaxAge = (TimeSpanString)value; }
        }

        [Category("Personnummer")]
        public bool Signer {
            get {
                return CoreSocialSecurityBox.Signer;
            }
            set {
                CoreSocialSecurityBox.Signer = value;
            }
        }

        [Category("Personnummer")]
        public SocialSecurityNumberBox.ViewModeAfterIdPortenPrefillTypes? ViewModeAfterIdPortenPrefill {
            get {
                return CoreSocialSecurityBox.ViewModeAfterIdPortenPrefill;
            }
            set {
                CoreSocialSecurityBox.ViewModeAfterIdPortenPrefill = value;
            }
        }

        [Category("Feilmeldinger")]
        public string MessageIncorrectDateRange {
            // Stored in the core MessageIncorrectInputRange, but the grid shows it as
            // MessageIncorrectDateRange.
            get { return this.CoreSocialSecurityBox.MessageIncorrectInputRange; }
            set { this.CoreSocialSecurityBox.MessageIncorrectInputRange = value; }
        }
        /// <summary>
        /// Public but hidden from the grid. It throws InvalidCastException for any field that is
        /// not a SocialSecurityNumberBox.
        /// </summary>
        [Browsable(false)]
        public SocialSecurityNumberBox CoreSocialSecurityBox {
            get { return (SocialSecurityNumberBox)this.CoreField; }
            set { this.CoreField = value; }
        }
        public SocialSecurityPropertyObject(eDocument.Controls.Field coreField, Designer.Controls.Control designerControl) : base(coreField, designerControl) {
        }
    }
}
