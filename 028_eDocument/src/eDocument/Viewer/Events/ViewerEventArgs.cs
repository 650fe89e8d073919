using System;
using eDocument.Viewer.Services;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Base class for events raised by the viewer for an eDocument instance.
    /// </summary>
    public class ViewerEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the eDocument instance ID.
        /// </summary>
        public Guid eDocumentInstanceID { get; internal set; }

        /// <summary>
        /// Gets the reference number.
        /// </summary>
        public string ReferenceNumber { get; internal set; }

        /// <summary>
        /// Gets the template name.
        /// </summary>
        public string TemplateName { get; internal set; }

        /// <summary>
        /// Gets the return URL on subscription.
        /// </summary>
        public ReturnUrlOnSubscription ReturnUrlOnSubscription { get; internal set; }

        /// <summary>
        /// Gets the return URL on consumer.
        /// </summary>
        public ReturnUrlOnConsumer ReturnUrlOnConsumer { get; internal set; }
    }
}
