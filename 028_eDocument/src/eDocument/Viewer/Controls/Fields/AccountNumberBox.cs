/*
 * Serializable StrictTextBox subclass that only passes the viewer model on and adds no behavior.
 */
using System.Web.UI.WebControls;
using eDocument.Viewer.Model;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls.Fields {
	[System.Serializable]
	internal class AccountNumberBox : StrictTextBox {

		public AccountNumberBox(ViewerModel viewerModel) : base(viewerModel) {
		}
	}
}
