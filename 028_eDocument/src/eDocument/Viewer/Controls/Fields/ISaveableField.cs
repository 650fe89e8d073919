namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Kept apart from IValidationable, so types that do not validate can still save a value.
    /// </summary>
    internal interface ISaveableField
    {
        // Save value of corresponding field or fieldContainer, typically used
        // when saving without validating.
        void SaveValue();
    }
}
