/*
 * Draws a SectionTitle in the designer by giving it a fresh "Page title" label as its only child
 * and rendering it to HTML.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
    [Obsolete("Replaced by PageTitle and PageTitleDesign")]
	public class SectionTitleDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			SectionTitle sectionTitle = (SectionTitle)Component;
			// The new label is stored in the control's lblSectionTitle field, replacing whatever
			// label that field held before the preview.
			sectionTitle.lblSectionTitle = new System.Web.UI.WebControls.Label();
			sectionTitle.lblSectionTitle.Text = "Page title";

            sectionTitle.Controls.Clear();
			sectionTitle.Controls.Add(sectionTitle.lblSectionTitle);
			
			sectionTitle.RenderControl(tw);

			return sw.ToString();
		}
	}
}
