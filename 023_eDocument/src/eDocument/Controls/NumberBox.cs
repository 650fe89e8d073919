/*
 * Number field for a form: it reads the field's text as a double, checks it against optional
 * minimum and maximum bounds, and writes it to XML, JSON and display text. The arithmetic
 * operators do not compute anything when called. Instead, CreateCalculation builds or extends a
 * Calculation object whose output is a new, disabled NumberBox, and each intermediate box passes
 * its CurrentCalculation on to the next result. The comparison operators register fluent
 * validation rules and return the left box. The bounds are stored as strings, and the MinValue and
 * MaxValue properties parse them on each read.
 */
using System;
using Brevity.StringTemplate;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using Newtonsoft.Json.Linq;
using eDocument.Controls.Calculation;
using eDocument.Core;
using eDocument.Core.Fluent;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.DOM;
using CalculationNumber = eDocument.Controls.Calculation.Number;

namespace eDocument.Controls
{
    /// <summary>
    /// Number textbox made for inputting numbers. These can be added together.
    /// </summary>
    [Serializable]
    public class NumberBox : StrictTextBox, INumericValueContainer, IInputOfType<int>
    {
        /// <summary>
        /// Key under which JsonSerialize writes the viewer-side alignment.
        /// </summary>
        internal const string JsonProperty_InputAlign = "inputAlign";
        internal const string JsonProperty_MinValue = "minValue";
        internal const string JsonProperty_MaxValue = "maxValue";
        private const string JsonProperty_IsSumStyling = "isSumStyling";
        private const string JsonProperty_MessageIncorrectInputRange = "messageIncorrectInputRange";

        /// <summary>
        /// Raw text of the lower bound. MinValueField exposes it unparsed and MinValue parses it;
        /// null means no lower bound.
        /// </summary>
        private string minValue;

        /// <summary>
        /// Raw text of the upper bound, handled the same way as minValue through MaxValueField and
        /// MaxValue.
        /// </summary>
        private string maxValue;

        /// <summary>
        /// Backing field for MessageIncorrectInputRange, the text shown when a value falls outside
        /// the bounds.
        /// </summary>
        private string messageIncorrectInputType;

        private string messageNullDivision;

        /// <summary>
        /// When set, Elmer validation also reports an infinite value; Strict validation reports it
        /// regardless.
        /// </summary>
        private bool validateInfinityOnCurrentPage;

        /// <summary>
        /// The calculation this box is the current output of, while operators are chaining. It is
        /// marked non-serialized, so it does not survive binary serialization.
        /// </summary>
        [NonSerialized]
        private Calculation.Calculation _currentCalculation;

        private string formatString;

        [NonSerialized]
        private static Common.Logging.ILog _log = Common.Logging.LogManager.GetLogger(typeof(NumberBox).FullName);

        #region Constructors
        /// <summary>
        /// Each constructor leaves both bounds unset and limits input to 8 characters.
        /// </summary>
        public NumberBox(ISection parent) : base("", parent)
        {
            // Set up validation restrictions
            this.minValue = null;
            this.maxValue = null;
            MaxLength = 8; // Default with of all NumberBox.
        }

        public NumberBox()
        {
            // Set up validation restrictions
            this.minValue = null;
            this.maxValue = null;
            MaxLength = 8; // Default with of all NumberBox.
        }

        public NumberBox(string name) : base(name, (ISection) null)
        {
            // Set up validation restrictions
            this.minValue = null;
            this.maxValue = null;
            MaxLength = 8; // Default with of all NumberBox.
        }
        #endregion

        #region Properties
        /// <summary>
        /// JS validation to perform for this field
        /// </summary>
        public override string JsonValidationType
        {
            get { return "number"; }
        }

        [JsonSerializable("isPayment", JsonSerializeContext.Mode.Designer)]
        public bool IsPayment { get; set; }

        public override string InputType
        {
            get { return "number"; }
        }

        public override string InputTextAlignment
        {
            // A box with no explicit alignment reports "Right", so by default JsonSerialize adds
            // the right-alignment property in viewer mode.
            get { return (_inputTextAlignment == null) ? "Right" : base.InputTextAlignment; }
            set { base.InputTextAlignment = value; }
        }

