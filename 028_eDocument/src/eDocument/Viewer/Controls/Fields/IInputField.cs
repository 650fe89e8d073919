namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// IConditionable and IFocusable already come through IField and IValidationable. Listing them
    /// again adds no members.
    /// </summary>
    internal interface IInputField : IField, IConditionable, IValidationable, IFocusable
    {
        /// <summary>
        /// Return corresponding input field.
        /// </summary>
        eDocument.Controls.InputField CoreInputField { get; }
        eDocument.Controls.IInput IInput { get; }

        /// <summary>
        /// Returns true if corresponding InputField is eanble (enabled=true
        /// and visible (visible=true).
        /// </summary>
        bool EvaluateEnabled();
    }
}
