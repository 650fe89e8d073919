using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using Common.Logging;
using eDocument.DOM;
using System.Xml.Schema;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Controls.Calculation;
using System.Xml.Serialization;
using eDocument.Core.Resources;
using Brevity.StringTemplate;

namespace eDocument.Controls
{
	/// <summary>
	/// Class that encapsulates a DateTextBox and allows the designer to set properties on it. 
	/// This class also performs DateBox validation.
	/// This class implements the JSON serialization.
	/// </summary>
	/// <example>
	/// The following example shows how to declaratively serialize to and deserialize from the field <c>StartDateOfEducation</c>:
	/// <code source="..\Controls\Tutorial\Examples_xForms_and_Controls.txt" lang="cs" region="Example_13"/>
	/// The file Tutorial/Examples_xForms_and_Controls.xml in eDocuments installation folder [edcportal\resources\packages] contains the XML (shown below) containing the serialized field:
	/// <code source="..\DOM\Tutorial\Examples_xForms_and_Controls.txt" lang="xml" region="Serialized_DateBox"/>
	/// </example>
	/// <example>
	/// You can also create fields programmatically. An example of a dynamic Date textbox element is shown below.
	/// <para>
	/// Create the field and add it to the current container:
	/// </para>
	/// <code source="..\Controls\Tutorial\Examples_xForms_and_Controls.txt" lang="cs" region="Example_15_1"/>
	/// <para>
	/// Finally, set properties:
	/// </para>
	/// <code source="..\Controls\Tutorial\Examples_xForms_and_Controls.txt" lang="cs" region="Example_15_2"/>
	/// The file Tutorial/Examples_xForms_and_Controls.xml in eDocuments installation folder [edcportal\resources\packages] contains the XML (shown below) containing the serialized field:
	/// <code source="..\Controls\Tutorial\Examples_xForms_and_Controls.txt" lang="xml" region="Serialized_xFormsGroupRef"/>
	/// </example>
	[Serializable]
	public class DateBox : StrictTextBox, IDateValueContainer, IInputOfType<DateTime>
	{
		#region Static and Constant

		private const string JsonProperty_DateFormat = "dateFormat";
		private const string JsonProperty_MessageIncorrectInputRange = "messageIncorrectInputRange";
		private const string JsonProperty_ValidDateRange = "validDateRange";
		private const string JsonProperty_MinDate = "minDate";
		private const string JsonProperty_MinRelativeDate = "minRelativeDate";
		private const string JsonProperty_MaxDate = "maxDate";
		private const string JsonProperty_MaxRelativeDate = "maxRelativeDate";
		private const string JsonProperty_DisplayCurrentDate = "DisplayCurrentDate";
		internal const string DefaultDateFormat = "d";
		private static readonly ILog Log = LogManager.GetLogger(typeof(DateBox).FullName);

		#endregion

		#region Members

		private string minDate;
		private string maxDate;
		private TimeSpanString minRelativeDate;
		private TimeSpanString maxRelativeDate;
		private DateRange validDateRange;
		private string dateFormat;
		private string messageIncorrectDateRange;

		#endregion
		public override string JsonValidationType
		{
			get
			{
				// The validation type depends on the resolved format, so only a stored "t" yields
				// "time".
				if (DateFormat == "t")
					return "time";
				else
					return "date";
			}
		}

		/// <summary>
		/// The valid data range for date.
		/// </summary>
		/// <value>The valid data range.</value>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_ValidDateRange, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public DateRange ValidDataRange { get => validDateRange; set => validDateRange = value; }

		/// <summary>
		/// JSON serialized member for <see cref="DateFormat"/>
		/// </summary>
		///<seealso cref="DateFormat"/>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_DateFormat, JsonSerializeContext.Mode.Designer, DefaultValue = DefaultDateFormat, SerializeDefault = true)]
		internal string DateFormatField { get => dateFormat; set => dateFormat = value; }

