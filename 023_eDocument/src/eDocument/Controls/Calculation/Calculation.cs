/*
 * Evaluates an arithmetic expression built from an ordered list of units (numbers read from input
 * fields, constants, operators and parentheses) and writes the formatted result into every output
 * field. UpdateOutputFields is the main path: GetExpression turns the units into a string for the
 * current row or container, ExpressionEval computes it, and Precision and Absolute shape the text
 * that is stored. Date calculations skip the expression and return the whole-day difference of two
 * date fields. Validate re-runs the evaluation and compares it with the submitted output values.
 * JsonSerialize and JsonDeserialize convert between the unit list and a flat expression string,
 * and field references are resolved after the form has been read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.Controls.Validators;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using eDocument.Core.PrefillExecution;
using System.Text;
using eDocument.Controls.Calculation.ExpressionEvaluation;

namespace eDocument.Controls.Calculation
{
	/// <summary>
	/// A calculation. Calculations calculates a number from input-fields and stores the result in the output-field/fields.
	/// </summary>
	[Serializable]
    public partial class Calculation : JavaScriptLogic, IInputOutput, IExecutable, IValidator, IConditionable, ICaptionable, IValidationable, INonVisual
    {
        /// <summary>
        /// Always false, so this executable never reports itself as disabled.
        /// </summary>
        public bool IsExecutableDisabled => false;
        public int? RequiredSecurityLevel { get; }

        /// <summary>
        /// The enum used to specify the type of the calculation. Either number or date.
        /// </summary>
        public enum CalculationType
        {
            /// <summary> Indicates that the calculation is a number calculation. </summary>
            Number,
            /// <summary> Indicates that the calculation is a date calculation. </summary>
            Date
        }

        /// <summary>
        /// Number of decimal places allowed in the formatted result and in the rounding used by
        /// Validate.
        /// </summary>
        private int precision;
        /// <summary>
        /// When true, UpdateOutputFields does not calculate while any Number unit is empty.
        /// </summary>
        private bool delayCalculation;
        private bool _absolute;
        /// <summary>
        /// Backing list for CalculationUnits, used only while Parent is null; once a parent exists,
        /// the list is kept through GetPropertyValue/SetPropertyValue instead.
        /// </summary>
        private ArrayList _calculationUnits;

        /// <summary>
        /// Gets or sets the caption of the field.
        /// </summary>
        [Localizable(IsLocalized = false)]
        public override string Caption
        {
            get { return base.Caption; }
            set { base.Caption = value; }
        }

        /// <summary>
        /// Gets the source fields of all input calculation units.
        /// </summary>
        public override ArrayList SourceFields
        {
            get
            {
                // An explicitly set, non-empty base list takes priority over fields derived from
                // the units.
                if ((base.SourceFields != null && base.SourceFields.Count != 0))
                {
                    return base.SourceFields;
                }
                else
                {
                    ArrayList sourceFields = new ArrayList();
                    for (int i = 0; i < CalculationUnits.Count; i++)
                    {
                        // Side effect of the getter: a raw NumberBox in the unit list is replaced
                        // in place by a Number wrapping it, so later passes and other methods see
                        // only Number units.
                        if (CalculationUnits[i] is NumberBox)
                        {
                            Number calculationNumber = new Number((IInput)CalculationUnits[i]);
                            CalculationUnits[i] = calculationNumber;
                        }

                        if (CalculationUnits[i] is Number)
                        {
                            Number number = (Number)CalculationUnits[i];
                            // Number units without a source field add nothing, so the result can
                            // be shorter than the count of Number units.
                            if (number.SourceField != null)
                            {
                                sourceFields.Add(number.SourceField);
                            }
                        }
                    }
                    return sourceFields;
                }
            }
        }

		/// <summary>
        /// Gets or sets the calculation units that this Calculation is composed of
        /// </summary>
        public ArrayList CalculationUnits
        {
            get
            {
                // Without a parent the list lives in a private field; it is created on first read
                // so callers never get null here.
                if (Parent == null)
                {
                    if (_calculationUnits == null)
                        _calculationUnits = new ArrayList();

                    return _calculationUnits;
                }

                // With a parent the list is stored as a named property and created lazily, so the
                // same ArrayList instance is returned on each read until it is replaced.
                if (GetPropertyValue("CalculationUnits") == null)
                {
                    SetPropertyValue("CalculationUnits", new ArrayList());
                }
                return (ArrayList)GetPropertyValue("CalculationUnits");
            }
            set
            {
                // Without a parent the value goes to both the private field and the property
                // store, so it is still present if a parent is attached later.
                if (Parent == null)
                    _calculationUnits = value;

                SetPropertyValue("CalculationUnits", value);
            }
        }

        /// <summary>
        /// Gets or sets whether the calculation should be delayed until it has been executed or not.
        /// </summary>
        public bool DelayCalculation { get => delayCalculation; set => delayCalculation = value; }
        /// <summary>
        /// Gets or sets the precision on the output.
        /// </summary>
        public int Precision { get => precision; set => precision = value; }
        /// <summary>
        /// Should calculation result in absolute value
        /// </summary>
        public bool Absolute { get => _absolute; set => _absolute = value; }

        /// <summary>
        /// Clones the field.
        /// </summary>
        /// <returns>A cloned object.</returns>
        public override Field Clone()
        {
            Calculation calc = new Calculation();
            CopyTo(calc);
            return calc;
        }

        public override void CopyTo(Field to)
        {
            // Base properties are copied first, then the calculation settings and a new unit list
            // of the same length.
            base.CopyTo(to);
            Calculation calc = (Calculation)to;
            calc.DelayCalculation = DelayCalculation;
            calc.Precision = Precision;
            calc.Absolute = Absolute;
            calc.CalculationUnits = new ArrayList(CalculationUnits.Count);
            for (int i = 0; i < CalculationUnits.Count; i++)
            {
                // Number units are not carried over: their slot is filled with null, so operators,
                // constants and parentheses keep their original positions in the copy.
                if (CalculationUnits[i] is Number)
                {
                    calc.CalculationUnits.Add(null);
                }
                else
                {
                    calc.CalculationUnits.Add(CalculationUnits[i]);
                }
            }
        }

        /// <summary>
        /// Builds the text that ExpressionEval parses by joining each unit's string form for the
        /// given model and container; an empty unit list becomes "0".
        /// </summary>
        private string GetExpression(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            StringBuilder expressionBuilder = new StringBuilder();

			if (CalculationUnits != null && CalculationUnits.Count != 0)
			{
				// Row summing applies only when this calculation is outside any repeating panel
				// and all of its referenced inputs share one repeating container.
				if (!IsRepeatingPanelContained() && AllInputsAreContainedInSameRepeatingPanel(out var repeatingPanel))
				{
					var rows = repeatingPanel.GetRows(model, containerIdentificator, true)?.ToArray();
					if (rows != null && rows.Any())
					{
						// Each row gets its own bracketed copy of the whole expression, joined by
						// '+'; for units a*b over two rows this gives "(a1*b1)+(a2*b2)+" before
						// the trailing '+' is removed.
						foreach (var row in rows)
						{
							if (CalculationUnits != null && CalculationUnits.Count != 0)
							{
								expressionBuilder.Append("(");
								foreach (CalculationUnit unit in CalculationUnits)
								{
									var calcString = unit.GetStringRepresentation(model, row);
									expressionBuilder.Append(calcString);
								}

								expressionBuilder.Append(")+");
							}
						}

						// Drops the final '+' left by the loop so the expression ends with ')'.
						if (expressionBuilder.Length != 0) expressionBuilder.Remove(expressionBuilder.Length - 1, 1);
					}

					// Returns here even when there are no rows, in which case the string is empty.
					return expressionBuilder.ToString();
				}

				// Plain case: the units are rendered once against the given container.
				foreach (CalculationUnit unit in CalculationUnits)
				{
					var calcString = unit.GetStringRepresentation(model, containerIdentificator);
					expressionBuilder.Append(calcString);
				}
			}
			else
			{
				expressionBuilder.Append("0");
			}

            return expressionBuilder.ToString();
        }

        /// <summary>
        /// Returns true only if at least one Number unit has a source field, all such fields sit in
        /// a repeating panel, and they all have the same parent container, which is passed out.
        /// </summary>
        private bool AllInputsAreContainedInSameRepeatingPanel(out IRowContainer rowContainer)
        {
	        rowContainer = null;

            foreach (var unit in CalculationUnits)
            {
	            // Operators, constants, parentheses and Number units without a source field do not
	            // affect the result.
	            if (!(unit is Number calcUnit)) continue;
	            if (calcUnit.SourceField == null) continue;
	            if (!calcUnit.SourceField.IsRepeatingPanelContained()) return false;

	            var parentContainer = calcUnit.SourceField.GetParentContainer();
	            // A second, different parent container means the inputs span panels, so row
	            // summing is not possible.
	            if (rowContainer != null && rowContainer != parentContainer) return false;
	            rowContainer = parentContainer;
            }

            return rowContainer != null;
        }

        /// <summary>
        /// Any exception thrown while evaluating is swallowed and the result stays 0, so callers
        /// always get a number.
        /// </summary>
        internal double GetEvaluatedExpression(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
			string expression = GetExpression(model, containerIdentificator);
			ExpressionEval evaluation = new ExpressionEval(expression);
            double result = 0;
            try
            {
                result = Convert.ToDouble(evaluation.EvaluateDouble());
            }
            catch
            {
            }

	        return result;
        }

        /// <summary>
        /// Computes the result and writes it as a string into each output field that implements
        /// IInput, for the given container.
        /// </summary>
        public void UpdateOutputFields(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
	        string resultStr = null;
            bool cancelCalculation = false;

            // check delay
            if (DelayCalculation)
            {
                // Any Number unit that is empty in this container cancels the calculation.
                for (int componentIndex = 0; componentIndex < this.CalculationUnits.Count; componentIndex++)
                {
	                if (!(CalculationUnits[componentIndex] is Number calcUnit)) continue;
	                if (calcUnit.IsEmpty(model, containerIdentificator))
	                {
		                cancelCalculation = true;
		                break;
	                }
                }
            }

            // When cancelled, resultStr stays null, and that null is still passed to
            // SetStringValue on every output field below.
            if (!cancelCalculation)
            {
                var type = GetCalculationType();

                if (type == CalculationType.Number)
                {
                    // find number of digits based on precision
                    string precisionString = "0.";

                    for (int i = 0; i < Precision; i++)
                        precisionString += "#";

                    double result = GetEvaluatedExpression(model, containerIdentificator);
                    if (Absolute)
                        result = Math.Abs(result);
                    // apply math
                    resultStr = result.ToString(precisionString);
                }
                else
                {
                    // Date calculations give whole days as an integer; Precision is not applied to
                    // them.
                    int date = GetEvaluatedDate(model, containerIdentificator);
                    if (Absolute)
                        date = Math.Abs(date);
                    resultStr = date.ToString();
                }
            }

            // Only outputs implementing IInput are written; other entries in OutputFields are
            // skipped.
            if ((OutputFields != null))
            {
                for (int i = 0; i < OutputFields.Count; i++)
                {
                    if (OutputFields[i] is IInput)
                    {
                        IInput input = (IInput)OutputFields[i];
                        ((ICoreModelField)input).SetStringValue(resultStr, model, containerIdentificator, false);
                    }
                }
            }
        }

        private int GetEvaluatedDate(ICoreModel model, IFieldIdentificator identificator)
        {
            // Requires exactly three units shaped as date, subtraction, date; anything else throws
            // InvalidOperationException.
            if (CalculationUnits == null)
                throw new InvalidOperationException("No calculation-units.");
            if (CalculationUnits.Count != 3)
                throw new InvalidOperationException($"The date-calculation cannot be performed. The calculation should consist of three calculationUnits, but only contained '{ CalculationUnits.Count }'");
            if (!(CalculationUnits[1] is SubtractionOperator))
                throw new InvalidOperationException($"The date-calculation cannot be performed. The unit at index 1 (zero based) must be a SubtractionOperator, but was a '{ CalculationUnits[1].GetType().Name }'");

            // Internal implementation (only subtraction)
            IDateValueContainer number1 = (IDateValueContainer)((Number)CalculationUnits[0]).SourceField;
            IDateValueContainer number2 = (IDateValueContainer)((Number)CalculationUnits[2]).SourceField;

            // Units 0 and 2 are cast to Number and their source fields to IDateValueContainer, so
            // these casts throw if either unit is not a Number wrapping a date container.
            DateTime time1 = number1.GetDateTimeValue(model, identificator);
            DateTime time2 = number2.GetDateTimeValue(model, identificator);
            // TimeSpan.Days keeps only whole days, truncated toward zero: 36 hours apart gives 1,
            // and a first date earlier than the second gives a negative count.
            return (time1 - time2).Days;
        }

        /// <summary>
        /// Gets whether the calculation is a date or a number calculation.
        /// </summary>
        public CalculationType GetCalculationType()
        {
            // An empty unit list counts as a number calculation.
            if (CalculationUnits.Count == 0)
                return CalculationType.Number;

            // A single Number unit whose source is not a DateBox (including a null source) makes
            // the calculation numeric; if every Number unit reads a DateBox, or there are no
            // Number units at all, the result is Date.
            foreach (var cu in this.CalculationUnits)
            {
	            if (!(cu is Number calculationNumber)) continue;
	            if (!(calculationNumber.SourceField is DateBox)) return CalculationType.Number;
            }

            return CalculationType.Date;
        }

        /// <summary>
        /// Gets the numbers of all source fields in this Calculation, including their parent Calculations
        /// </summary>
        public Number[] GetDependentCalculationUnitNumbers()
        {
            // Collects only the Number units of upstream calculations that feed this one; this
            // calculation's own units are not added, and a calculation reached by several paths
            // adds its units more than once.
            List<Number> result = new List<Number>();
            GetDependentCalculationUnitNumbers(this, result);
            return result.ToArray();
        }
        /// <summary>
        /// This walks up the chain of calculations whose outputs feed this one and collects their
        /// Number units. It throws when a field is both input and output of the same calculation,
        /// directly or through a cycle of several calculations.
        /// </summary>
        private static void GetDependentCalculationUnitNumbers(Calculation currentCalculation, List<Number> numbers)
        {
            // Each input field that is the output of other calculations leads to those
            // calculations.
            foreach (CalculationUnit unit in currentCalculation.CalculationUnits)
            {
                if (unit is Number == false) continue;
                var number = (Number)unit;

                if (number.SourceField == null) continue;

                var calculationsThisFieldIsOutputFieldIn = number.SourceField.GetCalculationsThisFieldIsOutputFieldIn(false);
                if (calculationsThisFieldIsOutputFieldIn == null || calculationsThisFieldIsOutputFieldIn.Length == 0)
                    continue;

                foreach (var calculation in calculationsThisFieldIsOutputFieldIn)
                {
                    // A fresh visited set is used for each check, so cycle detection for one
                    // upstream calculation does not affect the next one.
                    if (FeedsInto(calculation, currentCalculation, new HashSet<Calculation>()))
                    {
                        var nameable = number.SourceField as INameable;
                        var calculationName = nameable != null ? nameable.Name : string.Empty;
                        throw new ArgumentException(
                            $"Field {number.SourceField.Caption} ({calculationName}) is both input and output in calculation {currentCalculation.Caption}");
                    }
                    // Recursion runs before the upstream calculation's own units are added, so
                    // deeper sources appear earlier in the list.
                    GetDependentCalculationUnitNumbers(calculation, numbers);

                    foreach (var calculationUnit in calculation.CalculationUnits)
                    {
                        if (calculationUnit is Number == false) continue;
                        numbers.Add((Number)calculationUnit);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search through the calculations that produce source's inputs, returning true
        /// if target is reached.
        /// </summary>
        private static bool FeedsInto(Calculation source, Calculation target, HashSet<Calculation> visited)
        {
            if (source == target) return true;
            // The visited set stops the walk from looping on a cycle that does not include target.
            if (!visited.Add(source)) return false;
            foreach (CalculationUnit unit in source.CalculationUnits)
            {
                var number = unit as Number;
                // Units that are not Number, or that have no source field, yield null here and are
                // skipped.
                var calculations = number?.SourceField?.GetCalculationsThisFieldIsOutputFieldIn(false);
                if (calculations == null) continue;
                foreach (var calculation in calculations)
                    if (FeedsInto(calculation, target, visited)) return true;
            }
            return false;
        }

        internal bool IsInputField(Field field)
        {
            if (field == null)
                throw new ArgumentNullException("field");

            // Uses the SourceFields getter, so any NumberBox units are wrapped in Number as a side
            // effect.
            ArrayList sourceFields = this.SourceFields;

            if (sourceFields == null || sourceFields.Count == 0)
                return false;

            foreach (object obj in sourceFields)
                if (obj == (object)field)   // Note: We need to use reference-compare here, since o.Equals(field) will be recursive
                    return true;

            return false;
        }

        internal bool IsOutputField(Field field)
        {
            if (field == null)
                throw new ArgumentNullException("field");

            bool isOutputField = false;

            if (OutputFields != null && OutputFields.Count != 0)
                for (int i = 0; i < OutputFields.Count; i++)
                    if (OutputFields[i] is Field)
                    {
                        Field fld = (Field)OutputFields[i];

                        if (fld == field)   // Note: We need to use reference-compare here, since o.Equals(field) will be recursive
                        {
                            isOutputField = true;
                            break;
                        }
                    }

            return isOutputField;
        }

        /// <summary>
        /// Returns a string that is useful for debugging
        /// </summary>
        public override string ToString()
        {
            // Builds text such as "x = y = a + b": each output's Name, or its Caption when it is
            // not an IInput, then each unit's own ToString.
            StringBuilder sb = new StringBuilder();

            foreach (Field f in OutputFields)
            {
                var input = f as IInput;
                sb.Append((input == null ? f.Caption : input.Name) + " = ");
            }

            foreach (CalculationUnit cu in this.CalculationUnits)
            {
                sb.Append(cu);
            }

            return sb.ToString();
        }

        public ValidateResult Validate(IValidateRequest request)
        {
            // A calculation without output fields has nothing to check and is valid.
            if (Output == null ||
                Output.Count == 0)
            {
                return ValidateResult.Valid;
            }

	        double expression = GetEvaluatedExpression(request.Model, request.ContainerIdentificator);
            if (Absolute)
                expression = Math.Abs(expression);
            // Rounded half away from zero to Precision places, so 2.345 with Precision 2 becomes
            // 2.35 and is then compared with each submitted output value.
            double serverResult = Math.Round(expression, Precision, MidpointRounding.AwayFromZero);
            foreach (Field outputField in Output)
            {
                // The stored output text is parsed back to a double; it is compared against the
                // server value with a fixed tolerance of 0.0001.
                double normalSubmitResult = Convert.ToDouble(outputField.GetStringValue(request.Model, request.ContainerIdentificator));
                double epsilon = Math.Abs(0.0001);
                double difference = Math.Abs(normalSubmitResult - serverResult);
                if (difference > epsilon)
                {
                    // something is wrong, the caption of the calc is now what makes sense
                    string validationError = String.Format("Server-side result differs from client-side result. Output field: {0}. Server-result: '{1}', Client-result: '{2}', Difference = '{3}'", outputField.Caption, serverResult, normalSubmitResult, difference);
                    // The first output that differs ends validation; the error names that field
                    // and the first container returned for it.
                    return new ValidateResult(false)
                    {
                        Field = outputField,
                        Container = outputField.GetRealContainer(request.Model, request.ContainerIdentificator)?.FirstOrDefault(),
                        ErrorMessage = validationError
                    };
                }
            }

            return ValidateResult.Valid;
        }

        internal void AddToEnd(params CalculationUnit[] units)
        {
            // Appends the units in the order given.
            CalculationUnits.AddRange(units);
        }

        internal void AddToStart(params CalculationUnit[] units)
        {
            // Inserts the units before all existing ones, keeping their given order.
            CalculationUnits.InsertRange(0, units);
        }

        internal void AddToEnd(Calculation calculation)
        {
            // The other calculation's unit objects are added by reference.
            foreach (var cu in calculation.CalculationUnits)
            {
                this.CalculationUnits.Add(cu);
            }
        }

        #region IInputOutput

        /// <summary>
        /// An enumeration of all the source fields.
        /// </summary>
        public ICollection<Field> Input => SourceFields?.OfType<Field>().ToList();
        /// <summary>
        /// An enumeration of all the output fields.
        /// </summary>
        public ICollection<Field> Output => OutputFields?.OfType<Field>().ToList();
        #endregion IInputOutput

        #region IExecutable

        public int GetInputHash(ICoreModel model, IFieldIdentificator container)
        {
            return ExecutableUtils.GetInputHash(this, model, container);
        }
        public void SetExecutableState(ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            ExecutableUtils.SetExecutableState(this, state, model, containerIdentificator);
        }
        public bool IsExecuted(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // Any non-blank "initExecuted" meta value for this container counts as executed.
            return !string.IsNullOrWhiteSpace(GetMeta("initExecuted", model, containerIdentificator));
        }
        public ExecutableState GetExecutableState(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return ExecutableUtils.GetExecutableState(this, model, containerIdentificator);
        }
        public Task<ExecutionResult> Execute(IExecutionContext context, ICoreModel model, IFieldIdentificator container)
        {
            // Without any input fields the outputs are left untouched; the result is always Ok.
            if (Input != null && Input.Count > 0)
            {
                UpdateOutputFields(model, container);
            }
            return Task.FromResult(ExecutionResult.Ok);
        }

        #endregion IExecutable

        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            // Designer mode starts from the base field's JSON; Viewer mode starts with an empty
            // object that holds only the calculation data.
            JObject o = context.SerializationMode == JsonSerializeContext.Mode.Designer ? base.JsonSerialize(context) : new JObject();

            // "eager" is written only when the calculation is not delayed; JsonDeserialize treats
            // a missing key as delayed.
            if (!DelayCalculation) o.Add("eager", true);
            if (context.SerializationMode == JsonSerializeContext.Mode.Designer)
            {
                if (Parent != null)
                {
                    o.Add("parentSectionId", Parent.Id);
                }
            }
            o.Add("precision", Precision);
            priroRo.JsonAddIfTrue("absolute", () => Absolute, o);

            string expressionOutput = null;
            var outputIsRowContained = false;
            object outputParent = null;
            // Output ids are joined with ", "; only the first output's parent container is used to
            // decide how inputs are wrapped.
            if (Output != null && Output.Count > 0)
            {
                expressionOutput = string.Join(", ", Output.Select(field => field.Id));
                var first = Output.First();
                outputParent = first.GetParentContainer();
                if (outputParent != null)
                {
                    // Set whenever the first output has any parent container, repeating or not.
                    outputIsRowContained = true;
                }
            }

            StringBuilder expressionInput = new StringBuilder();
            if (CalculationUnits != null && CalculationUnits.Count > 0)
                foreach (CalculationUnit unit in CalculationUnits)
                {
                    var number = unit as Number;
                    if (number != null)
                    {
                        if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
                        {
                            // Walks up the parent containers of input: true at the first repeating
                            // container, false when there is no parent or when the walk reaches
                            // the output's parent.
                            bool InputIsRepeatingRowContained(Field input, object stopAtContainer)
                            {
                                if (input == null) return false;
                                var parent = input.GetParentContainer();
                                if (parent == null) return false;
                                if (parent.IsRepeating) return true;
                                if (!parent.IsRepeating)
                                {
                                    if (stopAtContainer == parent) return false;
                                    return InputIsRepeatingRowContained(parent as Field, stopAtContainer);
                                }

                                return false;
                            }

                            var inputIsRepeatingRowContained = InputIsRepeatingRowContained(number.SourceField, outputParent);
                            // An input inside a repeating row while the output has no parent
                            // container is summed over all rows.
                            var inputIsInSameRepeatingRow = inputIsRepeatingRowContained && !outputIsRowContained;
                            var inputShouldSpanAllRepeatingRows = false;
                            if (inputIsRepeatingRowContained && outputIsRowContained)
                            {
                                // When both are in containers, the input is summed only if its
                                // direct parent differs from the output's parent; a shared parent
                                // means the same row is used.
                                inputShouldSpanAllRepeatingRows = number.SourceField.GetParentContainer() != outputParent;
                            }

                            var shouldSpanRows = inputIsInSameRepeatingRow || inputShouldSpanAllRepeatingRows;
                            if (shouldSpanRows)
                            {
                                // Wrapped as "sum(id)", so an input in a repeating panel feeding
                                // an output outside it serializes as sum of that field over all
                                // rows.
                                expressionInput.Append($"sum({number.SourceField.Id})");
                            }
                            else
                            {
                                expressionInput.Append(number.SourceField.Id);
                            }
                        }
                        else
                        {
                            expressionInput.Append(number.SourceField.Id);
                        }
                    }
                    else
                    {
                        // Operators, constants and parentheses use their ToString forms, such as "
                        // + " or "(".
                        expressionInput.Append(unit.ToString());
                    }
                }

            if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
            {
                // The viewer gets no object at all when there is no output or no input expression.
                if (string.IsNullOrWhiteSpace(expressionOutput) || expressionInput.Length == 0)
                {
                    return null;
                }

                // In Viewer mode the output id list is the key and the expression string is its
                // value.
                o.Add(expressionOutput, expressionInput.ToString());
            }
            else
            {
                // Designer mode always writes both keys, with an empty string for a missing
                // output.
                o.Add("expressionOutput", expressionOutput ?? "");
                o.Add("expressionInput", $"{expressionInput}");
            }


            return o;
        }

        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            if (json == null) throw new ArgumentNullException(nameof(json));
            base.JsonDeserialize(json, context);
            string caption = json["caption"]?.Value<string>();
            // Only sets DelayCalculation to true; when "eager" is true the current value is left
            // unchanged.
            if (json["eager"] == null || !json["eager"].Value<bool>()) DelayCalculation = true;

            string idWithoutTemplate = json.GetValue("expressionOutput")?.ToString();
            // Missing output ids record an error in the context but reading continues.
            if (string.IsNullOrEmpty(idWithoutTemplate)) context.AddError("Kalkulasjon '" + caption + "' mangler obligatorisk outputfelt.");
            if (idWithoutTemplate != null)
            {
                // Ids are comma-separated; empty pieces are dropped by the split and
                // whitespace-only pieces by the check below.
                foreach (var id in idWithoutTemplate.Split(new char[1] { ',' },
                       StringSplitOptions.RemoveEmptyEntries))
                {
                    var trimmedOutputId = id.Trim();

                    // Skip empty tokens (e.g. double commas)
                    if (string.IsNullOrWhiteSpace(trimmedOutputId))
                    {
                        continue;
                    }
                    // Lookup is deferred to a PostDeserialize callback that receives the form; a
                    // missing or non-IInput field records an error instead of being added.
                    context.PostDeserialize(form =>
                    {
                        IInput field = form.GetFieldWithId(trimmedOutputId) as IInput;
                        if (field == null) context.AddError("Outputfelt id '" + trimmedOutputId + "' for kalkulasjon '" + caption + "' finnes ikke.");
                        else OutputFields.Add(field);
                    });

                }
            }
            // A missing "precision" key passes null to Convert.ToInt32, which gives 0.
            Precision = Convert.ToInt32(json.GetValue("precision"));
            Absolute = json["absolute"]?.Value<bool>() ?? false;
            string expressionInput = json.GetValue("expressionInput")?.ToString();
            if (string.IsNullOrEmpty(expressionInput)) context.AddError("Kalkulasjon '" + caption + "' mangler obligatorisk inputfelt.");
            if (expressionInput != null)
            {
                // Spaces are removed and each operator or parenthesis is padded with spaces, so
                // "a+b*(2-c)" splits into a, +, b, *, (, 2, -, c, ).
                expressionInput = expressionInput.Replace(" ", string.Empty);
                expressionInput = expressionInput.Replace("(", " ( ");
                expressionInput = expressionInput.Replace(")", " ) ");
                expressionInput = expressionInput.Replace("+", " + ");
                expressionInput = expressionInput.Replace("-", " - ");
                expressionInput = expressionInput.Replace("*", " * ");
                expressionInput = expressionInput.Replace("/", " / ");
                // A leading minus as in "-5" becomes two tokens, "-" and "5", so it is kept as a
                // subtraction unit followed by a constant.
                var tokens = expressionInput.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                CalculationUnit[] units = new CalculationUnit[tokens.Length];
                var i = -1;
                foreach (var token in tokens)
                {
                    i++;
                    string trimmedToken = token.Trim();
                    if (trimmedToken == "-") units[i] = new SubtractionOperator();
                    else if (trimmedToken == "+") units[i] = new AdditionOperator();
                    else if (trimmedToken == "/") units[i] = new DivisionOperator();
                    else if (trimmedToken == "*") units[i] = new MultiplicationOperator();
                    else if (trimmedToken == "(") units[i] = new LeftSideParanthesis();
                    else if (trimmedToken == ")") units[i] = new RightSideParanthesis();
                    else
                    {
                        int val;
                        // Whole numbers become Constant<int>; other numeric text falls through to
                        // Constant<double>.
                        if (int.TryParse(trimmedToken, out val)) units[i] = new Constant<int>(val);
                        else
                        {
                            double val1;
                            if (double.TryParse(trimmedToken, out val1)) units[i] = new Constant<double>(val1);
                            else
                            {
                                // The foreach variable i is shared by all callbacks, so the
                                // current index is copied to keep each callback pointing at its
                                // own slot.
                                var capturedTokenIndex = i;
                                context.PostDeserialize(form =>
                                {
                                    IInput field = form.GetFieldWithId(trimmedToken) as IInput;
                                    if (field == null) context.AddError("Inputfelt id '" + trimmedToken + "' for kalkulasjon '" + caption + "' finnes ikke.");
                                    else
                                    {
                                        // This slot was left null in units; it is filled after the
                                        // list below has been stored, so it writes into that same
                                        // list.
                                        CalculationUnits[capturedTokenIndex] = new Number(field);
                                    }
                                });
                            }
                        }
                    }
                }
                // The unit list is replaced as a whole, with null slots for field references until
                // their callbacks run.
                CalculationUnits = new ArrayList(units);
            }
        }
    }
}
