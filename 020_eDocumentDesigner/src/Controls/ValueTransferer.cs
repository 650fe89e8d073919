/*
 * Designer control for a value transferer field. It can only be built around an existing core
 * field, exposes that field read-only as the core value transferer, and wraps it in the property
 * grid object.
 */
using System.ComponentModel;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.DOM;
using eDocument.Designer;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Core;

namespace eDocument.Designer.Controls
{
	/// <summary>
	/// Summary description for ValueTransferer.
	/// </summary>
	public class ValueTransferer : NonInputControl
	{

		private eDocument.Controls.ValueTransferer CoreValueTransferer
		{
			get{return (eDocument.Controls.ValueTransferer)CoreField;}
		}

		public ValueTransferer(eDocument.Controls.Field coreField) : base(coreField)
		{
						
		}

		protected override void setPropertyGridObject()
		{
			this.PropertyGridObject = new ValueTransfererPropertyObject(this.CoreValueTransferer, this);
		}

	}
}
