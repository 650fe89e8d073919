/*
 * Produces the designer preview for a ForwardSummarySubmitNavigatorButton in the same way as the
 * forward-submit designer. Existing children are cleared, one Button or LinkButton captioned from
 * NextText is added according to ButtonType, and the control is rendered into an HTML string.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
    public class ForwardSummarySubmitNavigatorButtonDesign : ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            var sw = new StringWriter();
            var tw = new HtmlTextWriter(sw);

            var button = (ForwardSummarySubmitNavigatorButton)Component;

            // Without this clear, every refresh in the designer would append one more preview
            // button.
            button.Controls.Clear();

            if (button.ButtonType == ButtonType.Button)
            {
                var buttonWeb = new System.Web.UI.WebControls.Button();
                buttonWeb.Text = button.NextText;
                // A blank or all-space NextText falls back to "[NavigatorButton]" so the preview
                // stays visible and clickable on the design surface.
                if (buttonWeb.Text.Trim().Length == 0)
                {
                    buttonWeb.Text = "[NavigatorButton]";
                }
                button.Controls.Add(buttonWeb);
            }
            else if (button.ButtonType == ButtonType.LinkButton)
            {
                var linkButton = new System.Web.UI.WebControls.LinkButton();
                linkButton.Text = button.NextText;
                if (linkButton.Text.Trim().Length == 0)
                {
                    linkButton.Text = "[NavigatorButton]";
                }
                button.Controls.Add(linkButton);
            }

            // The HtmlTextWriter wraps the StringWriter, so sw returns everything rendered here.
            button.RenderControl(tw);

            return sw.ToString();
        }
    }
}
