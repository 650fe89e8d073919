/*
 * Adds an IsReceiptRecipient flag for e-mail fields to the strict text box wrapper. The flag is
 * stored on the eMailBox core object, reached by a direct cast of CoreObject, without refreshing
 * the designer.
 */
using System.ComponentModel;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class eMailBoxPropertyObject : DeepStrictTextBoxPropertyObject
    {
        [Category("Datavalg")]
        public bool IsReceiptRecipient
        {
            get
            {
                return CoreEMailBox.IsReceiptRecipient;
			}
			set
			{
				CoreEMailBox.IsReceiptRecipient = value;
			}
		}

		private eMailBox CoreEMailBox
		{
			get { return (eMailBox)CoreObject; }
			set { CoreObject = value; }
		}

		public eMailBoxPropertyObject(Field coreField, Controls.Control userControl) : base(coreField, userControl)
		{ }
	}
}
