namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Extends IFocusable, so every validated item also reports whether it can take focus.
    /// </summary>
    internal interface IValidationable : IFocusable
    {
        eDocument.Controls.ValidateResult Validate();

        /// <summary>
        /// The innerguid of the field which should get
        /// focus if this IValidationable returns false upon
        /// calling validate. Typically used to set focus
        /// to the first field that has an error.
        /// </summary>
        string GiveFocusToFieldWithInnerGuidOnError
        {
            get;
        }
    }
}
