
namespace eDocument.Controls
{
        /// <summary>
        /// Represents a class that conform to the new standards in fields prefilled from remote sources
        /// </summary>
        public interface IPrefillIntegration : IField, eDocument.Core.ICaptionable
        {
            bool IsExecutableDisabled { get; set; }
            /// <summary>
            /// Sets whether prefilled fields become read-only for the user.
            /// </summary>
            PrefillIntegrationLockMode LockMode { get; set; }
            /// <summary>
            /// When true the input fields are validated before the lookup is run.
            /// </summary>
            bool ValidateInput { get; set; }
            /// <summary>
            /// Null means no minimum security level is required.
            /// </summary>
            int? RequiredSecurityLevel { get; set; }
            
        }
}
