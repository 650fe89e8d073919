/*
 * Shows a credit-card box field in the property grid with exactly the properties
 * StrictTextBoxGridObject already exposes.
 */
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class CreditCardBoxPropertyObject : StrictTextBoxGridObject
    {
        public CreditCardBoxPropertyObject(Field coreField, Designer.Controls.Control userControl)
            : base(coreField, userControl)
        {
        }
    }
}
