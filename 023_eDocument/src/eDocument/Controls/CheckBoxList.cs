/*
 * Models a multiple-choice field whose options are picked with check boxes, with optional lower
 * and upper limits on how many may be picked. SetSelected stores a selection in the model as the
 * chosen options' model values joined by "|", and GetSelectedOptions reads it back. That selection
 * is exported as an XML element with semicolon-separated name and caption attributes, as a JSON
 * array of option names, and as a comma-separated display string. Validate checks the selected
 * count against the limits, and JsonDeserialize checks the limit values read from JSON.
 */
using eDocument.Core;
using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Xml.Schema;

using Brevity.StringTemplate;

using Common.Logging;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using eDocument.Core.Model;
using eDocument.Core.JsonSerializer;
using eDocument.Core.ResponseGen.Json;
using eDocument.Core.Resources;
using eDocument.Core.Util;

using eDocument.DOM;

namespace eDocument.Controls
{
	[Serializable]
	public class CheckBoxList : MultipleChoiceControl
	{
		/// <summary>
		/// Shared by all instances; Validate uses it to warn when the configured limits contradict
		/// each other.
		/// </summary>
		private static ILog _log = LogManager.GetLogger(typeof(CheckBoxList).FullName);

		/// <summary>
		/// JSON property names for the designer and viewer; the min and max names also serve as
		/// named placeholders in the validation message template.
		/// </summary>
		private const string JsonProperty_MaxSelectedOptions = "maxSelectedOptions";
		private const string JsonProperty_MinSelectedOptions = "minSelectedOptions";
		private const string JsonProperty_MessageIncorrectInputRange = "messageIncorrectInputRange";
		private const string JsonProperty_ShowAsBulletList = "showAsBulletList";


		/// <summary>
		/// Both limits are kept as strings and parsed on every read, so a value that does not parse
		/// as an integer reads back as null (no limit).
		/// </summary>
		private string minSelectedOptions;
		private string maxSelectedOptions;
		private string messageIncorrectSelectedCount;

		public CheckBoxList() : this(String.Empty, null)
		{
		}
		public CheckBoxList(ISection parent) : base(String.Empty, parent)
		{
		}
		public CheckBoxList(string name, ISection parent) : base(name, parent)
		{
        }

#region Properties



