using System;

namespace eDocument.Core
{
    /// <summary>
    /// This attribute when set to class marks the custom command as needing a paid service module
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class LicenseRequiredAttribute : Attribute
    {
        /// <summary>
        /// Used to create an instance of the class
        /// </summary>
        /// <param name="moduleName">Name of the service module required for this entity</param>
        public LicenseRequiredAttribute(string moduleName)
        {
            ModuleName = moduleName;
        }

        /// <summary>
        /// Settable after construction, so the module name can differ from the one passed to the
        /// constructor.
        /// </summary>
        public String ModuleName { get; set; }
    }
}
