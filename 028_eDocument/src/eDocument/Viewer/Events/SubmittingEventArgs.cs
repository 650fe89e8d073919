using System;
using System.Collections.Generic;
using ViewerService = eDocument.Viewer.Services.ViewerService;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Event fired when template has been submitting.
    /// </summary>
    [Serializable]
    public class SubmittingEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction, this decides whether handlers may add authentication info.
        /// </summary>
        private readonly bool _isUserLoggedIn;
        private readonly List<KeyValuePair<string, string>> _additionalSecurityInfo = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Internal, so handlers can only append through AddAdditionalAuthenticationInfo, which
        /// enforces the logged-in check. The viewer reads the collected pairs afterwards.
        /// </summary>
        internal List<KeyValuePair<string, string>> AdditionalSecurityInfo { get { return _additionalSecurityInfo; } }
        internal SubmittingEventArgs(bool isUserLoggedIn)
        {
            _isUserLoggedIn = isUserLoggedIn;
        }

        /// <summary>
        /// Call this method if you want to override the users in the AuthorizationToken that is only reviewable AFTER the completion of the
        /// submission. The MessageDispatcher will use this method to determine what users can access/reviewed the priroRo after 
        /// submission has completed.
        /// Only usable when the user is logged in.
        /// </summary>
        public void AddAdditionalAuthenticationInfo(String name, String value)
        {
            // Throws rather than silently ignoring the call, so a handler learns that its extra
            // info would not be applied.
            if (!_isUserLoggedIn)
                throw new InvalidOperationException("Cannot add additional authentication info when user is not logged into ViewerModel.");
            // Duplicate names are kept as separate entries in the order added.
            _additionalSecurityInfo.Add(new KeyValuePair<string, string>(name, value));
        }
    }
}