		/// <summary>
		/// Ties the custom message to the localization key and to IncorrectInputRange, which
		/// Validate falls back to when this property is null or empty.
		/// </summary>
		[Localizable("Validation.IncorrectInputRange", IncorrectInputRange)]
		[JsonSerializable(JsonProperty_MessageIncorrectInputRange, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public string MessageIncorrectInputRange
		{
			get { return messageIncorrectSelectedCount; }
			set { messageIncorrectSelectedCount = value; }
		}
		/// <summary>
		/// Rough size in characters: the longest caption when options are stacked vertically,
		/// otherwise the sum of all caption lengths, e.g. captions "Yes" and "No" laid out
		/// horizontally give 5.
		/// </summary>
		public int Width
		{
			get
			{
				if (Vertical)
				{
					int width = Options.LongestOptionChars;
					return width;
				}
				else
				{
					int width = 0;
					foreach (FieldOption option in Options)
					{
						width += option.Caption.Length;
					}
					return width;
				}
			}
		}

		[JsonSerializable(JsonProperty_MinSelectedOptions, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public int? MinSelectedOptions
		{
			get
			{
				int? res = null;
				if (this.minSelectedOptions != null)
				{
					int val;
					// TryParse leaves res null on failure rather than throwing.
					bool success = Int32.TryParse(this.minSelectedOptions, out val);
					if (success)
						res = val;
				}
				return res;
			}
			set
			{
				// Null clears the stored string, which makes the getter return null again.
				if (value.HasValue)
					this.minSelectedOptions = value.ToString();
				else
					this.minSelectedOptions = null;
			}
		}

		[JsonSerializable(JsonProperty_MaxSelectedOptions, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public int? MaxSelectedOptions
		{
			get
			{
				int? res = null;
				if (this.maxSelectedOptions != null)
				{
					int val;
					bool success = Int32.TryParse(this.maxSelectedOptions, out val);
					if (success)
						res = val;
				}
				return res;
			}
			set
			{
				if (value.HasValue)
					this.maxSelectedOptions = value.ToString();
				else
					this.maxSelectedOptions = null;
			}
		}
		[JsonSerializable(JsonProperty_ShowAsBulletList, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public bool ShowAsBulletList { get; set; }

#endregion Properties


		#region Methods

		public override Field Clone()
		{
			CheckBoxList other = new CheckBoxList();
			// All state is copied through CopyTo, so the base class's fields and the limits and
			// message below come along.
			CopyTo(other);
			return other;
		}
		public override void CopyTo(Field to)
		{
			base.CopyTo(to);

			// The cast throws InvalidCastException if the target is not a CheckBoxList.
			CheckBoxList checkBoxList = (CheckBoxList)to;
			checkBoxList.minSelectedOptions = this.minSelectedOptions;
			checkBoxList.maxSelectedOptions = this.maxSelectedOptions;
			checkBoxList.messageIncorrectSelectedCount = this.messageIncorrectSelectedCount;
		}

		public override XmlElement GetXMLData(GetXMLDataRequest request)
		{
			XmlElement xmlNode;
			// With IncludeParentName the element is named "Parent.Name", e.g. section "S1" and
			// field "F" give "S1.F".
			if (request.IncludeParentName)
            {
                xmlNode = request.XmlDocument.CreateElement(Parent.Name + "." + Name);
            }
            else
            {
                xmlNode = request.XmlDocument.CreateElement(Name);
            }

			XmlAttribute attribute = request.XmlDocument.CreateAttribute("fieldtype");
			xmlNode.Attributes.Append(attribute);
			// The fieldtype attribute records the concrete .NET type name of this control.
			attribute.Value = this.GetType().FullName;

			// The two selection attributes are attached now and filled in after the loops, once
			// both builders are complete.
			XmlAttribute selectedOptionsAttr = request.XmlDocument.CreateAttribute("selectedOptions");
			xmlNode.Attributes.Append(selectedOptionsAttr);

			XmlAttribute selectedOptionsCaptionsAttr = request.XmlDocument.CreateAttribute("selectedOptionCaptions");
			xmlNode.Attributes.Append(selectedOptionsCaptionsAttr);

			StringBuilder sbOptions = new StringBuilder();
			StringBuilder sbOptionCaptions = new StringBuilder();

			XmlElement xmlOption;

			// By operator precedence this branch runs when the field is a key field, when Options
			// is null, or when Options is empty; it can only walk the selected options, so child
			// elements are produced only for those.
			if (IsKeyField() || !IsKeyField() && Options == null || Options != null && Options.Count == 0)
			{
				IFieldOption[] selectedOptions = GetSelectedOptions(request.Model, request.ContainerIdentificator);
				if (selectedOptions != null)
				{
					foreach (eDocument.Controls.FieldOption option in selectedOptions)
					{
						// Every entry is followed by ";", so selecting "a" and "b" yields "a;b;".
						sbOptions.Append(NamingUtil.Instance.GetAttributteValue(option.Name) + ";");
						sbOptionCaptions.Append(NamingUtil.Instance.GetAttributteValue(option.Caption) + ";");

						// Child elements are written unless GenerateXmlElementsForAllOptions is
						// explicitly false.
						if (!GenerateXmlElementsForAllOptions.HasValue || GenerateXmlElementsForAllOptions.Value)
						{
							xmlOption = option.GetXMLData(request);
							xmlNode.AppendChild(xmlOption);
						}
					}
				}
			}
			else
			{
				if (Options != null && Options.Count > 0)
				{
					for (int i = 0; i < Options.Count; i++)
					{
						eDocument.Controls.FieldOption option = Options[i];
						// ParentField is set before IsSelected is called on the option.
						option.ParentField = this;
						if (option.IsSelected(request.Model, request.ContainerIdentificator))
						{
							sbOptions.Append(NamingUtil.Instance.GetAttributteValue(option.Name) + ";");
							sbOptionCaptions.Append(NamingUtil.Instance.GetAttributteValue(option.Caption) + ";");
						}

						// In this branch a child element is written for every option, selected or
						// not; only the attributes are limited to the selection.
						if (!GenerateXmlElementsForAllOptions.HasValue || GenerateXmlElementsForAllOptions.Value)
						{
							xmlOption = option.GetXMLData(request);
							xmlNode.AppendChild(xmlOption);
						}
					}
				}
			}

			selectedOptionsAttr.Value = sbOptions.ToString();
			selectedOptionsCaptionsAttr.Value = sbOptionCaptions.ToString();
			return xmlNode;
		}

		public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options1)
		{
			writer.WriteStartArray();

			// Writes the names of the selected options as a JSON array, empty when none is selected.
			foreach (IFieldOption option in GetSelectedOptions(model, container) ?? new IFieldOption[0])
				writer.WriteValue(option.Name);

			writer.WriteEndArray();
		}

		public override XmlSchemaElement GetXSDefinition()
		{
			// With no options the definition is a bare named element with no type, children or
			// attributes.
			XmlSchemaElement element = new XmlSchemaElement() { Name = this.Name };
			if (Options.Count > 0)
			{
				XmlSchemaComplexType type = new XmlSchemaComplexType();
				element.SchemaType = type;

				XmlSchemaSequence sequence = new XmlSchemaSequence();
				type.Particle = sequence;

				//
				// add alternatives
				//
				foreach (FieldOption option in Options)
				{
					// Options that return null are left out of the sequence.
					XmlSchemaElement schemaElement = option.GetXSDefinition();
					if (schemaElement != null)
						sequence.Items.Add(schemaElement);
				}

				//
				// add additional attributes
				//
				XmlSchemaAttribute selectedOptionsAttr = new XmlSchemaAttribute();
				type.Attributes.Add(selectedOptionsAttr);
				selectedOptionsAttr.Name = "selectedOptions";
				selectedOptionsAttr.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");

				XmlSchemaAttribute selectedOptionCaptions = new XmlSchemaAttribute();
				type.Attributes.Add(selectedOptionCaptions);
				selectedOptionCaptions.Name = "selectedOptionCaptions";
				selectedOptionCaptions.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");


				// Only selectedOptions becomes required for a required field;
				// selectedOptionCaptions stays optional by default.
				if (Required)
					selectedOptionsAttr.Use = XmlSchemaUse.Required;
				else
					selectedOptionsAttr.Use = XmlSchemaUse.Optional;
			}
			return element;
		}

		public void SetSelected(ICoreModel model, IFieldIdentificator containerIdentificator, params IFieldOption[] options)
		{
			// A null array leaves the model untouched, while an empty array stores an empty
			// string.
			if (options != null)
			{
				StringBuilder sb = new StringBuilder(options.Length * 2);
				for (int i = 0; i < options.Length; i++)
				{
					// Options with model values "a", "b", "c" are stored as "a|b|c".
					sb.Append(options[i].ModelValue);
					if (i + 1 < options.Length)
					{
						sb.Append("|");
					}
				}
				SetStringValue(sb.ToString(), model, containerIdentificator, false);
			}
		}

		public void SetSelected(int[] indices, ICoreModel model, IFieldIdentificator containerIdentificator)
		{
			// An empty array clears the value instead of storing an empty string.
			if (indices == null)
			{
				throw new ArgumentNullException("indices");
			}

			if (indices.Length == 0)
			{
				this.ClearValue(model, containerIdentificator, false);
			}
			else
			{
				ArrayList array = new ArrayList(indices.Length);
				foreach (int currentIndex in indices)
				{
					// Each index is looked up directly in Options, in the order given, so it must
					// point at an existing option.
					array.Add(Options[currentIndex]);
				}
				// The ArrayList is converted to a typed IFieldOption array so that it matches the
				// params overload.
				this.SetSelected(model, containerIdentificator, array.ToArray(typeof(IFieldOption)) as IFieldOption[]);
			}
		}

		public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
		{
			StringBuilder ret = new StringBuilder();

			if (!IsEmpty(model, containerIdentificator))
			{
				IFieldOption[] options = GetSelectedOptions(model, containerIdentificator);
				if (options != null)
				{
					foreach (IFieldOption item in options)
					{
						// Selected options that are not FieldOption instances are skipped, because
						// only FieldOption carries captions.
						FieldOption opt = item as FieldOption;
						if (opt == null)
							continue;

						if (ret.Length > 0)
							ret.Append(", ");

						// A non-blank summary caption wins over the caption, e.g. "Red" and "Blue"
						// give "Red, Blue".
						ret.Append(!string.IsNullOrWhiteSpace(opt.SummaryPageCaption) ? opt.SummaryPageCaption : opt.Caption);
					}
				}
			}

			return ret.ToString();
		}

		#endregion Methods



		#region Validation

		internal override string JsonUiType
		{
			get { return "checkboxlist"; }
		}
		public override string JsonValidationType
		{
			get { return "checkboxlist"; }
		}

		internal const string IncorrectInputRange = "CheckBoxList_IncorrectInputRange";

		public override ValidateResult Validate(IValidateRequest request)
		{
			// Range checks run only after the base validation passed, only in Strict or Elmer
			// mode, and only when something is selected.
			ValidateResult result = base.Validate(request);
			if (result.IsValid && (request.ValidationMode == ValidationMode.Strict || request.ValidationMode == ValidationMode.Elmer))
			{
				if (!IsEmpty(request.Model, request.ContainerIdentificator))
				{
					// Only positive limits count, so null or 0 means no limit on that side.
					bool iHaveMinQualifier = MinSelectedOptions > 0 && MinSelectedOptions != null;
					bool iHaveMaxQualifier = MaxSelectedOptions > 0 && MaxSelectedOptions != null;

					if (iHaveMinQualifier && iHaveMaxQualifier && MinSelectedOptions > MaxSelectedOptions)
					{
						_log.Warn(String.Format("Cannot validate field [Name={0}], [Caption={1}]. MinSelectedOptions {2} is larger than MaxSelectedOptions {3}.", Name, Caption, MinSelectedOptions, MaxSelectedOptions));

						// Contradictory limits are logged and the field is treated as valid
						// instead of being rejected.
						result.IsValid = true;
					}
					else if (iHaveMinQualifier || iHaveMaxQualifier)
					{
						// A missing limit starts out as satisfied, so only the configured side can
						// fail; with min 2, max 3 and four selected, the max check fails.
						bool minOptionIsValid = !iHaveMinQualifier;
						bool maxOptionIsValid = !iHaveMaxQualifier;

						int selectedOptionCount = GetSelectedOptionCount(request.Model, request.ContainerIdentificator);

						if (iHaveMinQualifier)
							minOptionIsValid = selectedOptionCount >= MinSelectedOptions;

						if (iHaveMaxQualifier)
							maxOptionIsValid = selectedOptionCount <= MaxSelectedOptions;

						result.IsValid = maxOptionIsValid && minOptionIsValid;
						if (!result.IsValid)
						{
							// The field's own message wins over the localized default.
							result.ErrorMessage = !String.IsNullOrEmpty(MessageIncorrectInputRange) ? MessageIncorrectInputRange : GetValidationMessage(IncorrectInputRange, request);

							//10.152: Indetfy as a stringtemplate containing fill-in values
							if (!string.IsNullOrEmpty(result.ErrorMessage))
							{
								// The message is rendered as a template, so both the positional
								// keys 0, 1, 2 and the named keys caption, minSelectedOptions and
								// maxSelectedOptions are filled in.
								result.ErrorMessage = result.ErrorMessage
									.Set("0", Caption)
									.Set("caption", Caption)
									.Set("1", MinSelectedOptions)
									.Set(JsonProperty_MinSelectedOptions, MinSelectedOptions)
									.Set("2", MaxSelectedOptions)
									.Set(JsonProperty_MaxSelectedOptions, MaxSelectedOptions)
									.Render();
							}
							result.ErrorResource = GetErrorResource("MessageIncorrectInputRange", request.HasResources);
						}
					}
				}
			}
			return result;
		}

		#endregion Validation



		#region Json

		internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
		{
			if (json == null)
				throw new ArgumentNullException("json");

			base.JsonDeserialize(json, context);

			// A missing property yields null, and comparisons with null are false, so absent
			// limits never add an error.
			string name = json["name"]?.Value<string>();

			int? minSelectedOptions = json[JsonProperty_MinSelectedOptions]?.Value<int>();

			// Limits below 0 or above 256 add an error to the context without throwing; min and
			// max are checked separately, so both can be reported.
			if (minSelectedOptions > 256 || minSelectedOptions < 0)
				context.AddError("Flervalg '" + name + "' kan ha opp til 256 valg.");

			int? maxSelectedOptions = json[JsonProperty_MaxSelectedOptions]?.Value<int>();

			if (maxSelectedOptions > 256 || maxSelectedOptions < 0)
				context.AddError("Flervalg '" + name + "' kan ha opp til 256 valg.");
		}

		#endregion Json
	}
}
