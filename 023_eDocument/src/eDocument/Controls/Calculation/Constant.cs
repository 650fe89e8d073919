using System;
using eDocument.Core.Model;

namespace eDocument.Controls.Calculation
{
    /// <summary>
    /// Defines a constant calculation-unit.
    /// </summary>
    /// <typeparam name="T">The type of the constant.</typeparam>
    [Serializable]
    public class Constant<T> : CalculationUnit
    {
        /// <summary>
        /// The value is fixed at construction.
        /// </summary>
        private readonly T _value;

        /// <summary>
        /// Gets the value fo the constant.
        /// </summary>
        public T Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Creates a new constant.
        /// </summary>
        /// <param name="value">The value of the constant.</param>
        public Constant(T value)
        {
            _value = value;
        }

        public override string GetStringRepresentation(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
	        // The value is independent of row and model. It is formatted with the current culture,
	        // so a double may print with a decimal comma.
	        return ToString();
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>The string representation of the constant.</returns>
        public override string ToString()
        {
            return _value.ToString();
        }
    }
}