        #region ValidationMessages
        [Localizable("Validation.IncorrectInputRange", "NumberBox_IncorrectInputRange")]
        [JsonSerializable("messageIncorrectInputRange",
            JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string MessageIncorrectInputRange
        {
            // Reads and writes messageIncorrectInputType; that field carries the range message
            // despite its name.
            get { return messageIncorrectInputType; }
            set { messageIncorrectInputType = value; }
        }

        [Localizable("Validation.NullDivision", "NumberBox_NullDivision")]
        [JsonSerializable("messageNullDivision", JsonSerializeContext.Mode.Designer)]
        public string MessageNullDivision
        {
            get { return messageNullDivision; }
            set { messageNullDivision = value; }
        }

        [JsonSerializable("validateInfinityOnCurrentPage", JsonSerializeContext.Mode.Designer)]
        public bool ValidateInfinityOnCurrentPage
        {
            get { return validateInfinityOnCurrentPage; }
            set { validateInfinityOnCurrentPage = value; }
        }
        #endregion

        /// <summary>
        /// The XSD datatype for this element
        /// </summary>
        public override string XsdDataType
        {
            // The element text is declared as a string. The culture-independent number travels in
            // the "invariant" attribute that GetXSDefinition declares as xsd:double.
            get { return "string"; }
        }

        /// <summary>
        /// Minimum allowed value
        /// </summary>
        [JsonSerializable("minValue", JsonSerializeContext.Mode.Designer)]
        internal string MinValueField
        {
            // Shares the JSON key "minValue" with MinValue. Designer mode gets this raw string,
            // and viewer mode gets the parsed double.
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// Maximum allowed value
        /// </summary>
        [JsonSerializable("maxValue", JsonSerializeContext.Mode.Designer)]
        internal string MaxValueField
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        [JsonSerializable("minValue", JsonSerializeContext.Mode.Viewer)]
        public double? MinValue
        {
            get
            {
                double? parsedValue = null;
                // The bound is parsed with the current culture. Text that does not parse yields
                // null, which Validate treats as no bound.
                if (minValue != null)
                {
                    if (double.TryParse(minValue, out double val))
                        parsedValue = val;
                }
                return parsedValue;
            }
            set
            {
                // Stored with the current culture's ToString, so it parses back in the same
                // culture; for example, 2.5 becomes "2.5" under en-US.
                if (value != null)
                    minValue = ((double) value).ToString();
                else
                    minValue = null;
            }
        }

        [JsonSerializable("maxValue", JsonSerializeContext.Mode.Viewer)]
        public double? MaxValue
        {
            get
            {
                double? parsedValue = null;
                // Parsed the same way as MinValue; unparsable text reads as null.
                if (maxValue != null)
                {
                    if (double.TryParse(maxValue, out double val))
                        parsedValue = val;
                }
                return parsedValue;
            }
            set
            {
                if (value != null)
                    maxValue = ((double) value).ToString();
                else
                    maxValue = null;
            }
        }

        [JsonSerializable("formatString", JsonSerializeContext.Mode.Designer)]
        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; }
        }

        /// <summary>
        /// Builds a composite format for String.Format. With no FormatString set, it yields
        /// "{0:#,0.#}", which groups thousands and rounds to one decimal: 1234.56 becomes "1,234.6"
        /// under a culture using ',' for groups.
        /// </summary>
        protected virtual string GetFormatString()
        {
            string formatAttributes = "#,0.#";

            if (!String.IsNullOrEmpty(FormatString))
                formatAttributes = FormatString;

            return "{0:" + formatAttributes + "}";
        }

        /// <summary>
        /// Formats double to Norwegian
        /// </summary>
        /// <returns></returns>
        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // Null, empty or whitespace-only values are returned unchanged, with no formatting.
            string stringValue = GetStringValue(model, containerIdentificator);
            if (stringValue == null || stringValue.Trim() == string.Empty)
                return stringValue;

            try
            {
                double doubleValue = Convert.ToDouble(stringValue);

                // A NaN value is shown as a fixed text instead of a number.
                if (double.IsNaN(doubleValue))
                    return "Ikke angitt";

                return String.Format(GetFormatString(), doubleValue);
            }
            catch
            {
                return stringValue;
            }
        }

