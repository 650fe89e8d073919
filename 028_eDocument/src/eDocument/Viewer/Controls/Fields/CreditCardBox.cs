/*
 * An obsolete text field with no behaviour of its own beyond StrictTextBox; RegularExpressionBox
 * replaces it.
 */
using System;
using System.Web.UI;
using eDocument.Viewer.Util;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
	[Obsolete("No longer supported. Use RegularExpressionBox and set an appropriate expression.")]
	internal class CreditCardBox : StrictTextBox 
	{
		public CreditCardBox(ViewerModel viewerModel) : base(viewerModel) {}
	}

}
