/*
 * Defines a validator that compares the values of two form inputs with a configured operator and
 * reports a failure on the right-hand input. Validate goes to Compare unless SkipValidation is
 * set. Compare first asks ShouldValidate, which relies on CanValidate, whether the configuration,
 * the values, the validation mode and the page path allow a check. It then picks a numeric
 * comparison, a date comparison or an ordinal string comparison, in that order of preference. On
 * failure it fills the error message through ParseText. The remaining members handle cloning and
 * JSON serialization, and choose which input a failure belongs to.
 */
namespace eDocument.Controls.Validators
{
    using eDocument.Core;
    using eDocument.Core.JsonSerializer;
    using eDocument.Core.Model;
    using Field = eDocument.Controls.Field;
    using eDocument.Core.Resources;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;


    /// <summary>
    /// Every operator reads as "left OP right": for example, LessThan passes when the left value is
    /// smaller than the right value. Both inputs are read with the same container identificator
    /// from the request.
    /// </summary>
    [Serializable]
    public sealed class CompareValidator : BaseValidator, INonVisual, INameable
    {
        private IInput rightInput;
        private IInput leftInput;
        private string errorMesage;
        private ComparisonOperators comparisonOperator;
        private bool ignoreCase;
        private bool validateOnCurrentPage;
        private bool onlyValidateIfBothValuesExist;

        const string JsonProperty_ErrorMessage = "errorMessage";
        /// <summary>
        /// Key under which JsonSerialize writes the ids of both inputs, left first.
        /// </summary>
        const string JsonProperty_FieldIdToValidate = "fieldIdToValidate";

        /// <summary>
        /// The caption is marked as not localized because Name reads and writes it directly, so it
        /// serves as the validator's identifier.
        /// </summary>
        [Localizable(IsLocalized = false)]
        public override string Caption
        {
            get { return base.Caption; }
            set { base.Caption = value;  }
        }

        [JsonSerializable("onlyValidateIfBothValuesExist", JsonSerializeContext.Mode.Designer)]
        public bool OnlyValidateIfBothValuesExist
        {
            get { return onlyValidateIfBothValuesExist; }
            set { onlyValidateIfBothValuesExist = value; }
        }

        [JsonSerializable("rightInput", JsonSerializeContext.Mode.Designer)]
        public IInput RightInput
        {
            get { return this.rightInput; }
            set
            {
                this.rightInput = value;
                
            }
        }


