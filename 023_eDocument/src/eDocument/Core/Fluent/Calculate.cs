using System;
using System.Collections;
using System.Linq;
using eDocument.Controls;
using eDocument.Controls.Calculation;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Represents a fluent API for setting up calculations.
    /// </summary>
    public class Calculate
    {
        /// <summary>
        /// Default setting for where calculations get added: if false (default) they are added to the Page indicated by the output number,
        /// if true each new calculation is added to the <see cref="IEDocumentParent"/> at the page by setting this property to <see langword="true"/>.
        /// </summary>
        internal static bool AddCalculationsToForm { get; set; }

        /// <summary>
        /// Starts a new calculation, to where the output will be written (the result container of the calculation)
        /// </summary>
        /// <param name="number">The number controls to put the result into.</param>
        /// <returns>Returns me a new instance of <see cref="CalculateBuilderFrom"/>.</returns>
        public static CalculateBuilderFrom Into(params NumberBox[] number)
        {
            // Outputs are required up front; an empty list would make a calculation with nothing
            // to write.
            if (number == null) throw new ArgumentNullException(nameof(number));
            if (number.Length == 0) throw new ArgumentException("Must set at least one output", nameof(number));

            return new CalculateBuilderFrom(number);
        }

        /// <summary>
        /// Represents the operands builder step.
        /// </summary>
        public class CalculateBuilderFrom
        {
            private readonly NumberBox[] _number;
            private Controls.Calculation.Calculation _calculation;

            internal Controls.Calculation.Calculation Calculation => _calculation;

            internal CalculateBuilderFrom(params NumberBox[] number)
            {
                _number = number;
            }

            /// <summary>
            /// Begins to set up operands (IE: sums, counts, averages etc).
            /// </summary>
            /// <param name="number">One of the numbers to use in the calculation.</param>
            /// <returns></returns>
            public CalculateBuilderInfo From(NumberBox number)
            {
                if (number == null)
                    throw new ArgumentNullException(nameof(number));

                // A number that is not in a calculation yet starts a new one with itself as the
                // first unit; later numbers that already belong to one reuse it.
                if (number.CurrentCalculation == null)
                {
                    if (number.ParentPanel == null)
                        throw new ArgumentException(
                            $"the number isn't part of any calculation and isn't contained by a panel.", nameof(number));

                    var cal = new Controls.Calculation.Calculation();
                    // The calculation is attached to the number's page, or to the document when
                    // the global switch is on, so a page is required.
                    if (number.Parent == null)
                        throw new ArgumentException("the number must be added to a page before it can be added to a calculation.");

                    if (AddCalculationsToForm)
                        number.ParentEDocument.Calculations.Add(cal);
                    else
                        number.Parent.AddField(cal);

                    // Only the first operand is added here; further units are added elsewhere.
                    cal.CalculationUnits = new ArrayList { new Number(number) };
                    number.CurrentCalculation = cal;
                }

                _calculation = number.CurrentCalculation;
                // Outputs are replaced, not added, so a second Into(...).From(x) on the same
                // calculation overwrites the earlier outputs.
                _calculation.OutputFields.Clear();
                _calculation.OutputFields.AddRange(_number);

                return new CalculateBuilderInfo(this);
            }
        }
    }

    /// <summary>
    /// Represents additional options to the <see cref="Controls.Calculation.Calculation"/>
    /// </summary>
    public class CalculateBuilderInfo
    {
        private readonly Calculate.CalculateBuilderFrom _calculateBuilder;

        internal CalculateBuilderInfo(Calculate.CalculateBuilderFrom calculateBuilderFrom)
        {
            _calculateBuilder = calculateBuilderFrom;
        }

        /// <summary>
        /// The underlying calculation.
        /// </summary>
        public Controls.Calculation.Calculation Calculation =>
            _calculateBuilder.Calculation;

        /// <summary>
        /// Sets a value on <see cref="Controls.Calculation.Calculation.Absolute"/>, with <see langword="true"/> as the argument.
        /// </summary>
        /// <returns>Returns me = this.</returns>
        public CalculateBuilderInfo Absolute()
        {
            _calculateBuilder.Calculation.Absolute = true;
            return this;
        }

        /// <summary>
        /// Sets a value on <see cref="Controls.Calculation.Calculation.DelayCalculation"/>, with <see langword="false"/> as the argument.
        /// </summary>
        /// <returns></returns>
        public CalculateBuilderInfo Immediate()
        {
            // Immediate only clears the delay flag; nothing in this builder sets it back to true.
            _calculateBuilder.Calculation.DelayCalculation = false;
            return this;
        }

        /// <summary>
        /// Sets a value on <see cref="Controls.Calculation.Calculation.Precision"/>
        /// </summary>
        /// <param name="precision">Set with precision information.</param>
        /// <returns>Returns me = this.</returns>
        public CalculateBuilderInfo Precision(int precision)
        {
            _calculateBuilder.Calculation.Precision = precision;
            return this;
        }

        /// <summary>
        /// Implicit casting to an underlying <see cref="Controls.Calculation.Calculation"/>.
        /// </summary>
        /// <param name="calculateBuilderInfo">The info interface to cast from.</param>
        public static implicit operator Controls.Calculation.Calculation(CalculateBuilderInfo calculateBuilderInfo)
        {
            return calculateBuilderInfo.Calculation;
        }
    }
}
