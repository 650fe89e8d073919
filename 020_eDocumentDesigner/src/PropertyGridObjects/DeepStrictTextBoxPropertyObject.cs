/*
 * Adds one error-message setting, the text used when deep validation fails, to the inherited
 * strict text box settings. It reads and writes that text on the core object cast to
 * DeepStrictTextBox.
 */
using eDocument.Controls;
using System.ComponentModel;

namespace eDocument.Designer.PropertyGridObjects
{
    public class DeepStrictTextBoxPropertyObject : StrictTextBoxGridObject
    {
        [Category("Feilmeldinger")]
        public string MessageDeepValidationFailed
        {
            get
            {
                return CoreDeepStricTextBox.MessageDeepValidationFailed;
            }
            set
            {
                CoreDeepStricTextBox.MessageDeepValidationFailed = value;
            }
        }

        /// <summary>
        /// The property is public so other code can reach the typed core object, but
        /// Browsable(false) keeps it out of the property grid.
        /// </summary>
        [Browsable(false)]
        public eDocument.Controls.DeepStrictTextBox CoreDeepStricTextBox
        {
            get { return ((eDocument.Controls.DeepStrictTextBox)CoreObject); }
            set { CoreObject = value; }
        }

        public DeepStrictTextBoxPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl) { }
    }
}