        [JsonSerializable("leftInput", JsonSerializeContext.Mode.Designer)]
        public IInput LeftInput
        {
            get { return this.leftInput; }
            set { 
                this.leftInput = value;
                
            }
        }

        
        /// <summary>
        /// The message may contain the tokens {LeftInput.Value} and {RightInput.Value}; ParseText
        /// replaces them with the current values when validation fails.
        /// </summary>
        [Localizable("Validation.CompareFailed")]
        [JsonSerializable("errorMessage", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string ErrorMesage
        {
            get { return this.errorMesage; }
            set { this.errorMesage = value; }
        }

        [JsonSerializable("operator", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public ComparisonOperators ComparisonOperator
        {
            get { return this.comparisonOperator; }
            set { this.comparisonOperator = value; }
        }

        [JsonSerializable("ignoreCase", JsonSerializeContext.Mode.Designer)]
        public bool IgnoreCase
        {
            get { return this.ignoreCase; }
            set { this.ignoreCase = value; }
        }

        [JsonSerializable("validateOnCurrentPage", JsonSerializeContext.Mode.Designer)]
        public bool ValidateOnCurrentPage
        {
            get { return this.validateOnCurrentPage; }
            set { this.validateOnCurrentPage = value; }
        }

        /// <summary>
        /// When true, Validate reports success without reading either input.
        /// </summary>
        [JsonSerializable("skipValidation", JsonSerializeContext.Mode.Designer)]
        public bool SkipValidation { get; set; }

        #region INameable Member

        /// <summary>
        /// Name and Caption are the same value, and ToString returns it.
        /// </summary>
        public string Name
        {
            get { return this.Caption; }
            set { this.Caption = value; }
        }

        #endregion

        public CompareValidator()
        {
        }

        /// <summary>
        /// Performs validation.
        /// </summary>
        public override ValidateResult Validate(IValidateRequest request)
        {
            if (SkipValidation) {
                return new ValidateResult(true);
            } else {
                return Compare(request);
            }
        }

        /// <summary>
        /// Returns valid without comparing when ShouldValidate says no, for example when both
        /// values are empty. Numeric comparison is chosen only when both inputs are numeric
        /// containers and both hold valid doubles. Dates are handled the same way. Any other
        /// combination falls back to comparing the values as strings.
        /// </summary>
        public ValidateResult Compare(IValidateRequest request)
        {
            IFieldIdentificator rightInputFieldIdentificator = request.ContainerIdentificator;
            IFieldIdentificator leftInputFieldIdentificator = request.ContainerIdentificator;

            if (!this.ShouldValidate(request, rightInputFieldIdentificator, leftInputFieldIdentificator))
            {
                return new ValidateResult(true);
            }

            ValidateResult result = new ValidateResult();

            // The type checks come before the casts, and && short-circuits, so a cast runs only on
            // an input that implements the interface.
            if (this.LeftInput is INumericValueContainer && this.RightInput is INumericValueContainer && 
                ((INumericValueContainer)this.LeftInput).ContainsValidDoubleValue(request.Model, leftInputFieldIdentificator) && 
                ((INumericValueContainer)this.RightInput).ContainsValidDoubleValue(request.Model, rightInputFieldIdentificator))
            {
                result.IsValid = this.CompareNumeric(request, rightInputFieldIdentificator, leftInputFieldIdentificator);
            }
            else if (this.LeftInput is IDateValueContainer && this.RightInput is IDateValueContainer && 
                ((IDateValueContainer)this.LeftInput).ContainsValidDateTimeValue(request.Model, leftInputFieldIdentificator) && 
                ((IDateValueContainer)this.RightInput).ContainsValidDateTimeValue(request.Model, rightInputFieldIdentificator))
            {
                result.IsValid = this.CompareDates(request, rightInputFieldIdentificator, leftInputFieldIdentificator);
            }
            else
            {
                result.IsValid = this.CompareStrings(request, rightInputFieldIdentificator, leftInputFieldIdentificator);
            }

            if (!result.IsValid)
            {
                // The failure is tied to the right input. Container is the first real container,
                // or null if there is none. Field is null when RightInput is not an InputField.
                result.Container = RightInput.GetRealContainer(request.Model, request.ContainerIdentificator)?.FirstOrDefault();
                result.ErrorMessage = ParseText(this.ErrorMesage, request.Model, rightInputFieldIdentificator, leftInputFieldIdentificator);
                result.Field = this.RightInput as InputField;
            }

            return result;
        }

        /// <summary>
        /// Returns false when either input is missing or the operator is Undefined, so the compare
        /// methods never see an Undefined operator. It also returns false when both values are
        /// empty (null counts as empty). With OnlyValidateIfBothValuesExist set, it returns false
        /// when either value is empty. Example: left "5" and right "" fail the check only if that
        /// flag is on. Otherwise the comparison still runs.
        /// </summary>
        private bool CanValidate(IValidateRequest request, IFieldIdentificator rightInputFieldIdentificator, IFieldIdentificator leftInputFieldIdentificator)
        {
            bool CompareValidConfiguration = this.RightInput != null && this.LeftInput != null && this.ComparisonOperator != ComparisonOperators.Undefined;

            if (CompareValidConfiguration)
            {
                string rightInputValue = this.RightInput.GetStringValue(request.Model, rightInputFieldIdentificator);
                string leftInputValue = this.LeftInput.GetStringValue(request.Model, leftInputFieldIdentificator);

                if (rightInputValue == null)
                {
                    rightInputValue = string.Empty;
                }

                if (leftInputValue == null)
                {
                    leftInputValue = string.Empty;
                }

                if (rightInputValue == string.Empty && leftInputValue == string.Empty)
                {
                    CompareValidConfiguration = false;
                }
                else if (this.OnlyValidateIfBothValuesExist && (rightInputValue == string.Empty || leftInputValue == string.Empty))
                {
                    CompareValidConfiguration = false;
                }
            }

            return CompareValidConfiguration;
        }

        /// <summary>
        /// The clone shares the same LeftInput and RightInput objects as the original, because
        /// CopyTo assigns the references.
        /// </summary>
        public override Field Clone()
        {
            var clone = new CompareValidator();
            this.CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// Throws InvalidCastException if the target is not a CompareValidator.
        /// </summary>
        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            CompareValidator vto = (CompareValidator)to;

            vto.RightInput = this.RightInput;
            vto.LeftInput = this.LeftInput;
            vto.ErrorMesage = this.ErrorMesage;
            vto.ComparisonOperator = this.ComparisonOperator;
            vto.IgnoreCase = this.IgnoreCase;
            vto.OnlyValidateIfBothValuesExist = this.OnlyValidateIfBothValuesExist;
            vto.ValidateOnCurrentPage = this.ValidateOnCurrentPage;
            vto.SkipValidation = this.SkipValidation;
        }

        /// <summary>
        /// Both conditions must hold. Validation must be enabled, either by a request mode other
        /// than None or by ValidateOnCurrentPage. Both inputs must also be on the model's selected
        /// path. An input on a branch the user is not on therefore never triggers a failure.
        /// </summary>
        private bool ShouldValidate(IValidateRequest request, IFieldIdentificator rightInputFieldIdentificator, IFieldIdentificator leftInputFieldIdentificator)
        {
            bool ShouldCompare = false;

            if (this.CanValidate(request, rightInputFieldIdentificator, leftInputFieldIdentificator))
            {
                bool shouldValidateBasedOwningPageAndMode = false;

                // Currently priroRo only support validation against form level will validation outside form has to performe manualy
                if (request.ValidationMode != DOM.ValidationMode.None || this.ValidateOnCurrentPage)
                {
                    shouldValidateBasedOwningPageAndMode = true;
                }

                bool areInputFieldsOnCurrentPath = this.RightInput.IsInSelectedPath(request.Model) && this.LeftInput.IsInSelectedPath(request.Model);

                ShouldCompare = shouldValidateBasedOwningPageAndMode && areInputFieldsOnCurrentPath;
            }

            return ShouldCompare;
        }

        /// <summary>
        /// Writes the input ids as [left, right]. If only one input is set, the array holds just
        /// that id. If neither is set, the key is left out.
        /// </summary>
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject json = base.JsonSerialize(context);

            JArray array = new JArray();

            if (LeftInput != null) array.Add(LeftInput.Id);
            if (RightInput != null) array.Add(RightInput.Id);

            if (array.Count > 0)
                json.Add(JsonProperty_FieldIdToValidate, array);

            return json;
        }

        /// <summary>
        /// Deserialize from JSON
        /// </summary>
        internal override void JsonDeserialize(JObject json, eDocument.DOM.JsonDeserializeContext deserializeContext)
        {
            if (json == null)
                throw new ArgumentNullException("json");

            base.JsonDeserialize(json, deserializeContext);

            string priroRoCaptionOrName = "";

            if (json["caption"] != null && !string.IsNullOrEmpty(json["caption"].ToString()))
                priroRoCaptionOrName = json["caption"].ToString();

            if (json["leftInput"] == null || string.IsNullOrEmpty(json["leftInput"].ToString()))
                deserializeContext.AddError("Sammenligning '" + priroRoCaptionOrName + "' mangler felt.");

            if (json["rightInput"] == null || string.IsNullOrEmpty(json["rightInput"].ToString()))
                deserializeContext.AddError("Sammenligning '" + priroRoCaptionOrName + "' mangler felt.");

            if (json["operator"] == null || string.IsNullOrEmpty(json["operator"].ToString()))
                deserializeContext.AddError("Sammenligning '" + priroRoCaptionOrName + "' mangler operator.");
        }

        /// <inheritdoc />
        public override IInput GetFieldToValidate(ICoreModel model = null)
        {
            if (this.RightInput == null || this.LeftInput == null)
            {
                throw new InvalidOperationException("Cannot determine FieldToValidate when RightInput is null or LeftInput is null");
            }

            if (this.RightInput.Parent == null || this.LeftInput.Parent == null || this.Parent == null)
            {
                throw new InvalidOperationException("Cannot determine FieldToValidate when RightInput.Parent is null or LeftInput.Parent is null or Validator.Parent is null.");
            }

            var rightField = (Field)this.RightInput;
            var leftField = (Field)this.LeftInput;

            if (rightField.IsBeforeField(leftField))
            {
                return this.LeftInput;
            }

            return this.RightInput;
        }

        /// <summary>
        /// Parses {LeftInput.Value} and {RightInput.Value} tokens to input values
        /// </summary>
        private string ParseText(string text, ICoreModel model, IFieldIdentificator rightInputFieldIdentificator, IFieldIdentificator leftInputFieldIdentificator)
        {
            StringBuilder sb = new StringBuilder(text);

            if (LeftInput != null)
            {
                string leftInputValue = LeftInput.GetStringValue(model, leftInputFieldIdentificator);
                if (leftInputValue != null)
                    sb.Replace("{LeftInput.Value}", leftInputValue);
            }

            if (RightInput != null)
            {
                string rightInputValue = RightInput.GetStringValue(model, rightInputFieldIdentificator);
                if (rightInputValue != null)
                    sb.Replace("{RightInput.Value}", rightInputValue);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Set name as string representation
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Compares two strings to each other
        /// </summary>
        /// <returns>True if OK</returns>
        private bool CompareStrings(IValidateRequest request, IFieldIdentificator rightInputFieldIdentificator, IFieldIdentificator leftInputFieldIdentificator)
        {
            bool compareOK = false;

            string rightInputValue = this.RightInput.GetStringValue(request.Model, rightInputFieldIdentificator);
            string leftInputValue = this.LeftInput.GetStringValue(request.Model, leftInputFieldIdentificator);

            if (rightInputValue == null)
            {
                rightInputValue = string.Empty;
            }

            if (leftInputValue == null)
            {
                leftInputValue = string.Empty;
            }

            // Ignore case if necessary
            if (this.IgnoreCase)
            {
                rightInputValue = rightInputValue.ToUpper();
                leftInputValue = leftInputValue.ToUpper();
            }

            // Compare the input
            if (this.ComparisonOperator == ComparisonOperators.EqualTo)
            {
                if (leftInputValue == rightInputValue)
                {
                    compareOK = true;
                }
            }
            else if (this.ComparisonOperator == ComparisonOperators.NotEqualTo)
            {
                if (leftInputValue != rightInputValue)
                {
                    compareOK = true;
                }
            }
            else if (this.ComparisonOperator == ComparisonOperators.LessThan)
            {
                if (string.Compare(leftInputValue, rightInputValue, StringComparison.Ordinal) < 0)
                {
                    compareOK = true;
                }
            }
            else if (this.ComparisonOperator == ComparisonOperators.GreaterThan)
            {
                if (string.Compare(leftInputValue, rightInputValue, StringComparison.Ordinal) > 0)
                {
                    compareOK = true;
                }
            }
            else if (this.ComparisonOperator == ComparisonOperators.LessThanOrEqualTo)
            {
                // "Not greater than" is the same as "less than or equal" here, because an ordinal
                // comparison gives a total order.
                if (!(string.Compare(leftInputValue, rightInputValue, StringComparison.Ordinal) > 0))
                {
                    compareOK = true;
                }
            }
            else if (this.ComparisonOperator == ComparisonOperators.GreaterThanOrEqualTo)
            {
                if (!(string.Compare(leftInputValue, rightInputValue, StringComparison.Ordinal) < 0))
                {
                    compareOK = true;
                }
            }

            // Any operator value not matched above leaves the result false.
            return compareOK;
        }

        /// <summary>
        /// Compares two numbers to each other
        /// </summary>
        /// <returns>True if OK</returns>
        private bool CompareNumeric(IValidateRequest request, IFieldIdentificator rightInputFieldIdentificator, IFieldIdentificator leftInputFieldIdentificator)
        {
            try
            {
                bool compareOK = false;
                double rightInputValue = ((INumericValueContainer)RightInput).GetDoubleValue(request.Model, rightInputFieldIdentificator);
                double leftInputValue = ((INumericValueContainer)LeftInput).GetDoubleValue(request.Model, leftInputFieldIdentificator);

                if (ComparisonOperator == ComparisonOperators.EqualTo)
                {
                    if (leftInputValue == rightInputValue)
                    {
                        compareOK = true;
                    }
                }
                else if (ComparisonOperator == ComparisonOperators.NotEqualTo)
                {
                    if (leftInputValue != rightInputValue)
                    {
                        compareOK = true;
                    }
                }
                else if (ComparisonOperator == ComparisonOperators.LessThan)
                {
                    if (leftInputValue < rightInputValue)
                    {
                        compareOK = true;
                    }
                }
                else if (ComparisonOperator == ComparisonOperators.GreaterThan)
                {
                    if (leftInputValue > rightInputValue)
                    {
                        compareOK = true;
                    }
                }
                else if (ComparisonOperator == ComparisonOperators.LessThanOrEqualTo)
                {
                    if (leftInputValue <= rightInputValue)
                    {
                        compareOK = true;
                    }
                }
                else if (ComparisonOperator == ComparisonOperators.GreaterThanOrEqualTo)
                {
                    if (leftInputValue >= rightInputValue)
                    {
                        compareOK = true;
                    }
                }

                return compareOK;
            }
            catch (Exception ex)
            {
                // Any exception from reading or comparing is rethrown as a CoreException. The
                // original message is appended and the original exception is kept as the inner
                // exception.
                throw new CoreException("Error in eDocument.Controls.CompareValidator.CompareNumeric(): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Compares two dates
        /// </summary>
        /// <returns>True if OK</returns>
        private bool CompareDates(IValidateRequest request, IFieldIdentificator rightInputFieldIdentificator, IFieldIdentificator leftInputFieldIdentificator)
        {
            bool compareOK = false;
            DateTime rightInputValue = ((IDateValueContainer)RightInput).GetDateTimeValue(request.Model, rightInputFieldIdentificator);
            DateTime leftInputValue = ((IDateValueContainer)LeftInput).GetDateTimeValue(request.Model, leftInputFieldIdentificator);

            if (ComparisonOperator == ComparisonOperators.EqualTo)
            {
                if (leftInputValue == rightInputValue)
                {
                    compareOK = true;
                }
            }
            else if (ComparisonOperator == ComparisonOperators.NotEqualTo)
            {
                if (leftInputValue != rightInputValue)
                {
                    compareOK = true;
                }
            }
            else if (ComparisonOperator == ComparisonOperators.LessThan)
            {
                if (leftInputValue < rightInputValue)
                {
                    compareOK = true;
                }
            }
            else if (ComparisonOperator == ComparisonOperators.GreaterThan)
            {
                if (leftInputValue > rightInputValue)
                {
                    compareOK = true;
                }
            }
            else if (ComparisonOperator == ComparisonOperators.LessThanOrEqualTo)
            {
                if (leftInputValue <= rightInputValue)
                {
                    compareOK = true;
                }
            }
            else if (ComparisonOperator == ComparisonOperators.GreaterThanOrEqualTo)
            {
                if (leftInputValue >= rightInputValue)
                {
                    compareOK = true;
                }
            }

            return compareOK;
        }
    }
}
