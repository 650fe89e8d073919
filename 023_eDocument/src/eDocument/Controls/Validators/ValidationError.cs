using System;
using eDocument.Core.Model;

namespace eDocument.Controls.Validators
{
    /// <summary>
    /// A validation error shown by rules: while its conditions make it visible, the field it
    /// belongs to is invalid, with the error's caption as the message.
    /// </summary>
    [Serializable]
    public class ValidationError : Validator
    {
        /// <summary>
        /// The field the error is reported on; its page is where the viewer shows the error.
        /// </summary>
        public InputField FieldToValidate { get; set; }

        /// <summary>The error text; the caption when none is given.</summary>
        public string Message { get; set; }

        /// <summary>A disabled error never reports.</summary>
        public bool Disabled { get; set; }

        public override ValidateResult Validate(IValidateRequest request)
        {
            if (Disabled || !EvaluateVisible(request.Model, request.ContainerIdentificator))
                return Valid();
            var result = Invalid(String.IsNullOrEmpty(Message) ? Caption : Message, FieldToValidate);
            result.Container = request.ContainerIdentificator;
            return result;
        }
    }
}
