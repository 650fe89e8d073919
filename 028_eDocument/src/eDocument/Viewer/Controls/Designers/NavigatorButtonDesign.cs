/*
 * Renders a NavigatorButton for the designer. It replaces the control's children with a Button or
 * LinkButton captioned from the button's Text, or "[NavigatorButton]" when that caption is blank,
 * and returns the rendered HTML.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.IO;

namespace eDocument.Viewer.Controls.Designers
{
	public class NavigatorButtonDesign : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			
			NavigatorButton button = (NavigatorButton)Component;

            button.Controls.Clear();

		    if (button.ButtonType == ButtonType.Button)
		    {
			    System.Web.UI.WebControls.Button buttonWeb = new System.Web.UI.WebControls.Button();
			    // This designer takes the caption from Text, while the forward designers use
			    // NextText.
			    buttonWeb.Text = button.Text;
				if(buttonWeb.Text.Trim().Length == 0) 
				{
					buttonWeb.Text = "[NavigatorButton]";
				}

                button.Controls.Add(buttonWeb);
		    }

            // This is a second separate check, not an else-if. ButtonType holds only one value at
            // a time, so at most one child is added.
            if (button.ButtonType == ButtonType.LinkButton)
            {
                System.Web.UI.WebControls.LinkButton linkButton = new System.Web.UI.WebControls.LinkButton();
                linkButton.Text = button.Text;
                if (linkButton.Text.Trim().Length == 0)
                {
                    linkButton.Text = "[NavigatorButton]";
                }

                button.Controls.Add(linkButton);
            }
            
            button.RenderControl(tw);

			return sw.ToString();
		}
	}
}
