/*
 * A postal code field that adds nothing to DeepStrictTextBox.
 */
namespace eDocument.Viewer.Controls.Fields
{
    internal class PostalCodeBox : DeepStrictTextBox
    {
        #region Constructors

        public PostalCodeBox(Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }

        #endregion
    }
}
