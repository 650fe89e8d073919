/*
 * Holds the current property layer and creates a disposable scope for an endpoint name.
 */
using System;

namespace eDocument.Core.PropertyLayer
{
    public interface IPropertyLayerManager
    {
        string CurrentLayer { get; set; }
        bool CheckLayerOnly { get; set; }
        IDisposable CreateScope(string endpointName);
    }
}
