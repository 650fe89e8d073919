/*
 * A viewer field with no behaviour of its own: it is a StrictTextBox whose constructor only passes
 * the viewer model on.
 */
using eDocument.Viewer.Model;
using eDocument.Viewer.Resources;

namespace eDocument.Viewer.Controls.Fields
{
    internal class RegularExpressionBox : StrictTextBox
    {
        public RegularExpressionBox(ViewerModel viewerModel) : base(viewerModel)
        {
        }
    }
}
