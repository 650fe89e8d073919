/*
 * Attribute for properties that holds one XSD annotation kind, defaulting to AppInfo; it is
 * limited to one per property and is inherited by overrides.
 */
using System;
// ReSharper disable CheckNamespace

namespace eDocument.DOM
{

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class XsdAnnotationAttribute: Attribute
    {
        public enum AnnotationType
        {
            Documentation, 
            AppInfo
        }

        public AnnotationType Type { get; set; }
        public XsdAnnotationAttribute()
        {
            this.Type = AnnotationType.AppInfo;
        }
    }
}
