using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Custom field (TextBox) 
    /// </summary>
    internal abstract class StrictTextBox : TextBox
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StrictTextBox" /> class with specified ViewerModel.
        /// </summary>
        /// <param name="viewerModel">The ViewerModel value.</param>
        public StrictTextBox(ViewerModel viewerModel) : base(viewerModel) { }
    }
}
