using eDocument.Controls;
using eDocument.Controls.Validators;
using System;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Base class for all validators.
    /// </summary>
    /// <typeparam name="T">The specific type of the validator.</typeparam>
    public abstract class ValidatorBuilder<T> where T : InputField
    {
        /// <summary>
        /// The builder keeps the caller's array rather than a copy. Every rule applies to every
        /// field in it, in array order.
        /// </summary>
        private readonly T[] _fields;

        /// <summary>
        /// Returns the field that are being validated.
        /// </summary>
        protected T[] Fields
        {
            get { return _fields; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorBuilder{T}"/> class.
        /// </summary>
        /// <param name="fields">The fields.</param>
        internal ValidatorBuilder(T[] fields)
        {
            _fields = fields;
        }
        /// <summary>
        /// Sets that the validator should be required.
        /// </summary>
        /// <param name="message">The message for the requried validator.</param>
        protected void SetRequired(string message)
        {
            // Passing null as the message keeps the field's default text, per the overloads' docs.
            foreach (T field in Fields)
            {
                field.Required = true;
                field.MessageMissingMandatoryInput = message;
            }
        }

        /// <summary>
        /// Adds a compare validator with the specified parameters.
        /// </summary>
        /// <param name="other">The other <see cref="IInput"/> field.</param>
        /// <param name="message">The error message.</param>
        /// <param name="comparisionOperator">The comparison operator.</param>
        protected void AddCompareValidator(IInput other, string message, ComparisonOperators comparisionOperator)
        {
            // One compare validator is added per field, each placed on that field's own page.
            foreach (T field in Fields)
            {
                // A field without a page throws here. Fields earlier in the array have already
                // received their validators by then.
                if (field.Parent == null)
                    throw new InvalidOperationException("The field's parent page must be set before validating it against other fields.");

                // OnlyValidateIfBothValuesExist means an empty side skips the comparison. Pair
                // this with IsRequired if a value must be present.
                CompareValidator comparer = new CompareValidator()
                {
                    LeftInput = (IInput)field,
                    RightInput = other,
                    OnlyValidateIfBothValuesExist = true,
                    ComparisonOperator = comparisionOperator,
                    ErrorMesage = message
                };
                field.Parent.AddField(comparer);
            }
        }
    }

    /// <summary>
    /// Builder class for implementing the fluent API
    /// </summary>
    public class InputValidatorBuilder : ValidatorBuilder<InputField>
    {
        /// <summary>
        /// This builder offers only IsRequired, which is common to every InputField.
        /// </summary>
        internal InputValidatorBuilder(InputField[] fields) : base(fields)
        {}

        /// <summary>
        /// Specifies that the field should be required.
        /// </summary>
        public InputValidatorBuilder IsRequired()
        {
            // The default required message is always used here; there is no overload that takes a
            // message.
            SetRequired(null);
            return this;
        }
    }

    /// <summary>
    /// Builder class for implementing the fluent API
    /// </summary>
    public class DateValidatorBuilder : ValidatorBuilder<DateBox>
    {
        internal DateValidatorBuilder(DateBox[] fields) : base(fields)
        { }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should be required. 
        /// </summary>
        /// <param name="msg">The error message or null to use the default message.</param>
        public DateValidatorBuilder IsRequired(string msg)
        {
            SetRequired(msg);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should be required. 
        /// </summary>
        public DateValidatorBuilder IsRequired()
        {
            return IsRequired(null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date earlier than <paramref name="time"/>
        /// </summary>
        /// <param name="time">The date and time.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public DateValidatorBuilder IsEarlierThan(System.DateTime time, string msg)
        {
            foreach (DateBox field in Fields)
            {
                // MessageIncorrectInputRange is a single field shared by all range bounds. The
                // message from the last bound set wins, including a null that restores the
                // default.
                field.MaxDate = time;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date earlier than <paramref name="time"/>
        /// </summary>
        /// <param name="time">The date and time.</param>
        public DateValidatorBuilder IsEarlierThan(System.DateTime time)
        {
            return IsEarlierThan(time, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date later than <paramref name="time"/>
        /// </summary>
        /// <param name="time">The date and time.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public DateValidatorBuilder IsLaterThan(System.DateTime time, string msg)
        {
            foreach (DateBox field in Fields)
            {
                // The same applies here: a later bound call overwrites the message set by an
                // earlier one.
                field.MinDate = time;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date later than <paramref name="time"/>
        /// </summary>
        /// <param name="time">The time.</param>
        public DateValidatorBuilder IsLaterThan(System.DateTime time)
        {
            return IsLaterThan(time, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date in the future.
        /// </summary>
        /// <param name="msg">The message.</param>
        public DateValidatorBuilder IsFutureDate(string msg)
        {
            foreach (DateBox field in Fields)
            {
                // The msg argument is not applied here; only the range is set.
                field.ValidDataRange = DateRange.Future;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date in the future.
        /// </summary>
        public DateValidatorBuilder IsFutureDate()
        {
            return IsFutureDate(null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date in the past.
        /// </summary>
        /// <param name="msg">The message.</param>
        public DateValidatorBuilder IsPastDate(string msg)
        {
            foreach (DateBox field in Fields)
            {
                // As with IsFutureDate, only the range is set.
                field.ValidDataRange = DateRange.Past;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a date in the past.
        /// </summary>
        public DateValidatorBuilder IsPastDate()
        {
            return IsPastDate(null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time before <paramref name="timeSpan"/>.
        /// </summary>
        /// <param name="timeSpan">The time span.</param>
        /// <param name="msg">The message.</param>
        public DateValidatorBuilder IsEarlierThan(System.TimeSpan timeSpan, string msg)
        {
            foreach (DateBox field in Fields)
            {
                // The TimeSpan is converted to a TimeSpanString, so it is stored the same way as
                // the TimeSpanString overload below.
                field.MaxRelativeDate = (TimeSpanString)timeSpan;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time before <paramref name="timeSpan"/>.
        /// </summary>
        /// <param name="timeSpan">The time span.</param>
        public DateValidatorBuilder IsEarlierThan(System.TimeSpan timeSpan)
        {
            return IsEarlierThan(timeSpan, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time before <paramref name="timeSpanString"/>.
        /// </summary>
        /// <param name="timeSpanString">The time span string.</param>
        /// <param name="msg">The message.</param>
        public DateValidatorBuilder IsEarlierThan(TimeSpanString timeSpanString, string msg)
        {
            foreach (DateBox field in Fields)
            {
                field.MaxRelativeDate = timeSpanString;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time before <paramref name="timeSpanString"/>.
        /// </summary>
        /// <param name="timeSpanString">The time span.</param>
        public DateValidatorBuilder IsEarlierThan(TimeSpanString timeSpanString)
        {
            return IsEarlierThan(timeSpanString, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time after <paramref name="timeSpan"/>.
        /// </summary>
        /// <param name="timeSpan">The time span.</param>
        /// <param name="msg">The message.</param>
        public DateValidatorBuilder IsLaterThan(System.TimeSpan timeSpan, string msg)
        {
            foreach (DateBox field in Fields)
            {
                // The relative lower bound is set separately from MinDate, so absolute and
                // relative bounds can both be set on one field.
                field.MinRelativeDate = (TimeSpanString)timeSpan;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time after <paramref name="timeSpan"/>.
        /// </summary>
        /// <param name="timeSpan">The time span.</param>
        public DateValidatorBuilder IsLaterThan(System.TimeSpan timeSpan)
        {
            return IsLaterThan(timeSpan, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time after <paramref name="timeSpanString"/>.
        /// </summary>
        /// <param name="timeSpanString">The time span string.</param>
        /// <param name="msg">The message.</param>
        public DateValidatorBuilder IsLaterThan(TimeSpanString timeSpanString, string msg)
        {
            foreach (DateBox field in Fields)
            {
                field.MinRelativeDate = timeSpanString;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a time after <paramref name="timeSpanString"/>.
        /// </summary>
        /// <param name="timeSpanString">The time span.</param>
        public DateValidatorBuilder IsLaterThan(TimeSpanString timeSpanString)
        {
            return IsLaterThan(timeSpanString, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value smaller than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public DateValidatorBuilder IsLessThan(DateBox other, string message)
        {
            // Date comparisons against another box are delegated to compare validators on the
            // page, unlike the fixed bounds above, which are stored on the field.
            AddCompareValidator(other, message, ComparisonOperators.LessThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value smaller than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        public DateValidatorBuilder IsLessThan(DateBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.LessThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value larger than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public DateValidatorBuilder IsGreaterThan(DateBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.GreaterThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value larger than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        public DateValidatorBuilder IsGreaterThan(DateBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.GreaterThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value smaller than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public DateValidatorBuilder IsLessThanOrEqual(DateBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.LessThanOrEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value smaller than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        public DateValidatorBuilder IsLessThanOrEqual(DateBox other)
        {
            return IsLessThanOrEqual(other, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value larger than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public DateValidatorBuilder IsGreaterThanOrEqual(DateBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.GreaterThanOrEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value larger than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        public DateValidatorBuilder IsGreaterThanOrEqual(DateBox other)
        {
            return IsGreaterThanOrEqual(other, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public DateValidatorBuilder EqualTo(DateBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.EqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox" /> to compare with.</param>
        public DateValidatorBuilder EqualTo(DateBox other)
        {
            return EqualTo(other, null);
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value not equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public DateValidatorBuilder NotEqualTo(DateBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.NotEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="DateBox"/> should have a value not equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="DateBox"/> to compare with.</param>
        public DateValidatorBuilder NotEqualTo(DateBox other)
        {
            return NotEqualTo(other, null);
        }
    }

    /// <summary>
    /// Builder class for implementing the fluent API
    /// </summary>
    public class TextValidatorBuilder : ValidatorBuilder<TextBox>
    {
        /// <summary>
        /// The params keyword lets this builder be built from single fields inside the library.
        /// </summary>
        internal TextValidatorBuilder(params TextBox[] field) : base(field)
        { }

        /// <summary>
        /// Specifies that the <see cref="TextBox"/> should not be empty.
        /// </summary>
        /// <param name="msg">The error message or null to use the default message.</param>
        public TextValidatorBuilder IsRequired(string msg)
        {
            SetRequired(msg);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="TextBox"/> should not be empty.
        /// </summary>
        public TextValidatorBuilder IsRequired()
        {
            return IsRequired(null);
        }

        /// <summary>
        /// Specifies that the <see cref="TextBox"/> should have a value equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="TextBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public TextValidatorBuilder EqualTo(TextBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.EqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="TextBox"/> should have a value not equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="TextBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public TextValidatorBuilder NotEqualTo(TextBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.NotEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="TextBox"/> should have a value equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="TextBox" /> to compare with.</param>
        public TextValidatorBuilder EqualTo(TextBox other)
        {
            return EqualTo(other, null);
        }

        /// <summary>
        /// Specifies that the <see cref="TextBox"/> should have a value not equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="TextBox" /> to compare with.</param>
        public TextValidatorBuilder NotEqualTo(TextBox other)
        {
            return NotEqualTo(other, null);
        }
    }

    /// <summary>
    /// Builder class for implementing the fluent API
    /// </summary>
    public class NumberValidatorBuilder : ValidatorBuilder<NumberBox>
    {
        internal NumberValidatorBuilder(NumberBox[] field) : base(field)
        { }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should not be empty.
        /// </summary>
        public NumberValidatorBuilder IsRequired()
        {
            return IsRequired(null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should not be empty.
        /// </summary>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder IsRequired(string msg)
        {
            SetRequired(msg);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number smaller than <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The number the accepted value must be smaller than.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder IsLessThan(int value, string msg)
        {
            foreach (NumberBox field in Fields)
            {
                // The bounds are integers, so "less than" is stored as an inclusive maximum one
                // lower. IsLessThan(10) sets MaxValue to 9.
                field.MaxValue = value - 1;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number smaller than <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The number the accepted value must be smaller than.</param>
        public NumberValidatorBuilder IsLessThan(int value)
        {
            return IsLessThan(value, null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number smaller than or equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The highest accepted value.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder IsLessThanOrEqual(int value, string msg)
        {
            foreach (NumberBox field in Fields)
            {
                field.MaxValue = value;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number smaller than or equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The highest accepted value.</param>
        public NumberValidatorBuilder IsLessThanOrEqual(int value)
        {
            return IsLessThanOrEqual(value, null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number greater than <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The number the accepted value must be greater than.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder IsGreaterThan(int value, string msg)
        {
            foreach (NumberBox field in Fields)
            {
                // In the same way, IsGreaterThan(5) sets MinValue to 6.
                field.MinValue = value + 1;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number greater than <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The number the accepted value must be greater than.</param>
        public NumberValidatorBuilder IsGreaterThan(int value)
        {
            return IsGreaterThan(value, null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number greater than or equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The smallest accepted value.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder IsGreaterThanOrEqual(int value, string msg)
        {
            foreach (NumberBox field in Fields)
            {
                field.MinValue = value;
                field.MessageIncorrectInputRange = msg;
            }
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should contain a number greater than or equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The smallest accepted value.</param>
        public NumberValidatorBuilder IsGreaterThanOrEqual(int value)
        {
            return IsGreaterThanOrEqual(value, null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The integer to check if equal to.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder EqualTo(int value, string msg)
        {
            // The first call passes no message. The second call overwrites it with msg, so the
            // message ends as msg. EqualTo(7) gives MinValue = MaxValue = 7.
            IsLessThanOrEqual(value);
            return IsGreaterThanOrEqual(value, msg);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The integer to check if equal to.</param>
        public NumberValidatorBuilder EqualTo(int value)
        {
            return EqualTo(value, null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value not equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The integer to check if not equal to.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder NotEqualTo(int value, string msg)
        {
            IsLessThanOrEqual(value - 1);
            return IsGreaterThanOrEqual(value + 1, msg);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value not equal to <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The integer to check if not equal to.</param>
        public NumberValidatorBuilder NotEqualTo(int value)
        {
            return NotEqualTo(value, null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value smaller than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public NumberValidatorBuilder IsLessThan(NumberBox other, string message)
        {
            // A box-to-box comparison adds a page-level compare validator instead of setting
            // MinValue or MaxValue.
            AddCompareValidator(other, message, ComparisonOperators.LessThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value smaller than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox" /> to compare with.</param>
        public NumberValidatorBuilder IsLessThan(NumberBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.LessThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value larger than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public NumberValidatorBuilder IsGreaterThan(NumberBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.GreaterThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value larger than <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox" /> to compare with.</param>
        public NumberValidatorBuilder IsGreaterThan(NumberBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.GreaterThan);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value smaller than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public NumberValidatorBuilder IsLessThanOrEqual(NumberBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.LessThanOrEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value smaller than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        public NumberValidatorBuilder IsLessThanOrEqual(NumberBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.LessThanOrEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value larger than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public NumberValidatorBuilder IsGreaterThanOrEqual(NumberBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.GreaterThanOrEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value larger than or equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        public NumberValidatorBuilder IsGreaterThanOrEqual(NumberBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.GreaterThanOrEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public NumberValidatorBuilder EqualTo(NumberBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.EqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        public NumberValidatorBuilder EqualTo(NumberBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.EqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value not equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        /// <param name="message">The error message.</param>
        public NumberValidatorBuilder NotEqualTo(NumberBox other, string message)
        {
            AddCompareValidator(other, message, ComparisonOperators.NotEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should have a value not equal to <paramref name="other"/>.
        /// </summary>
        /// <param name="other">The other <see cref="NumberBox"/> to compare with.</param>
        public NumberValidatorBuilder NotEqualTo(NumberBox other)
        {
            AddCompareValidator(other, null, ComparisonOperators.NotEqualTo);
            return this;
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should be strictly between <paramref name="startValue"/> and <paramref name="endValue"/>.
        /// </summary>
        /// <param name="startValue">The lower bound, not accepted itself.</param>
        /// <param name="endValue">The upper bound, not accepted itself.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder BetweenExclusive(int startValue, int endValue, string msg)
        {
            // The exclusive bounds are converted to inclusive ones. BetweenExclusive(0, 10)
            // accepts 1 through 9. The message comes from the second call only.
            IsLessThan(endValue);
            return IsGreaterThan(startValue, msg);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should be strictly between <paramref name="startValue"/> and <paramref name="endValue"/>.
        /// </summary>
        /// <param name="startValue">The lower bound, not accepted itself.</param>
        /// <param name="endValue">The upper bound, not accepted itself.</param>
        public NumberValidatorBuilder BetweenExclusive(int startValue, int endValue)
        {
            return BetweenExclusive(startValue, endValue, null);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should be between or equal to <paramref name="startValue"/> and <paramref name="endValue"/>.
        /// </summary>
        /// <param name="startValue">The smallest accepted value.</param>
        /// <param name="endValue">The highest accepted value.</param>
        /// <param name="msg">The error message or null to use the default message.</param>
        public NumberValidatorBuilder BetweenInclusive(int startValue, int endValue, string msg)
        {
            // The message is taken from the second call, as in EqualTo.
            IsLessThanOrEqual(endValue);
            return IsGreaterThanOrEqual(startValue, msg);
        }

        /// <summary>
        /// Specifies that the <see cref="NumberBox"/> should be between or equal to <paramref name="startValue"/> and <paramref name="endValue"/>.
        /// </summary>
        /// <param name="startValue">The smallest accepted value.</param>
        /// <param name="endValue">The highest accepted value.</param>
        public NumberValidatorBuilder BetweenInclusive(int startValue, int endValue)
        {
            return BetweenInclusive(startValue, endValue, null);
        }
    }
}
