using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Controls
{
    /// <summary>
    /// Result of field validation events
    /// </summary>
    public sealed class ValidateResult
    {
        private bool isValid;
        /// <summary>
        /// Is validation valid?
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }

        /// <summary>
        /// Walks forward from this result and is false as soon as any result is invalid. For A
        /// valid, B invalid, C valid, A and B give false and C gives true. Recursion depth equals
        /// the number of results that follow.
        /// </summary>
        public bool IsValidChain {
            get
            {
                if (!IsValid)
                    return false;

                if (NextResult != null)
                    return NextResult.IsValidChain;

                return true;
            }
        }

        /// <summary>
        /// Target field identification it is relative path
        /// </summary>
        public IFieldIdentificator Container { get; set; }

        private string errorMessage;
        /// <summary>
        /// Errror message to present to the user or null
        /// </summary>
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
        private Field _field;
        /// <summary>
        /// fied object
        /// </summary>
        public Field Field
        {
            get { return _field; }
            set
            {
                _field = value;
                // Page tracks the field's parent only when a field is assigned. Assigning null
                // leaves the previous Page in place.
                if (_field != null)
                    Page = _field.Parent;
            }
        }

        /// <summary>
        /// Gets or sets owner page?
        /// </summary>
        public Section Page { get; set; }

        public ValidateResult NextResult { get; private set; }
        private ValidateResult PreviousResult { get; set; }

        /// <summary>
        /// result must not be null because it is dereferenced. The appended result is returned, so
        /// calls can be strung together. Any earlier NextResult is replaced and keeps its own
        /// PreviousResult link.
        /// </summary>
        internal ValidateResult ChainResult(ValidateResult result)
        {
            NextResult = result;
            result.PreviousResult = this;
            return result;
        }

        internal ValidateResult FirstResult
        {
            get
            {
                // Walks back to the head of the chain. For A then B then C, C gives A and A gives
                // itself.
                var first = this;
                while (first.PreviousResult != null)
                    first = first.PreviousResult;
                return first;
            }

        }

        /// <summary>
        /// Represents valid result
        /// </summary>
        public static readonly ValidateResult Valid = new ValidateResult(true);

        /// <summary>
        /// Creates new instnace of validate result
        /// </summary>
        public ValidateResult() { }

        /// <summary>
        /// Creates new instnace of validate result
        /// </summary>
        /// <param name="isValid">Sets validation state</param>
        public ValidateResult(bool isValid)
        {
            IsValid = isValid;
        }

        /// <summary>
        /// Implicit converts the validate result to bool
        /// </summary>
        /// <param name="validateResult">ValidateResult to convert</param>
        /// <returns>Result of validation</returns>
        public static implicit operator bool(ValidateResult validateResult)
        {
            // A null ValidateResult throws NullReferenceException when converted to bool.
            return validateResult.IsValid;
        }

        /// <summary>
        /// gets or sets error resource string to be loaded on presentation layer
        /// </summary>
        public string ErrorResource { get; set; }

    }
}
