using System;
using System.Globalization;
using ViewerService = eDocument.Viewer.Services.ViewerService;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// Event fired when the language is changed
    /// </summary>
    public sealed class SelectedCultureChangedArgs : EventArgs
    {
        /// <summary>
        /// Never null, because the constructor rejects a null culture.
        /// </summary>
        private readonly CultureInfo _culture;

        /// <summary>
        /// Gets the culture the UI is changed to.
        /// </summary>
        public CultureInfo Culture
        {
            get { return _culture; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Events.SelectedCultureChangedArgs"/> class.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <exception cref="ArgumentNullException">Thrown if the culture is null</exception>
        internal SelectedCultureChangedArgs(CultureInfo culture)
        {
            if (culture == null)
                throw new ArgumentNullException("culture");
            _culture = culture;
        }
    }
}
