using System.Web.UI.WebControls;
using systemweb = System.Web;
using systemDrawing = System.Drawing;
using Common.Logging;
using eDocument.Viewer.Controls.Fields;
using eDocument.Controls;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
	/// <summary>
	/// Class representing a date in Viewer.
	/// </summary>
	internal class DateBox : StrictTextBox
	{
		/// <summary>
		/// Instantiates a new <see cref="DateBox"/>.
		/// </summary>
		public DateBox(ViewerModel viewerModel)
			: base(viewerModel)
		{
		}
	}
}
