/*
 * A PDF content entry adding nothing to ContentItem; its constructor only calls the base.
 */
namespace eDocument.Core.ResponseGen.FriendlyPdf
{
    class Label : ContentItem
    {
        public Label() : base()
        {

        }
    }
}
