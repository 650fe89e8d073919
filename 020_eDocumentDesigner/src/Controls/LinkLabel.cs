/*
 * Reuses the Label preview for a hyperlink field. It creates a core LinkLabel with its own default
 * caption and property object, and restyles the inner label as a blue, underlined link after every
 * update.
 */
using System.Drawing;
using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;
using Font = System.Drawing.Font;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of a hyperlink: the caption drawn as a link.
    /// </summary>
    public class LinkLabel : Label
    {
        public LinkLabel()
        {
        }

        public LinkLabel(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new LinkLabelPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreLabel = new eDocument.Controls.LinkLabel();
            CoreLabel.Caption = "Hyperlink";
        }

        public override void UpdateControl()
        {
            base.UpdateControl();
            Label1.ForeColor = Color.Blue;
            // Underline is added to whatever style the base update chose, so a hidden link is
            // drawn both struck out and underlined.
            Label1.Font = new Font(Label1.Font, Label1.Font.Style | FontStyle.Underline);
        }
    }
}
