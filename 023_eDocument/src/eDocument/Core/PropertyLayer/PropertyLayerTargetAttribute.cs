using System;

namespace eDocument.Core.PropertyLayer
{
    /// <summary>
    /// Marks a class whose properties carry PropertyLayer aspects; the class implements
    /// IPropertyLayerTarget to hand out the storage the layered values live in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class PropertyLayerTargetAttribute : Attribute
    {
    }
}