		/// <summary>
		/// Gets or sets the format of the Date.
		/// </summary>
		/// <value>The date format.</value>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_DateFormat, JsonSerializeContext.Mode.Viewer)]
		public string DateFormat
		{
			get
			{
				// Null or empty falls back to the culture's short date pattern "d".
				if (dateFormat == null || (dateFormat != null && dateFormat.Length == 0)) {
					return DefaultDateFormat;
				} else if (String.CompareOrdinal(dateFormat, "DD.MM.YYYY") == 0) {
					return DefaultDateFormat;
				} else if (String.CompareOrdinal(dateFormat, "MM.YYYY") == 0) {
					return "MM" + CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator + "yyyy";
				} else if (String.CompareOrdinal(dateFormat, "YYYY") == 0) {
					return "yyyy";
				} else {
					return dateFormat;
				}
			}
			set { dateFormat = value; }
		}

		/// <summary>
		/// Gets or sets the message associated with validation failing on the <see cref="ValidDataRange"/>.
		/// </summary>
		///  <value>The error message.</value>
		[Localizable("Validation.IncorrectInputRange")]
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_MessageIncorrectInputRange, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public string MessageIncorrectInputRange
		{
			get { return messageIncorrectDateRange; }
			set { messageIncorrectDateRange = value; }
		}

