/*
 * Holds the current property layer name and a check-layer-only flag for each asynchronous flow,
 * and registers itself with PropertyLayerAttribute as the manager the attribute consults. A scope
 * sets a layer and restores the previous one when disposed. Nested scopes therefore unwind
 * correctly only when disposed in reverse order, as using blocks do.
 */
using Common.Logging;
using eDocument.Core.PropertyLayer;
using System;
using System.Threading;

namespace eDocument.Server.BLL
{
    public class ServerPropertyLayerManager : IPropertyLayerManager
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ServerPropertyLayerManager).FullName);
        /// <summary>
        /// Each async flow sees its own value, and a value set inside an awaited async method does
        /// not flow back to its caller.
        /// </summary>
        private static readonly AsyncLocal<string> AsyncLocalCurrentLayer = new AsyncLocal<string>();
        private static readonly AsyncLocal<bool> CheckLayerOnlyField = new AsyncLocal<bool>();
        public static ServerPropertyLayerManager Instance { get; } = new ServerPropertyLayerManager();

        /// <summary>
        /// This runs on first use of the class's statics, after Instance has been initialized, so
        /// the attribute is never handed null.
        /// </summary>
        static ServerPropertyLayerManager()
        {
            PropertyLayerAttribute.PropertyLayerManager = Instance;
        }

        /// <summary>
        /// Sets/returns the current layer.
        /// </summary>
        public string CurrentLayer
        {
            get
            {
                return AsyncLocalCurrentLayer.Value;
            }
            set
            {
                Log.Debug("CurrentLayer set to '" + value + "'");
                AsyncLocalCurrentLayer.Value = value; 
            }
        }

        public bool CheckLayerOnly
        {
            get { return CheckLayerOnlyField.Value; }
            set { CheckLayerOnlyField.Value = value; }
        }

        /// <summary>
        /// Creates a new layer scope and sets it to the current layer.
        /// </summary>
        /// <param name="endpointName">Layer to be associated within the scope.</param>
        /// <returns>Scope that will restore the previously preserved layer scope once disposed.</returns>
        IDisposable IPropertyLayerManager.CreateScope(string endpointName)
        {
            return CreateScope(endpointName);
        }
        public static IDisposable CreateScope(string propertylayer)
        {
            return new PropertyLayerScope(propertylayer);
        }

        private class PropertyLayerScope : IDisposable
        {
            private readonly string _preservedScope;
            public PropertyLayerScope(string propertylayer)
            {
                // The outer layer is captured first. For example, inside scope 'a', opening scope
                // 'b' and then disposing it returns the layer to 'a'.
                _preservedScope = Instance.CurrentLayer;
                Instance.CurrentLayer = propertylayer;
            }

            public void Dispose()
            {
                Instance.CurrentLayer = _preservedScope;
            }
        }
    }
}
