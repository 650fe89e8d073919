/*
 * Adds layer access to the partial storage interface: list all property layers, get one by its
 * string name, and remove a target object from storage.
 */
using eDocument.Core.PropertyLayer;
using System.Collections.Generic;

namespace eDocument.Core.PropertyLayer
{
    public partial interface IPropertyLayerStorage
    {
        void RemoveTarget(object target);
        IEnumerable<DictionaryPropertyLayerStorage.PropertyLayer> GetPropertyLayers();
        DictionaryPropertyLayerStorage.PropertyLayer GetPropertyLayer(string layer);
    }
}
