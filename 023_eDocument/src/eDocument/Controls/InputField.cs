/*
 * Defines the shared base for form input controls. It holds the common settings (name, code, help
 * texts, default value, required and enabled flags, PDF key, summary-page options), many of which
 * are tagged for JSON serialization in designer and viewer modes. It also provides the server-side
 * validation flow. Validate first turns client-reported errors stored in the model into
 * ValidateResult chains through GetValidationErrorResult, then checks mandatory fields using
 * EvaluateRequired, EvaluateEnabled, EvaluateVisible and the subclass's IsEmpty. Subclasses supply
 * the data-specific parts: emptiness, XML and JSON data, XSD definition and presentation text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using System.Xml.Schema;

using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Core.Fluent;
using eDocument.Core.ResponseGen.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Core.Resources;
using eDocument.Core.JsonSerializer;
using Brevity.StringTemplate;


namespace eDocument.Controls
{
    [Serializable]
    public abstract partial class InputField : Field, IInput, IValidationable
    {
        /// <summary>
        /// Backing fields for the plain properties below; name and pdfKey hold only explicitly set
        /// values, while the public getters derive fallbacks.
        /// </summary>
        private string code;
		private string helpText;
		private int tabIndex;
		private string explanation;
		private string name;
		private bool required;
		private string pdfKey;
        private const bool DefaultValue_ShowBuiltInCaption = true;

        private string messageMissingMandatoryInput;  // message used when a mandatory input hasn't been given
		private object defaultValue;
		private bool showBuiltInCaption = DefaultValue_ShowBuiltInCaption; // used to hide the built-in caption in case the caption is provided externally
	    private bool userMustChangeDefaultValue;
	    private bool _hideOnSummaryPage;
		private bool _isIndexed;

        /// <summary>
        /// Starting tab index given by the constructor and the designer-mode serialization default
        /// for TabIndex.
        /// </summary>
        private const int DefaultTabIndex = 1;

        /// <summary>
        /// A model field value equal to this marks an error whose messages come only from the
        /// field's meta entries, not from the value itself.
        /// </summary>
        internal const string META_NAME_ERROR = "error";

        /// <summary>
        /// JSON property names shared by the serialization attributes and by the explicit additions
        /// in JsonSerialize.
        /// </summary>
        private const string JsonProperty_HelpFocus					= "helpFocus";
        private const string JsonProperty_HelpClick					= "helpClick";
        private const string JsonProperty_Placeholder               = "placeholder";
        private const string JsonProperty_DefaultValue              = "defaultValue";
        private const string JsonProperty_DefaultValueMustChange	= "defaultValueMustChange";
        private const string JsonProperty_MessageMissingMandatoryInput	= "messageMissingMandatoryInput";
        private const string JsonProperty_Name						= "name";
        private const string JsonProperty_SummaryPageCaption = "summaryPageCaption";
        private const string JsonProperty_SummaryPageHidden			= "summaryPageHidden";
        private const string JsonProperty_Disabled                  = "disabled";
        private const string JsonProperty_Required                  = "required";

        [JsonSerializable("pdfKey", JsonSerializeContext.Mode.Designer)]
        internal string PdfKeySerializable { get { return pdfKey; } set { pdfKey = value; } }

        [JsonSerializable(JsonProperty_Name, JsonSerializeContext.Mode.Designer)]
        internal string NameSerializable
        {
            get { return name; }
            set { name = value; }
        }

        [Localizable("Placeholder")]
        [JsonSerializable(JsonProperty_Placeholder, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string Placeholder { get; set; }

        [XsdAnnotation]
        [JsonSerializable("sensitive", JsonSerializeContext.Mode.Designer)]
        public bool Sensitive { get; set; }

        public override string ResourceKey
        {
            // Falls back to Name when no resource key is set, so a named field gets a key without
            // further configuration.
            get { return string.IsNullOrEmpty(base.ResourceKey) ? Name : base.ResourceKey; }
            set { base.ResourceKey = value; }
        }

        protected InputField() : this(null, null)
        {
        }

        /// <summary>
        /// The parent must be an belbeVex.DOM.Section or null; any other ISection makes the cast
        /// throw InvalidCastException.
        /// </summary>
        protected InputField(string name, ISection parent)
        {
            Name = name;
            Parent = (eDocument.DOM.Section)parent;
            // Every new input starts at tab index 1 and is shown on the summary page unless
            // configured otherwise.
            tabIndex = DefaultTabIndex;
            _hideOnSummaryPage = false;
        }

        /// <summary>
        /// Copies properties from the current object <see cref="Field"/> to the <see cref="to"/> object
        /// </summary>
        /// <param name="to"></param>
        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            // The cast throws InvalidCastException if the target is not an InputField.
            InputField input = (InputField)to;
            input.Code = Code;
            input.HelpText = HelpText;
            input.TabIndex = TabIndex;
            input.Explanation = Explanation;
            // Checks the raw field instead of Name, because Name always returns a derived fallback
            // and copying it would store that fallback as the target's explicit name.
            if (!string.IsNullOrWhiteSpace(name)) input.Name = Name; //avoid setting a new name if it is missing
            input.Required = Required;
            // PdfKey falls back to Name, so the same raw-field check keeps a derived value from
            // being stored on the target.
            if (!string.IsNullOrWhiteSpace(pdfKey)) input.PdfKey = PdfKey; //avoid setting a new name if it is missing
            input.ShowBuiltInCaption = ShowBuiltInCaption;
            input.MessageMissingMandatoryInput = MessageMissingMandatoryInput;
            input.DefaultValue = DefaultValue;
            input.UserMustChangeDefaultValue = UserMustChangeDefaultValue;
            // Copied only when IsPropertyExplicitlySet reports that this property was set, so an
            // unset caption is not written onto the target.
            if (IsPropertyExplicitlySet("SummaryPageCaption"))
                input.SummaryPageCaption = SummaryPageCaption;
            input.IsIndexed = IsIndexed;
            input.Enabled = Enabled;
            input.Noark4Type = Noark4Type;
        }

        [Core.PropertyLayer.PropertyLayer(true)]
        [JsonSerializable(JsonProperty_SummaryPageHidden, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public bool HideOnSummaryPage
        {
            // The stored flag is passed to PropertyLayerAttribute.Get as this instance's own
            // value; the setter keeps the flag locally only when PropertyLayerAttribute.Set
            // returns false.
            get { return Core.PropertyLayer.PropertyLayerAttribute.Get(this, _hideOnSummaryPage); }
            set { if (!Core.PropertyLayer.PropertyLayerAttribute.Set(this, value)) _hideOnSummaryPage = value; }
        }

        [Localizable("Caption.SummaryPage", DefaultsToProperty = "Caption")]
        [JsonSerializable(JsonProperty_SummaryPageCaption, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public string SummaryPageCaption
		{
			get { return GetPropertyValue("SummaryPageCaption")?.ToString(); } 
			set { SetPropertyValue("SummaryPageCaption", value); }
		}

        [IndexKey]
        [JsonSerializable("noark4Type", JsonSerializeContext.Mode.Designer)]
		public string Noark4Type
		{
			get { return GetPropertyValue("Noark4Type")?.ToString(); }
			set { SetPropertyValue("Noark4Type", value); }
		}

        [JsonSerializable(JsonProperty_DefaultValueMustChange, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool UserMustChangeDefaultValue
	    {
	        get { return userMustChangeDefaultValue; }
	        set { userMustChangeDefaultValue = value; }
	    }

        [Localizable("DefaultValue")]
        [JsonSerializable(JsonProperty_DefaultValue, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
		public string DefaultValue
	    {
	        // The backing field is typed object, but the only setter takes a string, so the getter
	        // returns that string or null.
	        get { return defaultValue as string; }
	        set { defaultValue = value; }
	    }

		[JsonSerializable("autocompleteValue", JsonSerializeContext.Mode.Designer)]
		public string AutocompleteValue { get; set; }

        [Localizable("Help.Click")]
        [JsonSerializable(JsonProperty_HelpClick, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string Explanation
        {
            get { return explanation; }
            set { explanation = value; }
        }

        [Localizable("Validation.Required", "InputField_MissingMandatoryInput")]
        [JsonSerializable(JsonProperty_MessageMissingMandatoryInput, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string MessageMissingMandatoryInput
        {
            get { return messageMissingMandatoryInput; }
            set { messageMissingMandatoryInput = value; }
        }

        public virtual bool ShowBuiltInCaption {
	        get { return showBuiltInCaption; }
	        set { showBuiltInCaption = value; }
	    }

        [JsonSerializable("hideCaption", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer, SerializeDefault = DefaultValue_ShowBuiltInCaption)]
        public bool HideCaption
        {
            // Inverse view of ShowBuiltInCaption, used for serialization; both read and write the
            // same flag.
            get { return !ShowBuiltInCaption; }
            set { ShowBuiltInCaption = !value; }
        }

        /// <summary>
        /// An empty or whitespace pdfKey falls back to Name, so every field has a key.
        /// </summary>
        public string PdfKey { get { return string.IsNullOrWhiteSpace(pdfKey) ? Name : pdfKey; } set { pdfKey = value; } }

        [Localizable("Help.Focus")]
        [JsonSerializable(JsonProperty_HelpFocus, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string HelpText
        {
            get { return helpText; }
            set { helpText = value; }
        }

        [IndexKey]
        [JsonSerializable(JsonProperty_Name, JsonSerializeContext.Mode.Viewer)]
        /// <summary>Input elements should have a name...</summary>
        public string Name
        {
            get
            {
                // Lookup order: explicit name, then Caption, both normalized by NamingUtil, then
                // the type name.
                if (!string.IsNullOrEmpty(name)) return Core.Util.NamingUtil.Instance.GetName(name);
                if (!string.IsNullOrEmpty(Caption)) return Core.Util.NamingUtil.Instance.GetName(Caption);
                // fallback on type name
                var unique = GetType().Name;
                // add unique trailing number when related to collection
                if (Parent != null) unique += Parent.IndexOf(this);
                // For example, a field of a class named TextField with no name or caption at index
                // 3 of its parent yields "TextField3"; without a parent it is just "TextField".
                return unique;
            }
            set
            {
                name = value;
            }
        }

        [JsonSerializable("tabIndex", JsonSerializeContext.Mode.Viewer)]
        [JsonSerializable("tabIndex", JsonSerializeContext.Mode.Designer, DefaultValue = DefaultTabIndex)]
        public int TabIndex
        {
            get { return tabIndex; }
            set { tabIndex = value; }
        }

        /// <summary>The WC3 XML data-type for the input element.</summary>
        public virtual string XsdDataType { get { return null; } }

        [JsonSerializable(JsonProperty_Required, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool Required
        {
            get { return required; }
            set { required = value; }
        }

        [IndexKey]
        [JsonSerializable("code", JsonSerializeContext.Mode.Designer)]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [JsonSerializable("isIndexed", JsonSerializeContext.Mode.Designer)]
        public bool IsIndexed
        {
            get { return _isIndexed; }
            set { _isIndexed = value; }
        }

        public virtual bool HasRestrictions()
        {
            return false;
        }

        public abstract bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator = null);

        public abstract XmlElement GetXMLData(Core.GetXMLDataRequest request);

        public abstract void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options);

        public abstract XmlSchemaElement GetXSDefinition();

        public abstract string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator);

        public override string ToString()
        {
            return Name;
        }

        public string GetPresentationStringValue(ICoreModel model)
        {
            return GetPresentationStringValue(model, null);
        }

        public abstract bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator);

        internal override IFieldIdentificator GetFieldIdentificator(IFieldIdentificator containerIdentificator)
        {
            // Fields inside a container get ids prefixed by the container id; container "c1" and
            // field "f2" give "c1_f2".
            if(containerIdentificator == null) return new FieldIdentificator(Id);
            return new FieldIdentificator((containerIdentificator.Id + "_" + Id));
        }

        public virtual ValidateResult Validate(IValidateRequest request)
        {
            // Both the request and its model are required, because every later step reads the
            // model.
            if (request == null)
                throw new ArgumentNullException("request");

            if (request.Model == null)
                throw new ArgumentException("request.Model cannot be null.", "request");

            // has the value been pre-validated on the client and determined that something has gone awry?
            var result = GetValidationErrorResult(request);

            // True only in Mandatory mode; together with Strict mode, these are the two modes in
            // which the server checks that the field is filled.
            Boolean isClientResponsibleForValidatingMandatoryFields = (request.ValidationMode == ValidationMode.Mandatory);

            // A client-reported error is returned unchanged, and the mandatory check runs only
            // when no such error exists.
            if (result.IsValid)
            {
                // The emptiness check runs only in Strict or Mandatory mode, when the field is
                // required, when it is enabled (checked only for workflow requests), and when
                // EvaluateVisible passes with both flags true.
                if (// client has all the responsibility, or we need to verify this field isn't empty..
                    (request.ValidationMode == ValidationMode.Strict || isClientResponsibleForValidatingMandatoryFields)
                    // is this field required by regular Required property or conditional Require-condition?
                    && EvaluateRequired(request.Model, request.ContainerIdentificator)
                    && (!request.IsPartOfWorkflow || EvaluateEnabled(request.Model, request.ContainerIdentificator))
                    && EvaluateVisible(request.Model, request.ContainerIdentificator, true, true))
                {

                    // Emptiness is decided by the subclass's IsEmpty for this container context.
                    result.IsValid = !IsEmpty(request.Model, request.ContainerIdentificator);
                    if (!result.IsValid)
                    {
                        // A field-specific message takes precedence over the localized resource
                        // text.
                        result.ErrorMessage = !string.IsNullOrEmpty(MessageMissingMandatoryInput) ? MessageMissingMandatoryInput : GetValidationMessage("InputField_MissingMandatoryInput", request);
                        // The message is treated as a template: both the "0" and the "caption"
                        // placeholders are filled with this field's Caption before rendering.
                        if (result.ErrorMessage != null) result.ErrorMessage = result.ErrorMessage.Set("0",Caption).Set("caption",Caption).Render();
                        result.ErrorResource = GetErrorResource("MessageMissingMandatoryInput",request.HasResources);
                    }
                    
                }
                else
                {
                    // Fields that are not required, disabled in a workflow, hidden, or validated
                    // in another mode always pass.
                    result.IsValid = true;
                }
            }

            return result;
        }

        internal static string GetValidationMessage(string key, IValidateRequest request)
        {
            string resourceProperty = null;
            // A device-specific resource is tried first: key "InputField_MissingMandatoryInput"
            // with device "mobile" looks up "InputField_MissingMandatoryInput_mobile" and then
            // falls back to the plain key.
            if(!string.IsNullOrEmpty(request.DeviceName))
                resourceProperty = ValidationMessages.ResourceManager.GetString(key + "_" + request.DeviceName, request.Culture);
            if(string.IsNullOrEmpty(resourceProperty))
                resourceProperty = ValidationMessages.ResourceManager.GetString(key, request.Culture);
            // May return null when neither key exists; Validate then leaves the error message
            // null.
            return resourceProperty;
        }

        public ValidateResult GetValidationErrorResult(IValidateRequest request)
        {
            // Client-side errors are stored in the model under a separate error identifier for
            // this field and container.
            var errorId = GetErrorIdentificator(request.ContainerIdentificator);
            // tag the field with a message if present
            var field = request.Model.GetField(errorId);

            // has the value been pre-validated on the client and determined that something has gone awry?
            if (field != null && !string.IsNullOrEmpty(field.Value))
            {

                // Meta entries are copied to a list once; only each tuple's second item, the
                // message, is used.
                List<Tuple<string, string>> metaList = field.GetMeta()?.ToList();
                
                ValidateResult result = null;
                // The marker value produces no result of its own, so only its meta entries become
                // errors.
                if (field.Value != META_NAME_ERROR)
                {
                    result = new ValidateResult
                    {
                        IsValid = false,
                        ErrorMessage = field.Value,
                        Field = this, //adding reference to input field in order to do more elaborate individual rendering
                        Container = request.ContainerIdentificator
                    };
                }
                //marshall any potential meta information
                if (metaList != null && metaList.Any())
                {
                    foreach (var meta in metaList)
                    {
                        var metaResult = new ValidateResult
                        {
                            IsValid = false,
                            ErrorMessage = meta.Item2,
                            Field = this, //adding reference to input field in order to do more elaborate individual rendering
                            Container = request.ContainerIdentificator
                        };
                        // The first error becomes the head and later ones are chained. For
                        // example, value "error" with two meta entries makes the first entry the
                        // head and chains the second, and FirstResult is returned.
                        if (result == null) result = metaResult;
                        else result = result.ChainResult(metaResult);
                    }
                }

                // If the value was the marker and there was no meta, result is still null and the
                // method falls through to a valid result.
                if (result != null) return result.FirstResult;
            }
            // A missing or empty error field means the client reported nothing, so the field
            // counts as valid.
            return new ValidateResult
            {
                IsValid = true,
                Field = this //adding reference to input field in order to do more elaborate individual rendering
            };
        }

		public bool EvaluateRequired(ICoreModel model, IFieldIdentificator containerIdentificator = null)
		{
            if(model == null)
                throw new ArgumentNullException("model");

            // Require conditions override the static Required flag whenever any exist.
            var requireConditions = GetConditions(Core.Fluent.Conditionally.ConditionType.Require);

            //If no conditions return IsRequired value.
            if (requireConditions == null || !requireConditions.Any()) return Required;

            //Otherwise return true if at least one condition evaluates to true.
            foreach (var requireCondition in requireConditions)
            {
                // Conditions are ORed: with two conditions where only the second holds, the field
                // is required even if Required is false.
                if (requireCondition.Evaluate(model, containerIdentificator))
                    return true;
            }
            // With conditions present and none true, the field is not required, even when Required
            // is true.
            return false;
        }

		/// <summary>Determines if inputs should be rendered as enabled or disabled.</summary>
		/// <remarks>I.e. if state is disabled, the user cannot interact with the element and the field content is ignored.</remarks>
        [Core.PropertyLayer.PropertyLayer(true)]
		public virtual bool Enabled
        {
            get
            {
                var enabledValue = GetPropertyValue("Enabled");
                // A missing stored value means enabled; otherwise the stored value is converted to
                // bool, and the result is passed to PropertyLayerAttribute.Get as this instance's
                // own value.
                return Core.PropertyLayer.PropertyLayerAttribute.Get(this, enabledValue == null || Convert.ToBoolean((GetPropertyValue("Enabled"))));
            }
            set
            {
                // When the property layer accepts the value, it is not also stored locally.
                if (Core.PropertyLayer.PropertyLayerAttribute.Set(this, value)) return;
                SetPropertyValue("Enabled", value);
            }
        }

        /// <summary>Determines if inputs should be rendered as enabled or disabled.</summary>
        /// <remarks>I.e. if state is disabled, the user cannot interact with the element and the field content is ignored.</remarks>
        [JsonSerializable(JsonProperty_Disabled, JsonSerializeContext.Mode.Designer, DefaultValue = false)]
        public bool Disabled
        {
            // Inverse of Enabled for designer serialization; setting Disabled writes through
            // Enabled and its property layer.
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        [JsonSerializable("isCaseColumn", JsonSerializeContext.Mode.Designer)]
        public bool IsCaseColumn { get; set; }

        /// <summary>
		/// Evaluates if an input should be rendered as enabled or disabled.
		/// If the field is disabled, it is locked. If the conditional lock evaluates to true, so it the field is locked (disabled).
		/// </summary>
		/// <returns>False if field is locked (disabled) or any parent (i.e. a containing section or parent container field) is disabled (locked). Otherwise true.</returns>
		/// <param name="model"></param>
		public bool EvaluateEnabled(ICoreModel model, IFieldIdentificator container = null)
		{
            // The static flag is checked first, so a disabled field skips the parent, container
            // and lock checks.
            if (!Enabled)
            {
                return false;
            }

			// if no parent or the parent is enabled, return this field if it is enabled and not locked - otherwise false
            if (Parent == null || Parent.Enabled)
            {
                // Only a containing InputField is checked, recursively with the same container;
                // other container types do not affect the result.
                var parentContainer = GetParentContainer() as InputField;
                if (parentContainer != null)
                    if (!parentContainer.EvaluateEnabled(model, container))
                        return false;

                // Lock conditions need a model, so a null model skips them and the field counts as
                // unlocked.
                if (model != null)
                    if (IsLocked(model, container))
                        return false;

                return true;
            }

		    // Reached when the parent section is disabled, which disables every field within it.
		    return false;
		}

	    public override JObject JsonSerialize(JsonSerializeContext context)
	    {
            var jsonObject = base.JsonSerialize(context);

		    // Viewer output carries computed state (effective disabled state, autocomplete token);
		    // designer output adds the raw authoring values. Other modes get only the base
		    // serialization.
		    if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
		    {
                // The disabled state is evaluated without a container identificator, so
                // container-specific locks are not considered here.
                priroRo.JsonAddIfTrue(JsonProperty_Disabled, () => !EvaluateEnabled(context.Model, null), jsonObject);
                priroRo.JsonAddIfNotNullOrEmpty("autocomplete", () => GetAutocompleteValue(), jsonObject);
		    }
		    else if (context.SerializationMode == JsonSerializeContext.Mode.Designer)
		    {
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_DefaultValue,	() => DefaultValue,		jsonObject);
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_HelpClick, 	() => Explanation,		jsonObject);
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_Placeholder,	() => Placeholder,      jsonObject);
		    }
			
			return jsonObject;
		}

        private string GetAutocompleteValue()
        {
            // An explicitly configured autocomplete value always takes precedence over the mapping
            // from Noark4Type.
            if (!string.IsNullOrWhiteSpace(AutocompleteValue))
            {
                return AutocompleteValue;
            }

            if (string.IsNullOrWhiteSpace(Noark4Type))
            {
                return null;
            }

            // Known Noark4Type codes map to HTML autocomplete tokens; this branch returns the
            // "name" token via the shared name constant.
            if (Noark4Type == "AM.NAVN" || Noark4Type == "AM.KONTAKT.NAVN")
            {
                return JsonProperty_Name;
            }

            if (Noark4Type == "AM.FORNAVN" || Noark4Type == "AM.KONTAKT.FORNAVN")
            {
                return "given-name";
            }

            if (Noark4Type == "AM.ETTERNAVN" || Noark4Type == "AM.KONTAKT.ETTERNAVN")
            {
                return "family-name";
            }

            if (Noark4Type == "AM.ADRESSE")
            {
                return "address-line1";
            }

            if (Noark4Type == "AM.POSTNR")
            {
                return "postal-code";
            }

            if (Noark4Type == "AM.POSTSTED")
            {
                return "address-level2";
            }

            if (Noark4Type == "AM.EPOSTADR")
            {
                return "email";
            }

            // Any other code gets no autocomplete hint, and a null result is passed on to the
            // serialization step above.
            return null;
        }
	}
}
