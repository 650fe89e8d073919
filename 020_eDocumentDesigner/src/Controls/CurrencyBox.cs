/*
 * Designer control for the decimal currency box. It binds a CurrencyBox core field to its property
 * grid object, and EnsureCoreField creates a default core field with only a caption. UpdateControl
 * adds nothing to the base layout.
 */
using System.ComponentModel;
using System.Windows.Forms;

using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
   public class CurrencyBox : StrictTextBox
   {
	  private eDocument.Controls.CurrencyBox CoreCurrencyBox
	  {
		 get { return (eDocument.Controls.CurrencyBox)this.CoreField; }
		 set { this.CoreField = value; }
	  }

	  public CurrencyBox() { }
	  public CurrencyBox(eDocument.Controls.Field coreField) : base(coreField) { }

	  protected override void setPropertyGridObject()
	  {
		 PropertyGridObject = new CurrencyBoxPropertyObject(CoreCurrencyBox, this);
	  }

	  protected override void EnsureCoreField()
	  {
		 this.CoreCurrencyBox = new eDocument.Controls.CurrencyBox();
		 this.CoreCurrencyBox.Caption = "Desimaltallboks";
	  }

	  public override void UpdateControl() { base.UpdateControl(); }
   }
}
