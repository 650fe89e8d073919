/*
 * Designer control for the credit card box field, marked Obsolete with error set to false, so
 * using it gives a compiler warning and not an error. EnsureCoreField makes a default core field
 * with a caption, an empty default value and a MaxLength of 255.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
   [Obsolete("No longer supported. Use RegularExpressionBox and set an appropriate expression.", false)]
   public class CreditCardBox : StrictTextBox
   {
	  private eDocument.Controls.CreditCardBox CoreCreditCardBox
	  {
		 get { return (eDocument.Controls.CreditCardBox)this.CoreField; }
		 set { this.CoreField = value; }
	  }

	  public CreditCardBox()
	  {
		 this.CoreCreditCardBox.Caption = "Kredittkortboks";
	  }
	  public CreditCardBox(eDocument.Controls.Field coreField) : base(coreField) { }

	  protected override void setPropertyGridObject()
	  {
		 PropertyGridObject = new CreditCardBoxPropertyObject(CoreCreditCardBox, this);
	  }

	  protected override void EnsureCoreField()
	  {
		 this.CoreCreditCardBox = new eDocument.Controls.CreditCardBox();
		 this.CoreCreditCardBox.Caption = "Kredittkortboks";
		 this.CoreCreditCardBox.DefaultValue = "";
		 this.CoreCreditCardBox.MaxLength = 255;
	  }
   }
}
