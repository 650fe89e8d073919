using ViewerService = eDocument.Viewer.Services.ViewerService;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Event fired when the eDocument is being saved during a page transition in InHome mode.
    /// </summary>
    /// <remarks>
    /// Used in a scenario where the viewer has been granted full ehub access (log:enterprise pwr:full),
    /// but the priroRo consumer chooses to save the priroRo in 'InHome' mode. Your application will need to handle this
    /// event and PostBack to the Viewer as a user who has full access (Authentication Cookie).
    /// Used as an alternative to Server.Transfer() because Server.Transfer does not output the requested page (priroRo Viewer).
    /// </remarks>
    public sealed class DelayedSaveEventArgs : ViewerEventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed read-only, so handlers can read the URL to post
        /// back to but cannot redirect it.
        /// </summary>
        private string _viewerUrl;

        /// <summary>
        /// Get's the URL of the current eDocument Viewer.
        /// </summary>
        public string ViewerUrl
        {
            get { return _viewerUrl; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Events.DelayedSaveEventArgs"/> class.
        /// </summary>
        /// <param name="viewerUrl">The URL of the current eDocument Viewer</param>
        internal DelayedSaveEventArgs(string viewerUrl)
        {
            _viewerUrl = viewerUrl;
        }
    }
}
