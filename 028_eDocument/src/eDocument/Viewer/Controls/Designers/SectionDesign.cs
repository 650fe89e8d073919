/*
 * Previews a Section in the designer as a "Page content" label pinned absolutely at its top-left.
 * The section's children are replaced by that label before the section renders itself to HTML.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
	public class SectionDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			Section section = (Section)Component;
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
			label.Text = "Page content";
			label.Style.Add("LEFT", "0px");
			label.Style.Add("TOP", "0px");
			label.Style.Add("POSITION", "absolute");

            // The section's real content is dropped for the preview, so only the label shows.
            section.Controls.Clear();
			section.Controls.Add(label);
			
			section.RenderControl(tw);

			return sw.ToString();
		}
	}
}
