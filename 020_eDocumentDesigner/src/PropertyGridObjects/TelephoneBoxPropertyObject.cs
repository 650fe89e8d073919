/*
 * Puts the telephone box digit limits and the whitespace switch in the property grid, on top of
 * the strict text box properties. Each value forwards straight to the core TelephoneBox.
 */
using eDocument.Controls;
using System.ComponentModel;

namespace eDocument.Designer.PropertyGridObjects {
    public class TelephoneBoxPropertyObject : StrictTextBoxGridObject {
        /// <summary>
        /// Values go to the core control unchecked: nothing here keeps MinDigits at or below
        /// MaxDigits or rejects negative numbers.
        /// </summary>
        [Category("Telefon boks")]
        public int MinDigits {
            get { return CoreTelephoneBox.MinDigits; }
            set { CoreTelephoneBox.MinDigits = value; }
        }
        [Category("Telefon boks")]
        public int MaxDigits {
            get { return CoreTelephoneBox.MaxDigits; }
            set { CoreTelephoneBox.MaxDigits = value; }
        }
        [Category("Telefon boks")]
        public bool AllowWhiteSpace {
            get { return CoreTelephoneBox.AllowWhiteSpace; }
            set { CoreTelephoneBox.AllowWhiteSpace = value; }
        }

        /// <summary>
        /// Throws InvalidCastException if the core field is not a TelephoneBox.
        /// </summary>
        [Browsable(false)]
        public TelephoneBox CoreTelephoneBox {
            get { return (TelephoneBox)this.CoreField; }
            set { this.CoreField = value; }
        }
        public TelephoneBoxPropertyObject(Field coreField, Controls.Control userControl) : base(coreField, userControl) {}
    }
}
