/*
 * Renders a SectionHelp control at design time as a "Page help" label. The control's children are
 * cleared, the label is added, and the control's own rendering is captured as an HTML string.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
    public class SectionHelpDesign : ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            StringWriter sw = new StringWriter();
            HtmlTextWriter tw = new HtmlTextWriter(sw);

            SectionHelp sectionHelp = (SectionHelp)Component;
            System.Web.UI.WebControls.Label label = new System.Web.UI.WebControls.Label();
            label.Text = "Page help";
            
            // Clearing first means a repeated preview still shows a single label.
            sectionHelp.Controls.Clear();
            sectionHelp.Controls.Add(label);

            sectionHelp.RenderControl(tw);

            return sw.ToString();
        }
    }
}
