namespace eDocument.Core.PropertyLayer
{
    /// <summary>
    /// Storage for per-layer property overrides, keyed by layer name, target object and property
    /// name.
    /// </summary>
    public partial interface IPropertyLayerStorage
    {
        /// <summary>
        /// Sets a property on a target object (could be a section, a field, etc) inside a layer.
        /// Applies to value-types/reference-types. Layer is general in context, could be e.g. "display" on the server, or for example a section.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="target"></param>
        /// <param name="property">name of property, so the provider knows which property to get/set</param>
        /// <param name="value">can be null to reset property back to default.</param>
        void SetLayerProperty(string layer, object target, string property, object value);

        /// <summary>
        /// Get a property of a type on a target object (could be a section, a field, etc) from a layer.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="target"></param>
        /// <param name="property"></param>
        /// <returns>null if property is not defined</returns>
        object GetLayerProperty(string layer, object target, string property);

        /// <summary>
        /// Moves data from an older internal layout into the current one. Calling it when there is
        /// nothing to move has no effect.
        /// </summary>
        void Upgrade();
    }
}
