/*
 * A viewer field with no behaviour of its own: a DeepStrictTextBox whose constructor only passes
 * the viewer model on.
 */
using eDocument.Viewer.Model;
using eDocument.Viewer.Resources;

namespace eDocument.Viewer.Controls.Fields
{
    internal class SocialSecurityNumberBox : DeepStrictTextBox
    {
        public SocialSecurityNumberBox(ViewerModel viewerModel) : base(viewerModel)
        {
        }
    }
}
