using System;
using eDocument.Core.Model;

namespace eDocument.Controls.Calculation
{
    /// <summary>
    /// Defines a division-operator. Used to divide two operands.
    /// </summary>
    [Serializable]
    public class DivisionOperator : Operator
    {
        public override string GetStringRepresentation(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
	        // The evaluator string has no padding; ToString adds spaces for display and debugging.
	        return "/";
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>The string representation of the operator.</returns>
        public override string ToString()
        {
            return " / ";
        }
    }
}
