using eDocument.Controls;
using System;

namespace eDocument.Core.JsonSerializer
{
    /// <summary>
    /// This attribute is used in the json-serializer in belbeVex.Core and will mark all properties
    /// having it so that they can be serialized (and/or) deserialized.
    /// </summary>
#pragma warning disable S3879 // Reason: convenient
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public sealed class JsonSerializableAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the JsonSerializableAttribute class.
        /// </summary>
        /// <param name="propertyName">The name the property is serialized under.</param>
        /// <param name="mode">The serialization modes the property is serialized in.</param>
        public JsonSerializableAttribute(string propertyName, JsonSerializeContext.Mode mode = JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)
        {
            // A null name is rejected because the name becomes the JSON key.
            PropertyName = propertyName ?? throw new ArgumentNullException(nameof(propertyName));
            // The default mode sets both the Designer and Viewer flags, so the property is written
            // in both modes unless narrowed.
            Mode = mode;
        }

        /// <summary>
        /// Sets or gets property name that will be serialized after its delarative
        /// position.
        /// </summary>
        internal string PropertyName
        {
            get;
        }

        /// <summary>
        /// Indicates which serialization mode (viewer/designer/theme) the property will be serialized in.
        /// </summary>
        public JsonSerializeContext.Mode Mode
        {
            get;
        }

        /// <summary>
        /// Sets or gets if the property a initilization property for
        /// a parent property (only be deserialized).
        /// </summary>
        public bool IsInit
        {
            // An IsInit property is only read back and never written out, according to the
            // summary.
            get;
            set;
        }

        /// <summary>
        /// Indicates if the property overrides its parent's property.
        /// </summary>
        public bool IsOverride
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the default value of the property.
        /// </summary>
        public object DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the property should be serialized
        /// if it has its default value. Defaults to false.
        /// </summary>
        public bool SerializeDefault
        {
            // When this is false, a value equal to DefaultValue is left out of the output.
            get;
            set;
        }
    }
#pragma warning restore S3879
}
