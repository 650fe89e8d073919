using System;
using eDocument.Viewer.Common;
using ViewerService = eDocument.Viewer.Services.ViewerService;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Event fired when eDocument Viewer encounters an error
    /// </summary>
    public sealed class ViewerErrorEventArgs : ViewerEventArgs
    {
        #region Private members

        /// <summary>
        /// Never null, because the constructor rejects null. Handlers can rely on ErrorInformation
        /// always being present.
        /// </summary>
        private IErrorInformation _errorInformation;

        private bool isSaved;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the error information.
        /// </summary>
        public IErrorInformation ErrorInformation
        {
            get { return _errorInformation; }
        }

        /// <summary>
        /// Handlers can set this flag for the viewer to read after the event.
        /// </summary>
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }

        #endregion


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewerErrorEventArgs"/> class.
        /// </summary>
        /// <param name="errorInformation">The error information.</param>
        /// <exception cref="ArgumentNullException">Thrown if the errorInformation argument is null.</exception>
        internal ViewerErrorEventArgs(IErrorInformation errorInformation)
        {
            if (errorInformation == null)
            {
                throw new ArgumentNullException("errorInformation");
            }
            _errorInformation = errorInformation;
        }

        #endregion
    }
}
