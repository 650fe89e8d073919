/*
 * Builds design-time HTML for a SectionErrors control by swapping its children for a fixed "Page
 * errors" label and rendering the control itself into a string.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
	public class SectionErrorsDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			SectionErrors sectionErrors = (SectionErrors)Component;
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
			label.Text = "Page errors";

            // Replaces all children so only the "Page errors" label appears inside the control's
            // rendered markup.
            sectionErrors.Controls.Clear();
			sectionErrors.Controls.Add(label);
			
			// The label stays among the component's children after this call returns.
			sectionErrors.RenderControl(tw);

			return sw.ToString();
		}
	}
}
