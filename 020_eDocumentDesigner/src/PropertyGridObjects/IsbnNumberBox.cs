/*
 * Property-grid wrapper for an ISBN field. Because the class shares its name with the control, the
 * core type is written fully qualified in the private cast of CoreField.
 */
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class IsbnNumberBox : StrictTextBoxGridObject
    {
        eDocument.Controls.IsbnNumberBox CoreIsbnNumberBox
        {
            get
            {
                return (eDocument.Controls.IsbnNumberBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        public IsbnNumberBox(Field coreField, Controls.Control userControl)
            : base(coreField, userControl)
        { }
    }
}
