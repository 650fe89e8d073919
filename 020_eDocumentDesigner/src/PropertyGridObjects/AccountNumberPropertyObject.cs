/*
 * Shows an account-number box field in the designer's property grid with only the properties
 * StrictTextBoxGridObject already provides; the constructor hands the core field and designer
 * control straight to that base.
 */
using eDocument.Controls;
using System.ComponentModel;

namespace eDocument.Designer.PropertyGridObjects
{
    public class AccountNumberPropertyObject : StrictTextBoxGridObject
    {
        private AccountNumberBox CoreAccountNumberBox
        {
            get { return (AccountNumberBox)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        public AccountNumberPropertyObject(Field coreField, Designer.Controls.Control userControl)
            : base(coreField, userControl)
        {
        }
    }
}
