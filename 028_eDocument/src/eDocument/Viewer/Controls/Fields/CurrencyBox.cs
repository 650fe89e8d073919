/*
 * A currency field that behaves exactly like NumberBox and adds nothing of its own.
 */
using System.Web.UI;
using eDocument.Viewer.Util;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
	internal class CurrencyBox : NumberBox 
	{
		public CurrencyBox(ViewerModel viewerModel) : base(viewerModel) {}
	}
}
