using System;
using eDocument.Controls;
using eDocument.Controls.Validators;
using eDocument.DOM;

namespace eDocument.Examples.Validation
{
    /// <summary>
    /// Accepts a number field whose value lies between MinValue and MaxValue, both included; an empty field is
    /// left to the required check.
    /// </summary>
    [Serializable]
    [Validator(Name = "ExampleValidator")]
    public class ExampleValidator : Validator
    {
        public NumberBox Field { get; set; }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public string ErrorMessage { get; set; }

        public override ValidateResult Validate(IValidateRequest request)
        {
            if (Field.IsEmpty(request.Model, request.ContainerIdentificator))
                return Valid();

            int value = Field.GetValue(request.Model, request.ContainerIdentificator);
            return value < MinValue || value > MaxValue ? Invalid(ErrorMessage, Field) : Valid();
        }
    }
}
