using System;

namespace eDocument.Designer.Dialogs
{
    /// <summary>
    /// Summary description for PublishWizzardOperationEnum
    /// </summary>
    public enum PublishWizardOperation
    {
        /// <summary>
        /// These values are set explicitly, so other code that compares them depends on them
        /// staying the same.
        /// </summary>
        Template = 2,
        Version = 3,
        
    }
}
