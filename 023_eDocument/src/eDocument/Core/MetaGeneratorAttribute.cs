/*
 * Class-only attribute with an optional settable Name; subclasses inherit it by default, and a
 * class can carry only one.
 */
using System;

namespace eDocument.Core
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MetaGeneratorAttribute : System.Attribute
    {
        public string Name { get; set; }

        public MetaGeneratorAttribute()
        {
        }
    }
}