		/// <summary>
		/// JSON serialized member for <see cref="MinDate"/>.
		/// </summary>
		///<seealso cref="MinDate"/>		
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_MinDate, JsonSerializeContext.Mode.Designer)]
		internal string MinDateField
		{
			get { return minDate; }
			set { minDate = value; }
		}


		/// <summary>
		/// The minimum date that can be entered
		/// </summary>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_MinDate, JsonSerializeContext.Mode.Viewer)]
		public DateTime? MinDate
		{
			get
			{
				DateTime? retval = null;
				if (minDate != null && minDate.Length != 0)
				{
					DateTime result;
					// The limit is kept as an invariant-culture string. A value that does not
					// parse is treated as no limit, not as an error.
					if (DateTime.TryParse(minDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
					{
						retval = result;
					}
				}
				return retval;
			}
			set
			{
				if (value.HasValue)
				{
					// Written with the invariant culture so that the getter's invariant TryParse
					// reads the same value back.
					minDate = value.Value.ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					minDate = null;
				}
			}
		}

		/// <summary>
		/// JSON serialized member for <see cref="MaxDate"/>.
		/// </summary>
		///<seealso cref="MaxDate"/>		
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_MaxDate, JsonSerializeContext.Mode.Designer)]
		internal string MaxDateField { get => maxDate; set => maxDate = value; }

		/// <summary>
		/// The max date that can be entered
		/// </summary>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_MaxDate, JsonSerializeContext.Mode.Viewer)]
		public DateTime? MaxDate
		{
			get
			{
				DateTime? retval = null;
				if (maxDate != null && maxDate.Length != 0)
				{
					DateTime result;
					if (DateTime.TryParse(maxDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
					{
						retval = result;
					}
				}
				return retval;
			}
			set
			{
				if (value.HasValue)
				{
					maxDate = value.Value.ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					maxDate = null;
				}
			}
		}
		/// <summary>
		/// Gets or sets a relative minimum date based on todays date. The value of this property should be formatted as Xs, Xm, Xh or Xd where X is replaced by a number, and s (second), m (month), h (hour) or d (day) is the time interval the default value is blank. Example: 2m defines the minimum date as current date - 2 months. 
		/// </summary>
		/// <value>The relative minimum date.</value>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_MinRelativeDate, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public TimeSpanString MinRelativeDate { get => minRelativeDate; set => minRelativeDate = value; }

		/// <summary>
		/// Gets or sets a relative maximum date based on todays date. See <see cref="MinRelativeDate"/> for more information about the syntax.
		/// </summary>
		/// <value>The relative maximum date.</value>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_MaxRelativeDate, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public TimeSpanString MaxRelativeDate { get => maxRelativeDate; set => maxRelativeDate = value; }

		#region Methods

		/// <summary>
		/// Gets the date value.
		/// </summary>
		/// <param name="model">Datamodel.</param>
		/// <returns>DateTime value for the input.</returns>
		public DateTime GetDateTimeValue(ICoreModel model, IFieldIdentificator container)
		{
			string valueString = GetStringValue(model, container);
			DateTime value;
			// Returns default(DateTime) when the value does not parse, so call
			// ContainsValidDateTimeValue or HasDate first to tell that apart from a real date.
			DateTime.TryParseExact(valueString, this.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
			return value;
		}

		/// <summary>
		/// Returns true if the date field contains a valid <see cref="System.DateTime"/> value
		/// </summary>
		public bool ContainsValidDateTimeValue(ICoreModel model, IFieldIdentificator container)
		{
			var dateAsString = GetStringValue(model, container);
			DateTime value;
			return DateTime.TryParseExact(dateAsString, this.DateFormat,
				CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
		}

		/// <summary>
		/// Gets or sets the if this date field should display current date
		/// </summary>
		/// <value><c>true</c> to display the current date; otherwise, <c>false</c>.</value>
		[eDocument.Core.JsonSerializer.JsonSerializable(JsonProperty_DisplayCurrentDate, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public bool DisplayCurrentDate
		{
			get {
				// An unset property reads as false.
				var retval = GetPropertyValue(JsonProperty_DisplayCurrentDate);
				if (retval == null)
					return false;
				return Convert.ToBoolean(GetPropertyValue(JsonProperty_DisplayCurrentDate));
			}
			set => SetPropertyValue(JsonProperty_DisplayCurrentDate, value);
		}

		public override string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
		{
			string retval = base.GetStringValue(model, containerIdentificator);
			if(string.IsNullOrEmpty(retval) && this.DisplayCurrentDate){
				// Formatted with DateFormat in the current culture, the same culture
				// GetDateTimeValue parses with, so the generated value parses back.
				retval = DateTime.Now.ToString(DateFormat);
			}
			//field is readonly, we need to have date written out in the view mode
			else if(this.Enabled == false && this.DisplayCurrentDate){
				retval = DateTime.Now.ToString(DateFormat);					
			}
			return retval;
		}
	#endregion

	#region Constructors

	/// <summary>
	/// Initializes a new instance of the <see cref="DateBox"/> class.
	/// </summary>
	public DateBox() {
		// The stored format is "d" rather than null. A MaxLength of 10 fits a pattern such as
		// dd.MM.yyyy.
		DateFormat = DefaultDateFormat;
		MaxLength = 10;
		WidthField = 6;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="DateBox"/> class.
	/// </summary>
	/// <param name="parent">The parent section.</param>
	public DateBox(ISection parent)
		: base(parent)
	{
		DateFormat = DefaultDateFormat;
		MaxLength = 10;
		WidthField = 6;
	}

	public override Field Clone()
	{
		var result = new DateBox();
		CopyTo(result);
		return result;
	}

	public override void CopyTo(Field to)
	{
		base.CopyTo(to);
		// Throws InvalidCastException if the target is not a DateBox.
		var dateBox = (DateBox)to;
		dateBox.minDate = this.minDate;
		dateBox.maxDate = this.maxDate;
		dateBox.minRelativeDate = this.minRelativeDate;
		dateBox.maxRelativeDate = this.maxRelativeDate;
		dateBox.validDateRange = this.validDateRange;
		dateBox.dateFormat = this.dateFormat;
		dateBox.messageIncorrectDateRange = this.messageIncorrectDateRange;
		dateBox.DisplayCurrentDate = this.DisplayCurrentDate;
	}

	#endregion

	#region Validation

	/// <summary>
	/// Checks whether the date field has been modified (has a valid date) by the user
	/// </summary>
	public bool HasDate(ICoreModel model, IFieldIdentificator container)
	{
		// A non-empty value that fails to parse returns false, the same as an empty one.
		return !IsEmpty(model, container) && ContainsValidDateTimeValue(model, container);
	}



	/// <summary>
	/// Validates the current element and returns the result
	/// </summary>
	public override ValidateResult Validate(IValidateRequest request)
	{
		ValidateResult result = base.Validate(request);

		// Date checks run only if the base validation passed, and only in Elmer or Strict mode.
		if (result.IsValid
			&& (request.ValidationMode == ValidationMode.Elmer || request.ValidationMode == ValidationMode.Strict))
		{
			// Empty values are left to the base validation. No format or range check applies to
			// them.
			if (!IsEmpty(request.Model, request.ContainerIdentificator))
			{
				string valueString = GetStringValue(request.Model, request.ContainerIdentificator);
				DateTime value;

				// Time-only fields and all other formats are parsed with the current culture.
				bool canParseDate = DateTime.TryParseExact(valueString, this.DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);

				if (canParseDate)
				{
					// Then we check the other restrictions
					if (this.ValidDataRange != DateRange.All)
					{
						// We want today's date only
						if (this.ValidDataRange == DateRange.Today)
						{
							// A format without a time part parses to midnight, so a date entered
							// as today gives exactly 0 days and yesterday gives 1. If the format
							// includes a time, any time other than midnight gives a fractional
							// result and fails the equality checks.
							result.IsValid = DateTime.Today.Subtract(value).TotalDays == 0;
						}
						// We don not want to have other dates than than today's
						else if (this.ValidDataRange == DateRange.NotToday)
						{
							result.IsValid = DateTime.Today.Subtract(value).TotalDays != 0;
						}
						// We need to have stuff from the past
						else if (this.ValidDataRange == DateRange.Past)
						{
							// A positive difference means the value is before today. Future uses
							// the negative side, and the TodayAnd variants include 0.
							result.IsValid = DateTime.Today.Subtract(value).TotalDays > 0;
						}
						// We need to have stuff in the future
						else if (this.ValidDataRange == DateRange.Future)
						{
							result.IsValid = DateTime.Today.Subtract(value).TotalDays < 0;
						}
						else if (this.ValidDataRange == DateRange.TodayAndFuture)
						{
							result.IsValid = DateTime.Today.Subtract(value).TotalDays <= 0;
						}
						else if (this.ValidDataRange == DateRange.TodayAndPast)
						{
							result.IsValid = DateTime.Today.Subtract(value).TotalDays >= 0;
						}
					}

					// Fixed MinDate and MaxDate limits are applied only after the DateRange check
					// has passed. Each missing limit is treated as open.
					if (result.IsValid)
					{
						if (MinDate != null && MaxDate != null)
						{
							if (MinDate > MaxDate)
							{
								Log.Warn(String.Format("Cannot validate field [Name={0}], [Caption={1}]. MinDate {2} is larger than MaxDate {3}.", Name, Caption, MinDate, MaxDate));
								// Inconsistent fixed limits are logged and the value is accepted.
								// The fixed-range check is skipped rather than rejecting every
								// input.
								result.IsValid = true;
							}
							else
							{
								result.IsValid = (value >= MinDate) && (value <= MaxDate);
							}
						}
						else if (MinDate != null || MaxDate != null)
						{
							bool minDateOK = MinDate == null || (value >= MinDate);
							bool maxDateOK = MaxDate == null || (value <= MaxDate);
							result.IsValid = minDateOK && maxDateOK;
						}
					}

					if (result.IsValid)
					{
						// An unset relative limit counts as satisfied.
						bool delayedMaxRate = true;
						bool delayedMinRate = true;
						if (MaxRelativeDate != null)
							delayedMaxRate = MaxRelativeDate.IsWithin(value, true);
						if (MinRelativeDate != null)
							delayedMinRate = MinRelativeDate.IsWithin(value, false);
						// If max and min relative dates are specified we check that if min relative date is larger than max date
						if (MaxRelativeDate != null && MaxRelativeDate.IsSet() && MinRelativeDate != null && MinRelativeDate.IsSet())
						{
							var maxTime = maxRelativeDate.ConvertToDateTime();
							var minTime = minRelativeDate.ConvertToDateTime();

							// When the minimum relative date resolves later than the maximum, the
							// two limits no longer overlap, so a value passes if it satisfies
							// either one. Otherwise it must satisfy both.
							if (minTime > maxTime)
								result.IsValid = delayedMaxRate || delayedMinRate;
							else
								result.IsValid = delayedMaxRate && delayedMinRate;

						}
						else
						{
							result.IsValid = delayedMaxRate && delayedMinRate;
						}
					}

					if (!result.IsValid)
					{
						result.ErrorMessage = !string.IsNullOrEmpty(MessageIncorrectInputRange) ? MessageIncorrectInputRange : GetValidationMessage("DateBox_IncorrectInputRange", request);
					}
				}
				else
				{
					result.IsValid = false;
					result.ErrorMessage = !string.IsNullOrEmpty(MessageIncorrectInputFormat) ? MessageIncorrectInputFormat : GetValidationMessage(IncorrectInputFormat, request);
				}
				// Set whenever the field holds a value, whether or not validation failed.
				result.ErrorResource = GetErrorResource("MessageIncorrectInputFormat", request.HasResources);
			}
		}
		// Both the positional placeholder "0" and the named "caption" placeholder in the message
		// template are replaced with the field caption.
		if (!string.IsNullOrEmpty(result.ErrorMessage))
			result.ErrorMessage = result.ErrorMessage.Set(0.ToString(), Caption).Set("caption", Caption).Render();
		return result;
	}

	protected override string GetValidationExpression()
	{
		return null; //use default validation settings
	}
	#endregion

	#region XForms

	/// <summary>
	/// Return the XMLSchema needed for the instance defined in <see cref="DateBox"/> elements.
	/// Note that it ignores any set value in this element control.
	/// </summary>
	/// <returns>XML Schema describing a tag for a field</returns>
	public override XmlSchemaElement GetXSDefinition()
	{
		// The element has simple content of XsdDataType with optional iso8601 and invariant
		// attributes. It has to stay in step with the attributes written by GetXMLData.
		var element = new XmlSchemaElement() { Name = this.Name, };

		//attributes for this element
		var attributeInvariant = new XmlSchemaAttribute() {
			Name = "invariant",
			SchemaTypeName = new XmlQualifiedName(this.XsdDataType, "http://www.w3.org/2001/XMLSchema"),
			Use = XmlSchemaUse.Optional
		};

		var attributeIso = new XmlSchemaAttribute() {
			Name = "iso8601",
			SchemaTypeName = new XmlQualifiedName(this.XsdDataType, "http://www.w3.org/2001/XMLSchema"),
			Use = XmlSchemaUse.Optional
		};

		var content = new XmlSchemaSimpleContentExtension() { BaseTypeName = new XmlQualifiedName(this.XsdDataType, "http://www.w3.org/2001/XMLSchema") };
		content.Attributes.Add(attributeInvariant);
		content.Attributes.Add(attributeIso);
		var schemaContent = new XmlSchemaSimpleContent() { Content = content };
		var schemaType = new XmlSchemaComplexType() { ContentModel = schemaContent };

		element.SchemaType = schemaType;

		return element;
	}

	/// <summary>
	/// Generates the xml data
	/// </summary>
	public override XmlElement GetXMLData(GetXMLDataRequest request)
	{
		XmlElement retval = base.GetXMLData(request);

		// The extra attributes are written only for a value that parses. This matches the optional
		// attributes declared in GetXSDefinition.
		if (ContainsValidDateTimeValue(request.Model, request.ContainerIdentificator))
		{
			XmlAttribute isoAttribute = request.XmlDocument.CreateAttribute("iso8601");
			retval.Attributes.Append(isoAttribute);

			XmlAttribute invariantAttribute = request.XmlDocument.CreateAttribute("invariant");
			retval.Attributes.Append(invariantAttribute);

			// "s" gives the sortable pattern yyyy-MM-ddTHH:mm:ss. The invariant attribute uses the
			// MM/dd/yyyy HH:mm:ss form.
			isoAttribute.Value = GetDateTimeValue(request.Model, request.ContainerIdentificator).ToString("s");
			invariantAttribute.Value = GetDateTimeValue(request.Model, request.ContainerIdentificator).ToString(CultureInfo.InvariantCulture);
		}
		return retval;
	}

	#endregion



	#region Operator Overloads

	/// <summary>
	/// Builds a delayed calculation of left minus right and returns a read-only NumberBox that
	/// receives the result.
	/// </summary>
	public static NumberBox operator -(DateBox left, DateBox right)
	{
		if (left == null) throw new ArgumentNullException("left");
		if (right == null) throw new ArgumentNullException("right");

		//figure out which container to add stuff to...
		if (left.FormBuilder.CurrentContainer == null && right.FormBuilder.CurrentContainer == null) throw new InvalidOperationException("Either of the dates must be added to a page.");
		// The calculation goes into the left date's current container when it has one, otherwise
		// into the right date's.
		IFieldContainer container = (left.FormBuilder.CurrentContainer != null) ? left.FormBuilder.CurrentContainer : right.FormBuilder.CurrentContainer;

		NumberBox result = new NumberBox();

		Calculation.Calculation calculation = new Calculation.Calculation();
		container.AddField(calculation);
		calculation.CalculationUnits.Add(new Number(left));
		calculation.CalculationUnits.Add(new SubtractionOperator());
		calculation.CalculationUnits.Add(new Number(right));
		// Delayed so the difference is computed later, not while the form is being built.
		calculation.DelayCalculation = true;
		calculation.OutputFields.Add(result);

		result.CurrentCalculation = calculation;
		result.Enabled = false;
		result.FormBuilder = (left.FormBuilder != null) ? left.FormBuilder : right.FormBuilder;

		return result;
	}
	#endregion

	#region IDateValueContainer Members

	/// <summary>
	/// The comparison operators do not compare values. Each registers a validation rule on the left
	/// field and returns it, so rules can be chained.
	/// </summary>
	public static DateBox operator <(DateBox left, DateBox right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsLessThan(right);
		return left;
	}
	public static DateBox operator >(DateBox left, DateBox right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsGreaterThan(right);
		return left;
	}

	public static DateBox operator <=(DateBox left, DateBox right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsLessThanOrEqual(right);
		return left;
	}

	public static DateBox operator >=(DateBox left, DateBox right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsGreaterThanOrEqual(right);
		return left;
	}

	public static DateBox operator <(DateBox left, DateTime right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsEarlierThan(right);
		return left;
	}
	public static DateBox operator >(DateBox left, DateTime right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsLaterThan(right);
		return left;
	}

	public static DateBox operator <(DateBox left, TimeSpan right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsEarlierThan(right);
		return left;
	}
	public static DateBox operator >(DateBox left, TimeSpan right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsLaterThan(right);
		return left;
	}

	public static DateBox operator <(DateBox left, TimeSpanString right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsEarlierThan(right);
		return left;
	}
	public static DateBox operator >(DateBox left, TimeSpanString right)
	{
		eDocument.Core.Fluent.Validate.That(left).IsLaterThan(right);
		return left;
	}

	/// <summary>
	/// Returns the same value as GetDateTimeValue, including default(DateTime) for an unparseable
	/// entry.
	/// </summary>
	public DateTime GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
	{
		return GetDateTimeValue(model, containerIdentificator);
	}
	#endregion
}
}
