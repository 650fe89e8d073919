/*
 * Provides a single-line text input field with width, character limit, alignment, letter-case
 * conversion and default-value handling. Stored text passes through GetStringValue on every read,
 * which substitutes the default for a missing value and then applies the chosen letter case.
 * IsEmpty, HasRequiredData, Validate, XML export and JSON output all read the value that way, so
 * they see the default and the converted case rather than the raw stored text. SetStringValue
 * decides how empty input is stored, and JsonSerialize and JsonDeserialize map the settings to and
 * from the designer and viewer JSON.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Brevity.StringTemplate;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.ResponseGen.Json;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PostSharp.Patterns.Diagnostics;

#endregion

namespace eDocument.Controls
{
    [Log(AttributeExclude = true)]
    [Serializable]
    public class TextBox : InputField, IInputAlignable, IInputOfType<string>, IWidth
    {
        /// <summary>
        /// Each constructor starts with this width and with DefaultMaxLength.
        /// </summary>
        public const int DefaultWidth = 12;
        public const int DefaultMaxLength = 100;
        private const string JsonProperty_InputType = "inputType";
        private const string JsonProperty_CaseLetterType = "caseLetterType";
        private const string JsonProperty_InputAlign = "inputAlign";
        private const string JsonProperty_Width = "width";
        private const string JsonProperty_ShowAsList = "showAsList";
        /// <summary>
        /// A value of -1 makes HasRestrictions return false, which changes the XSD shape that
        /// GetXSDefinition produces.
        /// </summary>
        private int maxLength;
        private int width;
        protected string _inputTextAlignment;
        /// <summary>
        /// Caches the Enabled state. It stays null until the getter first reads the "Enabled"
        /// property value.
        /// </summary>
        private bool? _enabled;

        public TextBox()
        {
            width = DefaultWidth;
            maxLength = DefaultMaxLength;
        }

        public TextBox(ISection parent) : base(string.Empty, parent)
        {
            width = DefaultWidth;
            maxLength = DefaultMaxLength;
        }

        public TextBox(string name, ISection parent) : base(name, parent)
        {
            width = DefaultWidth;
            maxLength = DefaultMaxLength;
        }

        public override bool Enabled
        {
            [PropertyLayer]
            get
            {
                // Once the cache holds a value, the property value is not read again.
                if (!_enabled.HasValue)
                {
                    var enabledValue = GetPropertyValue("Enabled");
                    if (enabledValue == null)
                    {
                        // A field with no "Enabled" property value counts as enabled.
                        _enabled = true;
                    }
                    else
                    {
                        _enabled = Convert.ToBoolean(GetPropertyValue("Enabled"));
                    }
                }

                // The cached value is passed through PropertyLayerAttribute.Get rather than
                // returned directly.
                return PropertyLayerAttribute.Get(this, _enabled.Value);
            }
            [PropertyLayer]
            set
            {
                // When PropertyLayerAttribute.Set returns true, the setter stops, and neither the
                // cache nor the property value changes.
                if (PropertyLayerAttribute.Set(this, value)) return;
                _enabled = value;
                // The property value is cleared so that the cache alone holds the state.
                SetPropertyValue("Enabled", null);
            }
        }

        [JsonSerializable("inputType", JsonSerializeContext.Mode.Viewer)]
        public virtual string InputType => "text";

        /// <summary>
        /// This is the designer-serialized view of the same backing field as Width. A null input is
        /// stored as 0, just as the Width setter does.
        /// </summary>
        [JsonSerializable("width", JsonSerializeContext.Mode.Designer, DefaultValue = DefaultWidth)]
        public int? WidthField
        {
            get => width;
            set => width = value.GetValueOrDefault();
        }

        public virtual int? Width
        {
            get => width;
            set
            {
                if (!value.HasValue)
                {
                    width = 0;
                }
                else
                {
                    width = value.Value;
                }
            }
        }

        [System.ComponentModel.Category("Layout")]
        [JsonSerializable("maxChars", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int MaxLength
        {
            get => maxLength;
            set => maxLength = value;
        }

        /// <summary>
        /// Reads from and writes to the property bag. It returns null, not false, when the value
        /// was never set.
        /// </summary>
        [JsonSerializable("isHiddenDesigner", JsonSerializeContext.Mode.Designer)]
        internal bool? IsHiddenDesigner
        {
            get
            {
                var propValue = GetPropertyValue("isHiddenDesigner");
                if (propValue == null)
                {
                    return null;
                }

                return Convert.ToBoolean(propValue);
            }
            set { SetPropertyValue("isHiddenDesigner", value); }
        }

        public override bool HasRestrictions()
        {
            // Only the value -1 counts as unrestricted. Every other limit, zero included, counts
            // as a restriction.
            return !(maxLength == -1);
        }

        public override string XsdDataType => "string";

        /// <summary>
        /// Exposes the raw field, so serialization sees null while no alignment is set, even though
        /// InputTextAlignment reports "Left".
        /// </summary>
        [JsonSerializable("inputAlign", JsonSerializeContext.Mode.Designer)]
        internal string InputTextAlignmentField
        {
            get => _inputTextAlignment;
            set => _inputTextAlignment = value;
        }

        public virtual string InputTextAlignment
        {
            get
            {
                if (_inputTextAlignment == null)
                {
                    return "Left";
                }

                return _inputTextAlignment;
            }
            set => _inputTextAlignment = value;
        }

        [JsonSerializable("caseLetterType", JsonSerializeContext.Mode.Designer, DefaultValue = CaseLetterTypes.Undefined)]
        public CaseLetterTypes CaseLetterType { get; set; }

        [JsonSerializable("showAsList", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool ShowAsList { get; set; }

        public sealed override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // GetStringValue already substitutes the default for a null stored value, so a
            // never-edited field is compared against the default below.
            var textBoxValue = GetStringValue(model, containerIdentificator);
            var hasText = !string.IsNullOrEmpty(textBoxValue);
            if (!hasText)
            {
                return true;
            }

            var defaultValue = DefaultValue;
            // When the user must change the default, text that still equals it (ordinal,
            // case-sensitive) counts as empty. For example, a default of "N/A" with value "N/A"
            // returns true.
            if (UserMustChangeDefaultValue && defaultValue != null &&
                string.CompareOrdinal(textBoxValue, defaultValue) == 0)
            {
                return true;
            }

            return false;
        }

        public override Field Clone()
        {
            TextBox clone = new TextBox();
            CopyTo(clone);
            return clone;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            // Alignment and Enabled go through their properties, so an unset alignment reaches the
            // target as "Left" and Enabled takes its resolved value.
            TextBox targetTextBox = (TextBox) to;
            targetTextBox.maxLength = maxLength;
            targetTextBox.width = width;
            targetTextBox.InputTextAlignment = InputTextAlignment;
            targetTextBox.Enabled = Enabled;
        }

        public override bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            var value = GetStringValue(model, containerIdentificator);
            // Whitespace-only text counts as missing. For example, "   " trims to length 0.
            var hasValue = value != null && value.Trim().Length > 0;
            // Missing data fails only when EvaluateRequired says the field is required. Optional
            // fields always pass.
            if (!hasValue && EvaluateRequired(model, containerIdentificator))
            {
                return false;
            }

            return true;
        }

        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        public override void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator,
            bool setEmpty = false)
        {
            string defaultValue = DefaultValue;
            // When a default exists, cleared input is stored as an explicit empty string with
            // setEmpty true, rather than as null, which GetStringValue would replace with the
            // default.
            if (!string.IsNullOrEmpty(defaultValue) && string.IsNullOrEmpty(value))
            {
                base.SetStringValue(string.Empty, model, containerIdentificator, setEmpty: true);
            }
            else if (value == string.Empty)
            {
                if (setEmpty)
                {
                    base.SetStringValue(string.Empty, model, containerIdentificator, setEmpty: true);
                }
                else
                {
                    // Removes value = string.Empty from XML.
                    base.SetStringValue(value: null, model, containerIdentificator, setEmpty: false);
                }
            }
            else
            {
                //make sure we don't have any illegal xml entity refs
                value = MultilineBox.RemoveIllegalXmlEntityRefs(value);
                // Only non-empty text reaches this branch, after illegal entity references are
                // stripped.
                base.SetStringValue(value, model, containerIdentificator, setEmpty);
            }
        }

        public override string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            var value = base.GetStringValue(model, containerIdentificator);
            // Only null falls back to the default. A stored empty string stays empty.
            if (value == null && !string.IsNullOrEmpty(DefaultValue))
            {
                value = DefaultValue;
            }

            // Case conversion runs after the default is substituted, so the default is returned
            // converted too.
            value = ConvertLetterCase(value);

            return value;
        }

        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer,
            Options options)
        {
            // Writes the same converted, default-filled string that GetStringValue returns.
            writer.WriteValue(GetValue(model, container));
        }

        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            XmlElement element;
            if (request.IncludeParentName)
            {
                // For example, a parent named "Person" and a field named "Name" give an element
                // named "Person.Name".
                element = request.XmlDocument.CreateElement(Parent.Name + "." + Name);
            }
            else
            {
                element = request.XmlDocument.CreateElement(Name);
            }

            string value = string.Empty;
            if (GetStringValue(request.Model, request.ContainerIdentificator) != null)
            {
                value = GetStringValue(request.Model, request.ContainerIdentificator);
            }

            // An empty value leaves the element with no text node, rather than writing an empty
            // string.
            if (value != string.Empty)
            {
                element.InnerText = MultilineBox.RemoveIllegalXmlEntityRefs(value);
            }

            if (!string.IsNullOrEmpty(Noark4Type))
            {
                var noark4TypeAttr = request.XmlDocument.CreateAttribute("noark4type");
                noark4TypeAttr.Value = Noark4Type;
                element.Attributes.Append(noark4TypeAttr);
            }

            return element;
        }

        public override System.Xml.Schema.XmlSchemaElement GetXSDefinition()
        {
            System.Xml.Schema.XmlSchemaElement element = new System.Xml.Schema.XmlSchemaElement {Name = Name};
            XmlQualifiedName qualifiedName = new XmlQualifiedName(XsdDataType, "http://www.w3.org/2001/XMLSchema");
            // With a length restriction, the element gets an inline simple type whose restriction
            // is based on the XsdDataType in the XML Schema namespace. Otherwise it refers to that
            // type by name.
            if (HasRestrictions())
            {
                System.Xml.Schema.XmlSchemaSimpleType type = new System.Xml.Schema.XmlSchemaSimpleType();
                element.SchemaType = type;
                System.Xml.Schema.XmlSchemaSimpleTypeRestriction restriction =
                    new System.Xml.Schema.XmlSchemaSimpleTypeRestriction();
                type.Content = restriction;
                restriction.BaseTypeName = qualifiedName;
            }
            else
            {
                element.SchemaTypeName = qualifiedName;
            }

            return element;
        }

        public override ValidateResult Validate(IValidateRequest request)
        {
            var validateResult = base.Validate(request);
            // The default-value check runs only after base validation passes, and only in Strict or
            // Mandatory mode.
            if (validateResult.IsValid && (request.ValidationMode == ValidationMode.Strict ||
                                           (request.ValidationMode == ValidationMode.Mandatory)))
            {
                var defaultValue = DefaultValue;
                // A value that was never stored also fails here, because GetStringValue returns
                // the default in its place.
                if (UserMustChangeDefaultValue && !string.IsNullOrEmpty(defaultValue))
                {
                    var value = GetStringValue(request.Model, request.ContainerIdentificator);
                    validateResult.IsValid = string.CompareOrdinal(value, defaultValue) != 0;
                    if (!validateResult.IsValid)
                    {
                        // A field-specific message takes priority over the shared resource text.
                        // Its "0" and "caption" placeholders are both filled with Caption.
                        validateResult.ErrorMessage = !string.IsNullOrEmpty(MessageMissingMandatoryInput)
                            ? MessageMissingMandatoryInput
                            : GetValidationMessage("InputField_MissingMandatoryInput", request);
                        if (validateResult.ErrorMessage != null)
                            validateResult.ErrorMessage = validateResult.ErrorMessage.Set("0", Caption)
                                .Set("caption", Caption)
                                .Render();
                        validateResult.ErrorResource =
                            GetErrorResource("MessageMissingMandatoryInput", request.HasResources);
                    }
                }
            }

            return validateResult;
        }

        public string GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        #region casting and aggregation with new:ed operator

        public static ConcatenatedField operator +(TextBox t1, TextBox t2)
        {
            // Each overload wraps its operands in a ConcatenatedField in left-to-right order, so
            // `"Mr " + box` and `box + "Mr "` produce differently ordered fields.
            ConcatenatedField newconf = new ConcatenatedField(t1, t2);
            return newconf;
        }

        public static ConcatenatedField operator +(TextBox t1, string s2)
        {
            ConcatenatedField newconf = new ConcatenatedField(t1, s2);
            return newconf;
        }

        public static ConcatenatedField operator +(string s1, TextBox t2)
        {
            ConcatenatedField newconf = new ConcatenatedField(s1, t2);
            return newconf;
        }

        #endregion

        private string ConvertLetterCase(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;

            // With Undefined set, the text comes back unchanged, and so does null or empty input.
            if (CaseLetterType == CaseLetterTypes.Undefined)
                return s;

            if (CaseLetterType == CaseLetterTypes.UpperCaseFirstLetter)
                s = UpperCaseFirstLetter(s);
            else if (CaseLetterType == CaseLetterTypes.UpperCaseFirstLetterAllWords)
                s = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(s.ToLower());
            else if (CaseLetterType == CaseLetterTypes.UpperCaseAll)
                s = s.ToUpper();
            else if (CaseLetterType == CaseLetterTypes.LowerCaseAll)
                s = s.ToLower();

            return s;
        }

        private static string UpperCaseFirstLetter(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;

            // Only the first character ends up upper case. For example, "hELLO wORLD" becomes
            // "Hello world".
            s = s.ToLower();

            return char.ToUpper(s[0]) + s.Substring(1);
        }

        internal override string JsonUiType => "text";

        public override string JsonValidationType => "text";

        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            var json = base.JsonSerialize(context);
            // These overrides apply only in Viewer mode. Designer output keeps the base
            // serialization.
            if (context.SerializationMode.GetValueOrDefault() == JsonSerializeContext.Mode.Viewer)
            {
                // A MaxLength of zero or below, including the unrestricted -1, marks the field as
                // disabled in the viewer.
                if (!(MaxLength > 0))
                    json["disabled"] = true;

                // The comparison ignores case. Only right alignment is written, and "Left" or any
                // other value adds nothing.
                if (InputTextAlignment.ToUpper() == "RIGHT")
                    priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_InputAlign, () => "right", json);

                if (CaseLetterType != CaseLetterTypes.Undefined)
                    priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_CaseLetterType, () => CaseLetterType.ToString(), json);


                // When GetJsonWidth returns a value, it is written with no decimals, using the
                // invariant culture. For example, 240.6 becomes "241".
                float? width = GetJsonWidth(Width, 160);
                if (width != null)
                {
                    json[JsonProperty_Width] = width.Value.ToString("0", CultureInfo.InvariantCulture);
                }
            }

            return json;
        }

        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            if (json == null) throw new ArgumentNullException(nameof(json));

            base.JsonDeserialize(json, context);

            string type = json[JsonPropertyName_TypeFull]?.Value<string>();
            // The check runs only when the JSON names exactly this type, so subclasses of TextBox
            // skip it.
            if (!string.IsNullOrEmpty(type) && type == typeof(TextBox).FullName)
            {
                string name = json["name"]?.Value<string>();

                int? maxChars = json["maxChars"]?.Value<int>();
                // A maxChars outside 0 to 255, such as 300 or -1, adds an error to the context
                // instead of throwing. The value itself is not changed here.
                if (maxChars != null && (maxChars > 255 || maxChars < 0))
                    context.AddError($"Kort tekst '{name}' kan ha opp til 255 tegn.");
            }
        }

        #region Nested type: CaseLetterTypes

        /// <summary>
        /// The numeric values are fixed explicitly. Undefined is 0, so it is both the property's
        /// default and the serialization default.
        /// </summary>
        public enum CaseLetterTypes
        {
            Undefined = 0,
            UpperCaseFirstLetter = 1,
            UpperCaseFirstLetterAllWords = 2,
            UpperCaseAll = 3,
            LowerCaseAll = 4
        }

        #endregion
    }
}
