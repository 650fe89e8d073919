using System;
using ViewerService = eDocument.Viewer.Services.ViewerService;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Event fired when template has been submitted.
    /// </summary>
    [Serializable]
    public class SubmittedEventArgs : ViewerEventArgs
    {
        /// <summary>
        /// Gets the core model. Could be viewer model or sent over messaging queue.
        /// </summary>
        /// <value>The core model.</value>
        public string CoreModel { get; internal set; }

        /// <summary>
        /// Gets the receipt text for end-user.
        /// </summary>
        /// <value>The receipt text.</value>
        public string ReceiptText { get; internal set; }
    }
}
