using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields {
    /// <summary>
    /// Summary description for AutocompleteSource.
    /// </summary>
    internal class AutocompleteSource : Field {

		/// <summary>
		/// <code>AutocompleteSource</code> constructor
		/// </summary>
		/// <param name="viewerModel">Reference to the viewer's object model</param>
		public AutocompleteSource(ViewerModel viewerModel): base(viewerModel) {

		}
		/// <summary>
		/// Holds a plain value with no web control behind it.
		/// </summary>
		public override string StringValue { get; set; }
    }
}
