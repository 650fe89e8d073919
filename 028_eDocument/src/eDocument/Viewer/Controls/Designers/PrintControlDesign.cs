/*
 * Builds design-time HTML for a PrintControl by rendering a lone label carrying its Text into a
 * string, without any of the control's own markup.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
	public class PrintControlDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			PrintControl printControl = (PrintControl)Component;
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
            // Null or empty Text shows "Print". Whitespace-only Text is not replaced and renders
            // as given.
            if (printControl.Text == null || (printControl.Text != null && printControl.Text.Length == 0))
			{
				label.Text = "Print";
			}
			else 
			{
				label.Text = printControl.Text;
			}

			// Nothing is added to the PrintControl, so calling this leaves the component
			// unchanged.
			label.RenderControl(tw);

			return sw.ToString();
		}
	}
}
