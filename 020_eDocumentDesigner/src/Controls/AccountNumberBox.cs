/*
 * Designer-side account number field. EnsureCoreField creates a core account number box, stores it
 * in CoreField, and gives it a caption, an empty default value and a maximum length of 255.
 * setPropertyGridObject then binds an AccountNumberPropertyObject to that same core box and to
 * this control.
 */
using System.Web.UI;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    public class AccountNumberBox : StrictTextBox
    {
        #region Core access
        /// <summary>
        /// Views CoreField as the core account number type; the getter throws InvalidCastException
        /// if CoreField holds any other field type.
        /// </summary>
        private eDocument.Controls.AccountNumberBox CoreAccountNumberBox
        {
            get { return (eDocument.Controls.AccountNumberBox) CoreField; }
            set { CoreField = value; }
        }

        #endregion

        public AccountNumberBox()
        {
            
        }

        public AccountNumberBox(eDocument.Controls.Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            // The grid object gets the same core instance this control holds, so edits in the grid
            // write straight into it.
            PropertyGridObject = new AccountNumberPropertyObject(CoreAccountNumberBox, this);
        }

        protected override void EnsureCoreField()
        {
            // The new box is stored in CoreField first, so the caption, default value and length
            // set below land on the object the control keeps; the casts pick the Field, InputField
            // and TextBox members.
            CoreAccountNumberBox = new eDocument.Controls.AccountNumberBox();
            ((eDocument.Controls.Field) CoreAccountNumberBox).Caption = "Kontonummerboks";
            ((eDocument.Controls.InputField) CoreAccountNumberBox).DefaultValue = "";
            ((eDocument.Controls.TextBox) CoreAccountNumberBox).MaxLength = 255;
        }
    }
}
