using System;
using System.Linq;
using ViewerService = eDocument.Viewer.Services.ViewerService;

namespace eDocument.Viewer.Events
{
    /// <summary>
    /// This event is fired when the user is redirected from one device to another device.
    /// </summary>
    public class DeviceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the device user is redirected to.
        /// </summary>
        /// <value>The device.</value>
        public eDocument.Core.Services.Service.Device Device { get; internal set; }
    }
}
