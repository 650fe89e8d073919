/*
 * Builds the design-time look of a ReadMore control: a "Read more" label absolutely placed at the
 * top-left corner, rendered through the control itself.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
    /// <summary>
    /// Any use of this type compiles with a warning that points to LinkList and LinkListDesign.
    /// </summary>
    [Obsolete("Replaced by LinkList and LinkListDesign")]
	public class ReadMoreDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			ReadMore readMore = (ReadMore)Component;
			System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
			label.Text = "Read more";
			// Absolute positioning at 0px, 0px pins the label to the top-left of the control's
			// area in the designer.
			label.Style.Add("LEFT", "0px");
			label.Style.Add("TOP", "0px");
			label.Style.Add("POSITION", "absolute");

            readMore.Controls.Clear();
			readMore.Controls.Add(label);
			
			readMore.RenderControl(tw);

			return sw.ToString();
		}
	}
}
