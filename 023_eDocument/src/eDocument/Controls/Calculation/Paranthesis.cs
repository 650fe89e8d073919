using System;

namespace eDocument.Controls.Calculation
{
    /// <summary>
    /// Defines an abstract paranthesis.
    /// </summary>
    [Serializable]
    public abstract class Paranthesis : CalculationUnit
    {
    }
}
