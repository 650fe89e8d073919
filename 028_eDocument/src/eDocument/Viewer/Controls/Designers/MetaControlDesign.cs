/*
 * Gives the designer a static "Document meta" label as HTML. It never reads Component, so the
 * control's own properties do not affect the preview.
 */
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
	internal class MetaControlDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
			label.Text = "Document meta";

            label.RenderControl(tw);

			return sw.ToString();
		}
	}
}
