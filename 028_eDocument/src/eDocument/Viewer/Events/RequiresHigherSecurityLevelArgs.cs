using System;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// This event is triggered if then user is using one level of security and a higher level is required.
    /// </summary>
    public class RequiresHigherSecurityLevelArgs : EventArgs
    {
        /// <summary>
        /// This property will return what is the required security level of accessing the eDocument.
        /// </summary>
        /// <value>The required security level.</value>
        public int RequiredSecurityLevel { get; set; }

        /// <summary>
        /// This property will return what is the current security level being used in accessing the eDocument.
        /// </summary>
        /// <value>The current security level.</value>
        public int? CurrentSecurityLevel { get; set; }
    }
}
