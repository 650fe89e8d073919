/*
 * Checks that ExampleValidator rejects a number above its range. A NumberBox is given 200 while
 * MaxValue is 100, and the result must be invalid and carry both the field and the configured
 * error message.
 */
using System.Security.AccessControl;
using System.Runtime.CompilerServices;
using eDocument.Core.Fluent;
using eDocument.Examples.Validation;
using NUnit.Framework;
using Shouldly;
using eDocument.Controls;
using eDocument.Controls.Validators;
using eDocument.DOM;
using System.Drawing.Design;

namespace eDocument.Examples.UnitTesting
{
    [TestFixture]
    public class ExampleValidatorTests
    {
        [Test]
        public void Given_invalid_value_then_validator_should_return_invalid()
        {
            var nbField = new NumberBox();

            var validator = new ExampleValidator
                                {
                                    ErrorMessage = "Ugyldig verdi",
                                    Field = nbField,
                                    MaxValue = 100,
                                    MinValue = 0
                                };

            var modelBuilder = new ModelBuilder();
            modelBuilder.SetValue(nbField, 200); // Set the value, overflowing the MaxValue

            // The request validates the builder's model in mandatory mode; the remaining arguments
            // are left null for this test.
            var request = new ValidateRequest(ValidationMode.Mandatory, modelBuilder.Model, null, null, null);

            var result = validator.Validate(request);

            result.IsValid.ShouldBe(false);
            result.Field.ShouldBe(nbField);
            result.ErrorMessage.ShouldBe("Ugyldig verdi");
        }
    }
}
