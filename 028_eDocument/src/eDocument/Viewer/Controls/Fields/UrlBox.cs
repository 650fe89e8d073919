/*
 * A sealed StrictTextBox with nothing added; the constructor only passes the model on.
 */
using eDocument.Viewer.Model;
using eDocument.Viewer.Resources;

namespace eDocument.Viewer.Controls.Fields
{
    internal sealed class UrlBox : StrictTextBox
    {
        public UrlBox(ViewerModel model) : base(model)
        {
        }
    }
}
