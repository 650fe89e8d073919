/*
 * Base grid object for text boxes that check their input format. It adds the format error message
 * to the text box properties, and the number, telephone and regular-expression boxes build on it.
 */
using eDocument.Controls;
using eDocument.Designer.Controls;
using System.ComponentModel;
using eDocument.Globalization;
using eDocument.Designer.Views.Editors;
using System.Drawing.Design;
using StrictTextBox = eDocument.Controls.StrictTextBox;

namespace eDocument.Designer.PropertyGridObjects {
    public class StrictTextBoxGridObject : TextBoxPropertyObject {
        [Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
        [Category("Feilmeldinger")]
        [Description("Angir meldingen som blir gitt om verdien ikke samsvarer med angitt format")]
        public string MessageIncorrectInputFormat{
            get{ return this.CoreStrictTextBox.MessageIncorrectInputFormat; }
            set { this.CoreStrictTextBox.MessageIncorrectInputFormat = value; }
        }

        /// <summary>
        /// Public typed view of CoreField, hidden from the grid and used by subclasses. It throws
        /// InvalidCastException if the field is not a StrictTextBox.
        /// </summary>
        [Browsable(false)]
        public StrictTextBox CoreStrictTextBox {
            get { return (StrictTextBox)this.CoreField; }
            set { this.CoreField = value; }
        }
        public StrictTextBoxGridObject(Field coreField, Controls.Control userControl):base(coreField, userControl){}
    }
}
