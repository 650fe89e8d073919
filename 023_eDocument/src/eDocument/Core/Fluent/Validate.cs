using eDocument.Controls;
using System;
#pragma warning disable S4144 // Methods should not have identical implementations. Reason: that is actually completely OK.
namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Class for sending input fields to validate using the fluent API.
    /// </summary>
    public class Validate
    {
        /// <summary>
        /// Creates a new builder for validating <see cref="TextBox"/> objects.
        /// </summary>
        /// <param name="text">One or more <see cref="TextBox"/> objects that will be validated.</param>
        public static TextValidatorBuilder That(params TextBox[] text)
        {
            // Only the text overload rejects an empty array. The other overloads accept one and
            // build a builder that changes nothing.
            if (text == null)
                throw new ArgumentNullException(nameof(text));
            if (text.Length == 0)
                throw new ArgumentException("input cannot be empty array", nameof(text));

            return new TextValidatorBuilder(text);
        }

        /// <summary>
        /// Create a new builder for validating <see cref="NumberBox"/> objects.
        /// </summary>
        /// <param name="number">One or more <see cref="NumberBox"/> objects that will be validated.</param>
        public static NumberValidatorBuilder That(params NumberBox[] number)
        {
            if (number == null)
                throw new ArgumentNullException(nameof(number));

            return new NumberValidatorBuilder(number);
        }

        /// <summary>
        /// Create a new builder for validating <see cref="DateBox"/> objects.
        /// </summary>
        /// <param name="date">One or more <see cref="DateBox"/> objects that will be validated.</param>
        public static DateValidatorBuilder That(params DateBox[] date)
        {
            if (date == null)
                throw new ArgumentNullException(nameof(date));

            return new DateValidatorBuilder(date);
        }

        /// <summary>
        /// Create a new builder for validating any kind of <see cref="InputField"/> object.
        /// </summary>
        /// <param name="fields">One or more <see cref="InputField"/> objects that will be validated.</param>
        public static InputValidatorBuilder That(params InputField[] fields)
        {
            if (fields == null)
                throw new ArgumentNullException(nameof(fields));

            return new InputValidatorBuilder(fields);
        }
    }
}
#pragma warning restore S4144