        /// <summary>
        /// Does this element or it's children define any restrictions on content ?
        /// </summary>
        /// <returns></returns>
        public override bool HasRestrictions()
        {
            // Any non-empty bound string counts as a restriction, even one that MinValue or
            // MaxValue cannot parse.
            if (!String.IsNullOrEmpty(maxValue) || !String.IsNullOrEmpty(minValue))
                return true;

            return false;
        }
        #endregion

        /// <summary>
        /// Describes the element that GetXMLData writes: string text content plus an optional
        /// "invariant" attribute of type xsd:double.
        /// </summary>
        public override XmlSchemaElement GetXSDefinition()
        {
            // <xsd:element name="...">
            var xmlSchemaElement = new XmlSchemaElement();
            xmlSchemaElement.Name = Name;

            // <xsd:extension base="xsd:string">
            var xmlSchemaSimpleContentExtension = new XmlSchemaSimpleContentExtension();
            xmlSchemaSimpleContentExtension.BaseTypeName = new XmlQualifiedName(XsdDataType,
                "http://www.w3.org/2001/XMLSchema");

            // <xsd:attribute type="xsd:double" use="optional" name="invariant"/>
            var xmlSchemaAttribute = new XmlSchemaAttribute();
            xmlSchemaAttribute.Name = "invariant";
            xmlSchemaAttribute.SchemaTypeName = new XmlQualifiedName("double",
                "http://www.w3.org/2001/XMLSchema");
            xmlSchemaAttribute.Use = XmlSchemaUse.Optional;
            xmlSchemaSimpleContentExtension.Attributes.Add(xmlSchemaAttribute);

            // <xsd:simpleContent>
            var xmlSchemaSimpleContent = new XmlSchemaSimpleContent();
            xmlSchemaSimpleContent.Content = xmlSchemaSimpleContentExtension;

            // <xsd:complexType>
            var xmlSchemaComplexType = new XmlSchemaComplexType();
            xmlSchemaComplexType.ContentModel = xmlSchemaSimpleContent;
            xmlSchemaElement.SchemaType = xmlSchemaComplexType;

            return xmlSchemaElement;
        }


        public override Field Clone()
        {
            // A parameterless box is created first, then CopyTo fills it, so subclass overrides of
            // CopyTo also run.
            var clone = new NumberBox();
            CopyTo(clone);
            return clone;
        }

        public override void CopyTo(Field to)
        {
            // The base copies the common field state first; then this class adds the two bound
            // strings and the range and null-division messages.
            base.CopyTo(to);

            NumberBox box = (NumberBox) to;
            box.minValue = this.minValue;
            box.maxValue = this.maxValue;
            box.messageIncorrectInputType = this.messageIncorrectInputType;
            box.messageNullDivision = this.messageNullDivision;
        }

        /// <summary>
        /// Parses the field text with GetNumberStyles and the current culture. When parsing fails,
        /// TryParse leaves the out value at 0, so this returns 0.
        /// </summary>
        public virtual double GetDoubleValue(ICoreModel model, IFieldIdentificator container)
        {
            // GetNumberStyles has no AllowDecimalPoint or AllowExponent flag, so text with a
            // decimal separator or exponent does not parse under these styles.
            double.TryParse(GetStringValue(model, container), this.GetNumberStyles(), CultureInfo.CurrentCulture, out double doubleValue);
            return doubleValue;
        }

        /// <summary>
        /// Turns every comma into a point and parses with NumberStyles.Any in the invariant
        /// culture. For example, "12,5" becomes "12.5", which parses to 12.5. Text that still fails
        /// to parse gives 0.
        /// </summary>
        public virtual double GetPaymentDoubleValue(ICoreModel model, IFieldIdentificator container)
        {
            string stringValue = GetStringValue(model, container);
            stringValue = stringValue.Replace(",", ".");
            double.TryParse(stringValue, NumberStyles.Any, CultureInfo.InvariantCulture, out double value);
            return value;
        }

