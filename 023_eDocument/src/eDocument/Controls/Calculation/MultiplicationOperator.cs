using System;
using eDocument.Core.Model;

namespace eDocument.Controls.Calculation
{
    /// <summary>
    /// Defines a multiplication-operator.
    /// </summary>
    [Serializable]
    public class MultiplicationOperator : Operator
    {
        public override string GetStringRepresentation(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
	        // The evaluator string has no padding; ToString adds spaces for display.
	        return "*";
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>The string representation of the operator.</returns>
        public override string ToString()
        {
            return " * ";
        }
    }
}
