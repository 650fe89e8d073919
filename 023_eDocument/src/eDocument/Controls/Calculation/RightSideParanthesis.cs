using System;
using eDocument.Core.Model;

namespace eDocument.Controls.Calculation
{
    /// <summary>
    /// Defines a right-side paranthesis.
    /// </summary>
    [Serializable]
    public class RightSideParanthesis : Paranthesis
    {
        public override string GetStringRepresentation(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
	        // The evaluator string and the display string are both the same ")".
	        return ")";
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>The string representation of the paranthesis.</returns>
        public override string ToString()
        {
            return ")";
        }
    }
}