        /// <summary>
        /// Uses the same styles and culture as GetDoubleValue and Validate, so all three agree on
        /// which text counts as a number.
        /// </summary>
        public bool ContainsValidDoubleValue(ICoreModel model, IFieldIdentificator container)
        {
            var stringValue = GetStringValue(model, container);
            var success = Double.TryParse(stringValue, this.GetNumberStyles(), CultureInfo.CurrentCulture, out double _);

            return success;
        }

        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            XmlElement xmlElement;

            // With IncludeParentName set, the element is named "ParentName.Name" using the parent
            // section's name.
            if (request.IncludeParentName)
            {
                xmlElement = request.XmlDocument.CreateElement(this.Parent.Name + "." + Name);
            }
            else
            {
                xmlElement = request.XmlDocument.CreateElement(Name);
            }

            // A null value leaves the element without text; only the noark4type attribute may
            // still be added.
            string value = GetStringValue(request.Model, request.ContainerIdentificator);
            if (value != null)
            {
                // Text that fails to parse is not written. A warning with the field's name,
                // caption, id and value is logged instead.
                if (this.ContainsValidDoubleValue(request.Model, request.ContainerIdentificator))
                {
                    // NumberBox is allowed to be Empty
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Spaces are removed before conversion, and the inner text is written in
                        // current-culture format. The "invariant" attribute below carries the same
                        // number in invariant format, so a reader need not know the culture.
                        xmlElement.InnerText = Convert.ToDouble(value.Replace(" ", "")).ToString();

                        // Hack to support localized doubles
                        XmlAttribute attribute = request.XmlDocument.CreateAttribute("invariant");
                        xmlElement.Attributes.Append(attribute);
                        attribute.Value = this.GetDoubleValue(request.Model, request.ContainerIdentificator)
                            .ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    _log.Warn(
                        $"NumberBox contains an invalid value. [Name={Name}] [Caption={Caption}] [OuterGuid={Id}] [Value={value}]");
                }
            }

            // Appended Noark4Type to output
            if (!string.IsNullOrEmpty(Noark4Type))
            {
                // The noark4type attribute is added whenever Noark4Type is set, whether or not a
                // value was written.
                XmlAttribute n4TypeAttribute = request.XmlDocument.CreateAttribute("noark4type");
                n4TypeAttribute.Value = Noark4Type;
                xmlElement.Attributes.Append(n4TypeAttribute);
            }

            return xmlElement;
        }

        public virtual NumberStyles GetNumberStyles()
        {
            // Allows surrounding whitespace, a leading sign and group separators. Subclasses can
            // override this to change what Validate, GetDoubleValue and ContainsValidDoubleValue
            // accept.
            return NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign |
                   NumberStyles.AllowThousands;
        }

        #region Validation

