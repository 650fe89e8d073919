using eDocument.Viewer.Model;

namespace eDocument.Viewer.Parsers
{
    /// <summary>
    /// Interface for parser system. Used for legacy reasons. Only one single
    /// parser is implemented as this system is nearly abandonded.
    /// </summary>
    internal interface IParser
    {
        /// <summary>
        /// Parse the available belbeVex.Viewer.Control tags to
        /// Web.UI instances.
        /// </summary>
        void Parse(ViewerModel viewerModel);

        /// <summary>
        /// Replaced parsed text. Empty after calling Parse.
        /// </summary>
        string ParsedText
        {
			// Read-only, so through this interface only Parse changes the text.
			get;
        }
    }
}
