using System.Web.UI.WebControls;
using eDocument.Controls;
using eDocument.Viewer.Controls.Fields;
using eDocument.Viewer.Controls.Validators;
using eDocument.Viewer.Model.Context;
using Common.Logging;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
	/// <summary>
	/// DeepStrictTextBox represents a textbox with deep evaluation across pages.
	/// </summary>
	internal abstract class DeepStrictTextBox : StrictTextBox
	{
		/// <summary>
		/// Instantiates a new <see cref="DeepStrictTextBox"/>.
		/// </summary>
		public DeepStrictTextBox(ViewerModel viewerModel)
			: base(viewerModel)
		{
		}
	}
}