        public override ValidateResult Validate(IValidateRequest request)
        {
            // Delegate control validation to the base
            var valid = base.Validate(request);

            // The number is checked only in Strict and Elmer modes, and only after base
            // validation has passed. Empty fields are not checked here.
            if (valid.IsValid &&
                (request.ValidationMode == ValidationMode.Strict || request.ValidationMode == ValidationMode.Elmer))
            {
                // Empty fields skip the number checks entirely; whether an empty field is allowed
                // is left to the base validation.
                if (!IsEmpty(request.Model, request.ContainerIdentificator))
                {
                    string value = GetStringValue(request.Model, request.ContainerIdentificator);
                    bool success = double.TryParse(value, GetNumberStyles(), CultureInfo.CurrentCulture,
                        out double doubleValue);

                    if (success)
                    {
                        // Infinity is reported with the division-by-zero message. Strict mode
                        // always reports it; Elmer mode does so only when
                        // ValidateInfinityOnCurrentPage is set.
                        if (Double.IsInfinity(doubleValue))
                        {
                            // In Elmer mode, infinity is reported only when
                            // ValidateInfinityOnCurrentPage is true. In Strict mode it is always
                            // reported.
                            if (request.ValidationMode == ValidationMode.Strict ||
                                ValidateInfinityOnCurrentPage)
                            {
                                valid.IsValid = false;
                                // A custom message set on the field takes priority; otherwise the
                                // localized default for the key is used.
                                valid.ErrorMessage = !string.IsNullOrEmpty(MessageNullDivision)
                                    ? MessageNullDivision
                                    : InputField.GetValidationMessage("NumberBox_NullDivision", request);
                                valid.ErrorResource = GetErrorResource("MessageNullDivision", request.HasResources);
                            }
                        }
                        else
                        {
                            // When both bounds are set and the minimum exceeds the maximum, no
                            // range check is made. A warning is logged and the field is treated as
                            // valid.
                            if (MinValue != null && MaxValue != null && MinValue > MaxValue)
                            {
                                _log.Warn(
                                    $"Cannot validate field [Name={Name}], [Caption={Caption}]. MinValue {MinValue} is larger than MaxValue {MaxValue}.");
                                valid.IsValid = true;
                            } else if (MinValue != null || MaxValue != null)
                            {

                                // A missing bound counts as satisfied. For example, with MinValue
                                // 0, MaxValue 100 and input "150", valid1 is true, valid2 is
                                // false, and the range message is set.
                                bool valid1 = MinValue == null;
                                bool valid2 = MaxValue == null;
                                if (MinValue != null)
                                    valid1 = doubleValue >= (double) MinValue;
                                if (MaxValue != null)
                                    valid2 = doubleValue <= (double) MaxValue;

                                valid.IsValid = valid2 && valid1;

                                if (!valid.IsValid)
                                {
                                    valid.ErrorMessage = !string.IsNullOrEmpty(MessageIncorrectInputRange)
                                        ? MessageIncorrectInputRange
                                        : InputField.GetValidationMessage("NumberBox_IncorrectInputRange", request);
                                    valid.ErrorResource =
                                        GetErrorResource("MessageIncorrectInputRange", request.HasResources);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Text that does not parse under GetNumberStyles fails with the
                        // input-format message, including text containing a decimal separator.
                        valid.IsValid = false;
                        valid.ErrorMessage = !string.IsNullOrEmpty(MessageIncorrectInputFormat)
                            ? MessageIncorrectInputFormat
                            : InputField.GetValidationMessage(IncorrectInputFormat, request);
                        valid.ErrorResource = GetErrorResource("MessageIncorrectInputFormat", request.HasResources);
                    }
                }
            }

            // The error message is treated as a template. Both the "0" and the "caption"
            // placeholders are replaced with the field's caption before it is returned.
            if (!valid.IsValid && valid.ErrorMessage != null)
                valid.ErrorMessage = valid.ErrorMessage.Set("0", this.Caption).Set("caption", Caption)
                    .Render();

            return valid;
        }

        protected override string GetValidationExpression()
        {
            // Returning null means no regular-expression check is added; Validate does the number
            // checks itself.
            return null;
        }

        #endregion

        #region Calculations

        /// <summary>
        /// Chooses one of four ways to combine operands. If both operands are boxes that already
        /// carry a calculation, the two are joined. If only the left one does, the right is
        /// appended; if only the right one does, the left is prepended. Otherwise a new calculation
        /// is created. NumberBox operands arrive as CalculationNumber through the implicit
        /// conversion at the end of the class.
        /// </summary>
        private static NumberBox CreateCalculation(CalculationUnit left, CalculationUnit right, Operator @operator)
        {
            CalcType type = CalcType.New;

            FormBuilder formBuilder;

            if (left is CalculationNumber && right is CalculationNumber)
            {
                var leftNumber = (CalculationNumber) left;
                var rightNumber = (CalculationNumber) right;
                // The form builder comes from the left box, falling back to the right box. Without
                // one the method throws, since both the container and the document come from it.
                formBuilder = leftNumber.NumberBox.FormBuilder ?? rightNumber.NumberBox.FormBuilder;

                if (leftNumber.NumberBox.CurrentCalculation != null && rightNumber.NumberBox.CurrentCalculation != null)
                    type = CalcType.Join;
                else if (leftNumber.NumberBox.CurrentCalculation != null) type = CalcType.AddToEnd;
                else if (rightNumber.NumberBox.CurrentCalculation != null) type = CalcType.AddToStart;
            }
            else if (left is CalculationNumber)
            {
                var leftNumber = (CalculationNumber) left;
                formBuilder = leftNumber.NumberBox.FormBuilder;

                if (leftNumber.NumberBox.CurrentCalculation != null) type = CalcType.AddToEnd;
            }
            else if (right is CalculationNumber)
            {
                var rightNumber = (CalculationNumber) right;
                formBuilder = rightNumber.NumberBox.FormBuilder;

                if (rightNumber.NumberBox.CurrentCalculation != null) type = CalcType.AddToStart;
            }
            else
            {
                // Reached only when neither operand is a CalculationNumber.
                throw new InvalidOperationException("Either left or right must be a a Number.");
            }

            if (formBuilder == null)
                throw new InvalidOperationException("NumberBox must be created via FormBuilder.");

            // The container is always the builder's current container; the operands are not
            // consulted.
            IFieldContainer container = GetContainer(formBuilder, left, right);

            if (container == null)
                throw new InvalidOperationException("NumberBox must be added to a page.");

            // The result box shares the builder, so it can itself be an operand in a later
            // operator call.
            var resultingNumberBox = new NumberBox
            {
                FormBuilder = formBuilder
            };

            switch (type)
            {
                case CalcType.New:

                    // Create new calculation
                    var calculation = new Calculation.Calculation
                    {
                        DelayCalculation = true
                    };

                    // Calculate.AddCalculationsToForm decides whether the calculation belongs to
                    // the document or to the current container as a field.
                    if (Calculate.AddCalculationsToForm)
                        formBuilder.Document.Calculations.Add(calculation);
                    else
                        container.AddField(calculation);

                    // Records left, operator and right in order, then makes the new box the
                    // calculation's only output.
                    calculation.AddToEnd(left, @operator, right);
                    calculation.OutputFields.Add(resultingNumberBox);
                    resultingNumberBox.CurrentCalculation = calculation;
                    break;
                // For example, in a + b + c, the first + creates a calculation output to r1. The
                // second + finds r1 carrying it, appends "+ c", and moves the output from r1 to
                // the new box.
                case CalcType.AddToEnd:

                    // position is at end
                    var numberLeft = (CalculationNumber) left;
                    Calculation.Calculation calculationLeft = numberLeft.NumberBox.CurrentCalculation;
                    calculationLeft.AddToEnd(@operator, right);
                    // The intermediate box gives up the calculation and is enabled again, so later
                    // operators no longer treat it as the end of a chain.
                    numberLeft.NumberBox.CurrentCalculation = null;
                    numberLeft.NumberBox.Enabled = true;

                    // Now cleanup CurrentCalculation
                    calculationLeft.OutputFields.Clear();
                    calculationLeft.OutputFields.Add(resultingNumberBox);
                    resultingNumberBox.CurrentCalculation = calculationLeft;

                    break;
                case CalcType.AddToStart:

                    // position is at start
                    var numberRight = (CalculationNumber) right;
                    Calculation.Calculation calculationRight = numberRight.NumberBox.CurrentCalculation;
                    // Prepends left and the operator, so the existing right-hand terms keep their
                    // order after them.
                    numberRight.NumberBox.CurrentCalculation.AddToStart(left, @operator);
                    numberRight.NumberBox.CurrentCalculation = null;
                    numberRight.NumberBox.Enabled = true;

                    // Now cleanup CurrentCalculation
                    calculationRight.OutputFields.Clear();
                    calculationRight.OutputFields.Add(resultingNumberBox);
                    resultingNumberBox.CurrentCalculation = calculationRight;
                    break;
                case CalcType.Join:

                    var numberLeft2 = (CalculationNumber) left;
                    var numberRight2 = (CalculationNumber) right;

                    // Both sides already carry a calculation; c1 absorbs the operator and then all
                    // of c2.
                    Calculation.Calculation c1 = numberLeft2.NumberBox.CurrentCalculation;
                    Calculation.Calculation c2 = numberRight2.NumberBox.CurrentCalculation;

                    c1.AddToEnd(@operator);
                    c1.AddToEnd(c2);

                    // Make sure c2 is no longer calculated
                    c2.CalculationUnits.Clear();
                    c2.OutputFields.Clear();
                    container.RemoveField(c2);

                    resultingNumberBox.CurrentCalculation = c1;
                    resultingNumberBox.CurrentCalculation.OutputFields.Add(resultingNumberBox);

                    // Both intermediate boxes lose their calculation and are enabled again; only
                    // the result box keeps c1.
                    numberRight2.NumberBox.CurrentCalculation = null;
                    numberLeft2.NumberBox.CurrentCalculation = null;
                    
                    numberLeft2.NumberBox.Enabled = true;
                    numberRight2.NumberBox.Enabled = true;
                    break;
                default:
                    throw new NotSupportedException("Unknown CalcType.");
            }

            // Created number can't have parameters set by user
            resultingNumberBox.Enabled = false;

            return resultingNumberBox;
        }

        private static IFieldContainer GetContainer(FormBuilder builder, CalculationUnit left, CalculationUnit right)
        {
            // Always returns the builder's current container; left and right are not used.
            return builder.CurrentContainer;
        }

        /// <summary>
        /// Set and cleared only by CreateCalculation; a non-null value marks this box as the
        /// current end of a chain.
        /// </summary>
        internal Calculation.Calculation CurrentCalculation
        {
            get { return _currentCalculation; }
            set { _currentCalculation = value; }
        }

        [JsonSerializable("isSumStyling", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool IsSumStyling { get; set; }

        /// <summary>
        /// The four ways CreateCalculation can combine operands, chosen from which operands already
        /// carry a calculation.
        /// </summary>
        private enum CalcType
        {
            New,
            AddToEnd,
            AddToStart,
            Join
        }

        /// <summary>
        /// Each arithmetic operator only forwards to CreateCalculation. Plain int or double
        /// operands are wrapped as Constant values, and division passes a DivisionOperator instance
        /// instead of an Operator value.
        /// </summary>
        public static NumberBox operator +(NumberBox left, NumberBox right)
        {
            return CreateCalculation(left, right, Operator.Add);
        }

        public static NumberBox operator +(NumberBox left, int right)
        {
            return CreateCalculation(left, new Constant<int>(right), Operator.Add);
        }

        public static NumberBox operator +(int left, NumberBox right)
        {
            return CreateCalculation(new Constant<int>(left), right, Operator.Add);
        }

        public static NumberBox operator +(NumberBox left, double right)
        {
            return CreateCalculation(left, new Constant<double>(right), Operator.Add);
        }

        public static NumberBox operator +(double left, NumberBox right)
        {
            return CreateCalculation(new Constant<double>(left), right, Operator.Add);
        }

        public static NumberBox operator -(NumberBox left, NumberBox right)
        {
            return CreateCalculation(left, right, Operator.Subtract);
        }

        public static NumberBox operator -(NumberBox left, int right)
        {
            return CreateCalculation(left, new Constant<int>(right), Operator.Subtract);
        }

        public static NumberBox operator -(int left, NumberBox right)
        {
            return CreateCalculation(new Constant<int>(left), right, Operator.Subtract);
        }

        public static NumberBox operator -(NumberBox left, double right)
        {
            return CreateCalculation(left, new Constant<double>(right), Operator.Subtract);
        }

        public static NumberBox operator -(double left, NumberBox right)
        {
            return CreateCalculation(new Constant<double>(left), right, Operator.Subtract);
        }

        public static NumberBox operator *(NumberBox left, NumberBox right)
        {
            return CreateCalculation(left, right, Operator.Multiply);
        }

        public static NumberBox operator *(NumberBox left, int right)
        {
            return CreateCalculation(left, new Constant<int>(right), Operator.Multiply);
        }

        public static NumberBox operator *(int left, NumberBox right)
        {
            return CreateCalculation(new Constant<int>(left), right, Operator.Multiply);
        }

        public static NumberBox operator *(NumberBox left, double right)
        {
            return CreateCalculation(left, new Constant<double>(right), Operator.Multiply);
        }

        public static NumberBox operator *(double left, NumberBox right)
        {
            return CreateCalculation(new Constant<double>(left), right, Operator.Multiply);
        }

        public static NumberBox operator /(NumberBox left, NumberBox right)
        {
            return CreateCalculation(left, right, new DivisionOperator());
        }

        public static NumberBox operator /(NumberBox left, int right)
        {
            return CreateCalculation(left, new Constant<int>(right), new DivisionOperator());
        }

        public static NumberBox operator /(int left, NumberBox right)
        {
            return CreateCalculation(new Constant<int>(left), right, new DivisionOperator());
        }

        public static NumberBox operator /(NumberBox left, double right)
        {
            return CreateCalculation(left, new Constant<double>(right), new DivisionOperator());
        }

        public static NumberBox operator /(double left, NumberBox right)
        {
            return CreateCalculation(new Constant<double>(left), right, new DivisionOperator());
        }

        #region Validation

        /// <summary>
        /// The comparison operators do not return a bool. Each registers a rule through the fluent
        /// Validate API and returns the left box, so a comparison written as a statement adds a
        /// validation rule.
        /// </summary>
        public static NumberBox operator <(NumberBox left, NumberBox right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsLessThan(right);
            return left;
        }

        public static NumberBox operator >(NumberBox left, NumberBox right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsGreaterThan(right);
            return left;
        }

        public static NumberBox operator <=(NumberBox left, NumberBox right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsLessThanOrEqual(right);
            return left;
        }

        public static NumberBox operator >=(NumberBox left, NumberBox right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsGreaterThanOrEqual(right);
            return left;
        }

        public static NumberBox operator <(NumberBox left, int right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsLessThan(right);
            return left;
        }

        public static NumberBox operator >(NumberBox left, int right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsGreaterThan(right);
            return left;
        }

        public static NumberBox operator <=(NumberBox left, int right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsLessThanOrEqual(right);
            return left;
        }

        public static NumberBox operator >=(NumberBox left, int right)
        {
            eDocument.Core.Fluent.Validate.That(left).IsGreaterThanOrEqual(right);
            return left;
        }

        public static NumberBox operator !=(NumberBox left, int right)
        {
            eDocument.Core.Fluent.Validate.That(left).NotEqualTo(right);
            return left;
        }

        /// <summary>
        /// Registers an equality rule against the int rather than comparing; it returns the left
        /// box like the other comparison operators.
        /// </summary>
        public static NumberBox operator ==(NumberBox left, int right)
        {
            eDocument.Core.Fluent.Validate.That(left).EqualTo(right);
            return left;
        }

        #endregion

        /// <summary>
        /// Lets a NumberBox be passed wherever CreateCalculation expects a CalculationUnit; each
        /// conversion creates a new wrapper.
        /// </summary>
        public static implicit operator CalculationNumber(NumberBox numberBox)
        {
            return new CalculationNumber(numberBox);
        }

        public int GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // The cast truncates toward zero, so 7.9 gives 7 and -7.9 gives -7. Text that does not
            // parse gives 0, as in GetDoubleValue.
            return (int)this.GetDoubleValue(model, containerIdentificator);
        }

        #endregion

        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, Newtonsoft.Json.JsonWriter writer, Core.ResponseGen.Json.Options options)
        {
            // Writes the truncated integer from GetValue, not the double or the raw text.
            writer.WriteValue(GetValue(model, container));
        }
        
        public override Newtonsoft.Json.Linq.JObject JsonSerialize(JsonSerializeContext context)
        {
            var jsonObject = base.JsonSerialize(context);

            // Only viewer output gets the alignment key, and only when the alignment compares
            // equal to "RIGHT" ignoring case, which includes the default.
            if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
            {
                if (this.InputTextAlignment.ToUpper() == "RIGHT")
                    DOM.priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_InputAlign, () => "right", jsonObject);
            }

            return jsonObject;
        }

        internal override void JsonDeserialize(Newtonsoft.Json.Linq.JObject json, DOM.JsonDeserializeContext context)
        {
            // Throws before the base runs if json is null. After the base has read the common
            // properties, the character limit is checked here.
            if (json == null) throw new ArgumentNullException(nameof(json));
            base.JsonDeserialize(json, context);

            var name = json["name"]?.Value<string>();
            // A missing maxChars gives null, and lifted comparisons with null are false, so no
            // error is added. A value of 16 or -1 adds an error naming the field.
            var maxChars = json["maxChars"]?.Value<int>();
            if (maxChars > 15 || maxChars < 0)
                context.AddError($"Numerisk '{name}' kan ha opp til 15 tegn.");
        }
    }
}
