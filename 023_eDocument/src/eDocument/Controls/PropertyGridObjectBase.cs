/*
 * Shows a wrapped prefill core object in a property grid and writes each grid edit straight
 * through to that object. The grid reads and writes only the browsable properties, and each of
 * them forwards to the object held in CoreObject. Nothing is copied, so a change shows on the core
 * object at once. CoreObject must be set before any browsable property is read or written.
 */
using eDocument.Core;
using System;
using System.ComponentModel;

namespace eDocument.Controls
{
    public abstract class PropertyGridObjectBase<T> : IPropertyGridObject where T : class, IPrefillIntegration, IeDocumentCoreObject
    {
        /// <summary>
        /// Set only through CoreObject. An object that is not a T is stored as null.
        /// </summary>
        private T _coreObject = null;

        [Browsable(false)]
        public IeDocumentCoreObject CoreObject { get => _coreObject; set => _coreObject = value as T; }
        [Browsable(false)]
        public T PrefillIntegration { get { return _coreObject; } }

        [Browsable(true), Category("PrefillIntegration"), Description("Defines how locking of outputfields should occur.")]
        public PrefillIntegrationLockMode LockMode { get => PrefillIntegration.LockMode; set => PrefillIntegration.LockMode = value; }

        [Browsable(true), Category("PrefillIntegration")]
        public string Caption { get => PrefillIntegration.Caption; set => PrefillIntegration.Caption = value; }

        [Browsable(true), Category("PrefillIntegration"), Description("Defines which securitylevel the user must be authenticated with for the prefill to take place.")]
        public int? RequiredSecurityLevel { get => PrefillIntegration.RequiredSecurityLevel; set => PrefillIntegration.RequiredSecurityLevel = value; }

        /// <summary>
        /// Read-only. It shows the runtime type of the wrapped object, so a derived prefill class
        /// shows its own full name rather than T.
        /// </summary>
        [Browsable(true), Category("PrefillIntegration"), Description("Displays the full name of the prefill type.")]
        public string Type { get => PrefillIntegration.GetType().FullName; }

        /// <summary>
        /// Inverted mapping: setting IsActive to true writes false to IsExecutableDisabled, and the
        /// reverse.
        /// </summary>
        [Browsable(true), Category("PrefillIntegration"), Description("Determines wether the prefill is executed. Can be disabled to run only for specific roles.")]
        public bool IsActive { get => !PrefillIntegration.IsExecutableDisabled; set => PrefillIntegration.IsExecutableDisabled = !value; }

        [Browsable(true), Category("PrefillIntegration"), Description("Set to true if you require all input-fields to be valid before prefill is invoked.")]
        public bool ValidateInput { get => PrefillIntegration.ValidateInput; set => PrefillIntegration.ValidateInput = value; }
    }
}
