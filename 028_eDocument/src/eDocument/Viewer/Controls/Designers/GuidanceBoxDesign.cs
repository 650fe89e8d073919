/*
 * Shows a GuidanceBox in the designer as a plain "Guidance" label. Its children are replaced by
 * the label and the box is rendered to an HTML string.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
	public class GuidanceBoxDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			GuidanceBox readMore = (GuidanceBox)Component;
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
			label.Text = "Guidance";

            // Clearing before adding means the box holds only the label during the design-time
            // render.
            readMore.Controls.Clear();
			readMore.Controls.Add(label);
			
			readMore.RenderControl(tw);

			return sw.ToString();
		}
	}
}
