/*
 * Holds the active layer name and hands out disposable scopes that switch it until disposed, then
 * restore it.
 */
using System;

namespace eDocument.Core.PropertyLayer
{
    public class DefaultPropertyLayerManager : IPropertyLayerManager
    {
        public string CurrentLayer { get; set; }
        public bool CheckLayerOnly { get; set; }
        public IDisposable CreateScope(string endpointName)
        {
            return new PropertyLayerScope(this, endpointName);
        }
    }
}
