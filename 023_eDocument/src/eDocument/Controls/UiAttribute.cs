/*
 * Marks a property with an optional alias; the Obsolete attribute with error set makes any use of
 * it a compile error.
 */
namespace eDocument.Controls
{
    using System;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    [Obsolete("Used by eDocument v6, no longer in use.", error: true)]
    public class UiAttribute : Attribute
    {
        public string Alias { get; private set; }

        public UiAttribute()
        {
        }

        public UiAttribute(string alias)
        {
            Alias = alias;
        }
    }

}
