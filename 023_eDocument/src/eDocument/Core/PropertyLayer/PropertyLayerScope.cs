/*
 * Switches the manager's current layer for the scope's lifetime and puts the earlier one back on
 * disposal, so nested scopes unwind in order.
 */
using System;

namespace eDocument.Core.PropertyLayer
{
    public sealed class PropertyLayerScope : IDisposable
    {
        private readonly DefaultPropertyLayerManager _propertyLayerManager;
        private readonly string _preservedEndpointName;

        public PropertyLayerScope(DefaultPropertyLayerManager propertyLayerManager, string endpointName)
        {
            _propertyLayerManager = propertyLayerManager;
            // This is read before the assignment below, or the previous name would be lost.
            _preservedEndpointName = propertyLayerManager.CurrentLayer;

            _propertyLayerManager.CurrentLayer = endpointName;
        }

        public void Dispose()
        {
            _propertyLayerManager.CurrentLayer = _preservedEndpointName;
        }
    }
}
