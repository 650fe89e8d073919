using System;
using eDocument.Core.Model;

namespace eDocument.Controls.Calculation
{
    /// <summary>
    /// Defines a subtraction-operator.
    /// Used to subtract one operand from another.
    /// </summary>
    [Serializable]
    public class SubtractionOperator : Operator
    {
        public override string GetStringRepresentation(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
	        // The evaluator string has no padding; ToString adds spaces for display and debugging.
	        return "-";
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>The string representation of the operator.</returns>
        public override string ToString()
        {
            return " - ";
        }
    }
}
