namespace eDocument.Controls
{
    /// <summary>
    /// An object that can validate the data the model holds for it.
    /// </summary>
    public interface IValidationable
    {
        ValidateResult Validate(IValidateRequest request);
    }
}
