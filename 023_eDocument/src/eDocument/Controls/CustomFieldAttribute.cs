using System;

namespace eDocument.Controls
{
    /// <summary>
    /// Defines a custom field on a distribution type
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class CustomFieldAttribute : Attribute
    {
        private string _displayName;
        /// <summary>
        /// Null means the field has no dedicated designer display type.
        /// </summary>
        private System.Type _propertyGridType;

        /// <summary>
        /// Optional type that controls the designer display
        /// </summary>
        public System.Type PropertyGridType
        {
            get { return _propertyGridType; }
            set { _propertyGridType = value; }
        }

        /// <summary>
        /// Human readable name for the field
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Constructor for sub-types defining support for custom fields
        /// </summary>
        /// <param name="displayName">
        /// Human readable name for the field
        /// </param>
        /// <param name="propertyGridType">
        /// Optional type that controls the designer display
        /// </param>
        public CustomFieldAttribute(string displayName, Type propertyGridType)
        {
            // Both values are stored without checks, so a null display name makes ToString return
            // null.
            _displayName = displayName;
            _propertyGridType = propertyGridType;
        }

        /// <summary>
        /// Returns the display name so lists showing the attribute present the readable name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
