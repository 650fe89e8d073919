using Newtonsoft.Json.Linq;
using System;
using Brevity;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.DOM;

namespace eDocument.Controls
{
    /// <summary>
    /// Represents a multiple choice control.
    /// </summary>
    [Serializable]
    public abstract class MultipleChoiceControl : InputField, IChoiceControl, ISortableValueContainer, IInputOfType<IEnumerable<IFieldOption>>, IResourceContainer, IWidth
    {
        /// <summary>
        /// Field options for this control.
        /// </summary>
        private FieldOptionCollection options;
        /// <summary>
        /// Meta key under which the full model option string is mirrored.
        /// </summary>
        internal const string ModelOptions = "modelOptions";
        private const string JsonProperty_Horizontal = "horizontal";
        private const string JsonProperty_LargeType = "largeType";
        private const string JsonProperty_Options = "options";
        private const string JsonProperty_Name = "name";
        private const string JsonProperty_Caption = "caption";
        private const string JsonProperty_Id = "id";
        private const string JsonProperty_ResourceKey = "resourceKey";
        private const string JsonProperty_SummaryPageCaption = "summaryPageCaption";
        private const string JsonProperty_Pages = "pages";
        private const string JsonProperty_SortDirection = "sortDirection";
        private const string JsonProperty_Width = "width";
        private bool showAllFieldOptionsInEmptyFriendlyPdf;
        private bool showAllFieldOptionsInSubmittedFriendlyPdf;

        #region Field properties

        /// <summary>
        /// Gets or sets FieldOptions associated with the field.
        /// </summary>
        [TypeConverter(typeof(FieldOptionCollectionConverter))]
        [JsonSerializable(JsonProperty_Options, JsonSerializeContext.Mode.Designer)]
        public FieldOptionCollection Options
        {
            get { return this.options; }
            set { this.options = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the description and the control should be stacked vertically for this field when rendering the control.
        /// </summary>
        [JsonSerializable("vertical", JsonSerializeContext.Mode.Designer)]
        public bool Vertical
        {
            get { return this.vertical; }
            set { this.vertical = value; }
        }
        /// <summary>
        /// Fields start stacked vertically unless changed.
        /// </summary>
        private bool vertical = true;

        /// <summary>Gets a value indicating whether the description and the control should be stacked horizontal for this field when rendering the control.</summary>
        [JsonSerializable(JsonProperty_Horizontal, JsonSerializeContext.Mode.Viewer)]
        internal bool Horizontal
        {
            // Derived and read-only, so only Vertical needs setting. With Vertical's default of
            // true, this serializes as false.
            get { return !this.Vertical; }
        }

        /// <summary>Gets or sets if all FieldOptions should be shown in empty friendly PDF.</summary>
        [JsonSerializable("showAllFieldOptionsInEmptyFriendlyPdf", JsonSerializeContext.Mode.Designer)]
        public bool ShowAllFieldOptionsInEmptyFriendlyPdf
        {
            get { return this.showAllFieldOptionsInEmptyFriendlyPdf; }
            set { this.showAllFieldOptionsInEmptyFriendlyPdf = value; }
        }

        /// <summary>Gets or sets if all FieldOptions should be shown in submitted friendly PDF.</summary>
        [JsonSerializable("showAllFieldOptionsInSubmittedFriendlyPdf", JsonSerializeContext.Mode.Designer)]
        public bool ShowAllFieldOptionsInSubmittedFriendlyPdf
        {
            get { return this.showAllFieldOptionsInSubmittedFriendlyPdf; }
            set { this.showAllFieldOptionsInSubmittedFriendlyPdf = value; }
        }

        public override string XsdDataType => null;

        /// <summary>Gets or sets the sort direction.</summary>
        [JsonSerializable(JsonProperty_SortDirection, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public SortDirection SortDirection
        {
            get
            {
                // The value lives in the property bag. Null means it was never set, which reads as
                // Ascending.
                object sortDirection = this.GetPropertyValue(nameof(SortDirection));
                if (sortDirection == null)
                {
                    return global::eDocument.Core.SortDirection.Ascending;
                }
                return (global::eDocument.Core.SortDirection)sortDirection;
            }
            set
            {
                this.SetPropertyValue(nameof(SortDirection), value);
            }
        }

        /// <summary>
        /// Gets or sets if the field should be rendered with large type
        /// </summary>
        [JsonSerializable(JsonProperty_LargeType, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool LargeType { get; set; }

        /// <summary>
        /// Gets or sets the width of the field.
        /// </summary>
        [JsonSerializable(JsonProperty_Width, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int? Width { get; set; }

        /// <summary>
        /// Gets or sets whether XML elements should be generated for all options.
        /// </summary>
        public bool? GenerateXmlElementsForAllOptions { get; set; }

        #endregion

        #region Constructors

        #region MultipleChoiceControl()

        /// <summary>
        /// Initializes a new instance of the MultipleChoiceControl class.
        /// </summary>
        protected MultipleChoiceControl()
        {
            this.Options = new FieldOptionCollection();
            // Every constructor sets both PDF flags to true, so all options show in both PDFs
            // until turned off.
            this.ShowAllFieldOptionsInEmptyFriendlyPdf = true;
            this.ShowAllFieldOptionsInSubmittedFriendlyPdf = true;
        }

        #endregion

        #region MultipleChoiceControl(ISection parent)

        /// <summary>
        /// Initializes a new instance of the MultipleChoiceControl class.
        /// </summary>
        protected MultipleChoiceControl(ISection parent)
            : this("Flervalgskontroll", parent)
        {
            this.Options = new FieldOptionCollection();
            this.ShowAllFieldOptionsInEmptyFriendlyPdf = true;
            this.ShowAllFieldOptionsInSubmittedFriendlyPdf = true;
        }

        #endregion

        #region MultipleChoiceControl(string name, ISection parent)

        /// <summary>
        /// Initializes a new instance of the MultipleChoiceControl class with a name and parent.
        /// </summary>
        /// <param name="name">The name of the field</param>
        /// <param name="parent">The parent section of the field</param>
        protected MultipleChoiceControl(string name, ISection parent)
            : base(name, parent)
        {
            this.Options = new FieldOptionCollection();
            this.ShowAllFieldOptionsInEmptyFriendlyPdf = true;
            this.ShowAllFieldOptionsInSubmittedFriendlyPdf = true;
        }

        #endregion
        #endregion
        #region CopyTo(Field to)

        /// <summary>
        /// Copies all public values from this field to another instance.
        /// </summary>
        /// <param name="to">Instance to copy to</param>
        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            // Throws InvalidCastException if the target is not a MultipleChoiceControl.
            MultipleChoiceControl toMultipleChoiceControl = (MultipleChoiceControl)to;
            // The collection is cloned so the copy can change its options without affecting this
            // field.
            toMultipleChoiceControl.Options = this.Options.Clone();
            toMultipleChoiceControl.Vertical = this.Vertical;
            toMultipleChoiceControl.Enabled = this.Enabled;
            toMultipleChoiceControl.SortDirection = this.SortDirection;
            toMultipleChoiceControl.GenerateXmlElementsForAllOptions = this.GenerateXmlElementsForAllOptions;
        }

        #endregion
        #region ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty)

        /// <summary>
        /// Clears the value of the field in the model.
        /// </summary>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        /// <param name="setEmpty">if set to <c>true</c> the value is set to empty and not just null</param>
        public override void ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {
            // setEmpty decides whether the stored value becomes empty or null. Either way,
            // GetStringValue may then return the default selections.
            this.SetStringValue(null, model, containerIdentificator, setEmpty);
        }
        #endregion

        #region GetStringValue

        /// <summary>
        /// Gets the value of the field as a string (used for RadioStrips and DropDowns)
        /// </summary>
        /// <param name="model"></param>
        /// <param name="containerIdentificator"></param>
        /// <returns></returns>
        public override string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            //If we are getting a field that is NOT empty, just return that one
            bool isEmpty = string.IsNullOrWhiteSpace(base.GetStringValue(model, containerIdentificator));
            //If is is not empty, just return that
            if (!this.Options.IsNullOrEmpty() && isEmpty)
            {
                // Defaults stand in only when the stored value is null or whitespace and the field
                // has options. Any stored value wins over the defaults, even one that names no
                // option.
                string defaultSelectedOptions = this.GetDefaultSelectedOptions();
                if (!string.IsNullOrWhiteSpace(defaultSelectedOptions))
                {
                    return defaultSelectedOptions;
                }
            }
            return base.GetStringValue(model, containerIdentificator);
        }

        /// <summary>
        /// Finds any selected options and returns their concatenated model value with a "|"-separator
        /// </summary>
        private string GetDefaultSelectedOptions()
        {
            List<FieldOption> selectedOptions = new List<FieldOption>();
            foreach (FieldOption option in this.Options)
            {
                if (option.IsDefaultSelected)
                {
                    selectedOptions.Add(option);
                }
            }

            // Returns null rather than an empty string when nothing is default-selected, so the
            // caller falls back to the stored value. For example, default options with model
            // values "p" and "q" give "p|q".
            string value = selectedOptions.Any() ? string.Join("|", selectedOptions.Select(o => o.ModelValue)) : null;

            return value;
        }

        #endregion

        #region GetSelectedOptionCount(ICoreModel model, IFieldIdentificator containerIdentificator)

        /// <summary>
        /// Get a count of the selected options.
        /// </summary>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        /// <returns>Count of selected options.</returns>
        public int GetSelectedOptionCount(ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            if (model == null) throw new ArgumentNullException("model");

            int optionCount = 0;

            string stringvalue = this.GetStringValue(model, containerIdentificator);

            if (!string.IsNullOrEmpty(stringvalue))
            {
                // Every "|"-separated segment counts, empty ones included. For example, "x|y|"
                // counts 3, while GetSelectedOptions returns only 2 options for it.
                string[] optionsSelected = stringvalue.Split('|');
                if (optionsSelected.Length != 0)
                    optionCount = optionsSelected.Length;
            }

            return optionCount;
        }
        #endregion

        #region GetSelectedOptions(ICoreModel model, IFieldIdentificator containerIdentificator)

        /// <summary>
        /// Gets the selected options.
        /// </summary>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        /// <returns>Array of selected options. Returns null if no options is selected.</returns>
        public IFieldOption[] GetSelectedOptions(ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            if (model == null) throw new ArgumentNullException("model");

            IFieldOption[] optionsSelected = null;

            string stringvalue = this.GetStringValue(model, containerIdentificator);

            if (!string.IsNullOrEmpty(stringvalue))
            {
                ArrayList arr = new ArrayList(this.Options.Count);
                string[] _optionsSelected = stringvalue.Split('|');  //Formatting: [name1]~[value1]|[name2]~[value2]

                //Fill the section Array...
                if (_optionsSelected.Length != 0)
                {
                    foreach (string optionSelected in _optionsSelected)
                    {
                        if (optionSelected.Length == 0) // No Value selected on this option
                            continue;

                        string[] selectedValues = optionSelected.Split('~');
                        // Segments that do not split into exactly two parts are skipped, so a name
                        // or caption containing "~" drops that option.
                        if (selectedValues.Length == 2)
                        {
                            string selectedName = string.Empty;
                            string selectedCaption = string.Empty;

                            // The first and last characters are dropped as the surrounding
                            // brackets without checking them. For example, "[yes]~[Yes]" gives
                            // name "yes" and caption "Yes". A part shorter than two characters
                            // stays empty.
                            if (selectedValues[0].Length >= 2)  // [] is stored
                                selectedName = selectedValues[0].Substring(1, selectedValues[0].Length - 2);

                            if (selectedValues[1].Length >= 2) // [] is stored
                                selectedCaption = selectedValues[1].Substring(1, selectedValues[1].Length - 2);

                            // A new option is built from the stored text rather than taken from
                            // Options. Only SummaryPageCaption is copied from a known option with
                            // the same name; without a match the option has no summary page
                            // caption.
                            FieldOption fieldOption = new FieldOption(selectedName, selectedCaption, this);
                            arr.Add(fieldOption);

                            // Must set summary page caption after construction since it is not stored encoded in the XML string
                            FieldOption knownOption = this.Options.GetWithName(fieldOption.Name);
                            if (knownOption != null)
                                fieldOption.SummaryPageCaption = knownOption.SummaryPageCaption;
                        }
                    }

                    // When every segment was skipped, the result is an empty array. Null is
                    // returned only when the value itself is null or empty.
                    optionsSelected = (IFieldOption[])arr.ToArray(typeof(IFieldOption));
                }
            }

            return optionsSelected;
        }
        #endregion

        #region SetSelected(int optionIndex, ICoreModel model, IFieldIdentificator containerIdentificator)

        /// <summary>
        /// Sets the selected option.
        /// </summary>
        /// <param name="optionIndex">Index of selected option.</param>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        public void SetSelected(int optionIndex, ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            if (model == null) throw new ArgumentNullException("model");

            // The index goes straight to the Options indexer, so that collection's range rules
            // apply.
            this.SetSelected(this.Options[optionIndex], model, containerIdentificator);
        }
        #endregion

        #region SetSelected(IFieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator)

        /// <summary>
        /// Sets the selected option.
        /// </summary>
        /// <param name="option">The option.</param>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        public void SetSelected(IFieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            if (option == null)
                throw new ArgumentNullException("option");

            if (model == null)
                throw new ArgumentNullException("model");

            // The option's ModelValue replaces the whole stored value, so any earlier selections
            // are dropped.
            this.SetStringValue(option.ModelValue, model, containerIdentificator);
        }
        #endregion

        #region GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        /// <summary>
        /// Gets the value of the field.
        /// </summary>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        /// <returns>
        /// Selected options.
        /// </returns>
        public IEnumerable<IFieldOption> GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return this.GetSelectedOptions(model, containerIdentificator);
        }
        #endregion
        #region IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
        /// <summary>
        /// Determines whether the field is empty.
        /// </summary>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        /// <returns>
        /// 	<c>true</c> if field is empty; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            // Because GetStringValue falls back to the default-selected options, a field whose
            // options include any default selection never reports empty, even right after
            // ClearValue.
            return string.IsNullOrEmpty(this.GetStringValue(model, containerIdentificator));
        }
        #endregion

        #region GetOptions(IFieldOption[] virtualOptions, ICoreModel model, IFieldIdentificator containerIdentificator)
        /// <summary>
        /// Gets the current complete set of options based on optional virtual options,
        /// modelOptions and normal options.
        /// </summary>
        /// <param name="virtualOptions">Optional virtual options (used when the selected options are calculated).
        /// The virtual options (if specified) are only using during the identification of the entire current set
        /// of available options. In other words: the virtual options (if specified) are only taken into account, but is not kept in the actual
        /// dataset identified.</param>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        /// <returns>
        /// The entire set of options.
        /// </returns>
        public IFieldOption[] GetOptions(IFieldOption[] virtualOptions, ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            // Options are collected in a fixed order: standard options, then virtual options, then
            // model options.
            List<IFieldOption> optionList = new List<IFieldOption>();

            // With a null model, model options are not read and only standard and virtual options
            // are returned.
            IFieldOption[] modelOptions = (model != null) ? this.GetModelOptions(model, containerIdentificator) : null;

            bool hasVirtual = virtualOptions != null && virtualOptions.Length > 0;
            bool hasStandard = this.Options != null && this.Options.Count > 0;
            bool hasModel = modelOptions != null && modelOptions.Length > 0;

            // Standard options first
            if (hasStandard)
            {
                for (int i = 0; i < this.Options.Count; i++)
                {
                    optionList.Add(this.Options[i]);
                }
            }

            // Virtual options second
            if (hasVirtual)
            {
                optionList.AddRange(virtualOptions);
            }

            // Model options last
            if (hasModel)
            {
                optionList.AddRange(modelOptions);
            }

            // Returns null rather than an empty array when there are no standard, virtual or model
            // options. Duplicates across the three sources are kept.
            if (optionList.Count == 0)
                return null;

            return optionList.ToArray();
        }
        #endregion

        #region IsSelected(IFieldOption option, ICoreModel model, IFieldIdentificator container)
        /// <summary>Determines whether if option is selected.</summary>
        /// <param name="option">The option.</param>
        /// <param name="model">Core model containing the field</param>
        /// <param name="container">Ensures that the field is contained in the FormField</param>
        /// <returns>
        /// 	<c>true</c> if the specified option is selected; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSelected(IFieldOption option, ICoreModel model, IFieldIdentificator container = null)
        {
            if (model == null) throw new ArgumentNullException("model");
            bool optionSelected = false;

            string stringvalue = this.GetStringValue(model, container);

            if (!string.IsNullOrEmpty(stringvalue))
                optionSelected = stringvalue.IndexOf('[' + option.Name + "]~[", StringComparison.Ordinal) != -1;

            return optionSelected;
        }
        #endregion

        #region AddModelOption(IFieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator)
        private IFieldIdentificator GetOptionIdentificator(IFieldIdentificator containerIdentificator)
        {
            IFieldIdentificator optionIdentificator = this.GetFieldIdentificator(containerIdentificator);

            // Model options live in a separate model field whose Id is this field's Id with
            // "_options" appended, e.g. "f1" becomes "f1_options".
            optionIdentificator.Id += "_options";

            return optionIdentificator;
        }

        /// <summary>
        /// Adds a model option to the field.
        /// </summary>
        /// <param name="option">Option to add.</param>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        public void AddModelOption(IFieldOption option, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            IFieldIdentificator optionIdentificator = this.GetOptionIdentificator(containerIdentificator);

            // Reading the old list and writing the appended one happen under one lock on the
            // model. Concurrent AddModelOption calls that lock the same model instance therefore
            // do not lose entries.
            lock (model)
            {
                var oldField = model.GetField(optionIdentificator);
                string newValue = null;

                if (oldField != null && !oldField.IsEmpty())
                {
                    newValue = oldField.Value;
                }

                // Model option entries are stored as "name~caption|" without brackets, unlike
                // selected values. For example, "a~A|" plus option b/B gives "a~A|b~B|". Adding
                // the same option twice stores it twice.
                newValue = newValue + option.Name + "~" + option.Caption + "|";
                model.SetField(new eDocument.Core.Model.Field(optionIdentificator, newValue, true, false));

                // Update meta values
                IFieldIdentificator fieldIdentificator = this.GetFieldIdentificator(containerIdentificator);
                // The meta value under ModelOptions mirrors the full option string, so it has to
                // change together with the "_options" field.
                model.SetMeta(fieldIdentificator, MultipleChoiceControl.ModelOptions, newValue);
            }
        }
        #endregion

        #region ClearModelOptions(ICoreModel model, IFieldIdentificator containerIdentificator)
        /// <summary>
        /// Clears the model options of the field.
        /// </summary>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        public void ClearModelOptions(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            IFieldIdentificator optionIdentificator = this.GetOptionIdentificator(containerIdentificator);

            // Clearing stores null in the "_options" field but an empty string in the meta value.
            model.SetField(new eDocument.Core.Model.Field(optionIdentificator, null, true, false));

            // Update meta values
            IFieldIdentificator fieldIdentificator = this.GetFieldIdentificator(containerIdentificator);
            model.SetMeta(fieldIdentificator, MultipleChoiceControl.ModelOptions, string.Empty);
        }
        #endregion

        #region GetModelOptions(ICoreModel model, IFieldIdentificator containerIdentificator)
        /// <summary>
        /// Gets the model options of the field.
        /// </summary>
        /// <param name="model">Core model containing the field</param>
        /// <param name="containerIdentificator">Ensures that the field is contained in the FormField</param>
        /// <returns>
        /// Model options.
        /// </returns>
        public IFieldOption[] GetModelOptions(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            List<IFieldOption> optionList = new List<IFieldOption>();
            IFieldIdentificator optionIdentificator = this.GetOptionIdentificator(containerIdentificator);

            var oldField = model.GetField(optionIdentificator);

            // Returns an empty array, never null, when no model options are stored.
            if (oldField != null && !oldField.IsEmpty() && !string.IsNullOrEmpty(oldField.Value))
            {
                // Each entry must end in "|". A name may contain neither "~" nor "|", and a
                // caption may not contain "|". An entry that breaks these rules is not matched,
                // and that option is left out.
                Regex regex = new Regex(@"(?<name>[^~\|]+)~(?<value>[^\|]+)\|", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                IEnumerator matches = regex.Matches(oldField.Value).GetEnumerator();
                while (matches.MoveNext() && matches.Current != null)
                {
                    IFieldOption option = new FieldOption(((Match)matches.Current).Result("${name}"), ((Match)matches.Current).Result("${value}"), this);

                    optionList.Add(option);
                }
            }

            return optionList.ToArray();
        }
        #endregion

        protected bool IsKeyField()
        {
            // Reference comparison: true only when the relation's key field is this very instance.
            bool isKeyField = this.FieldRelation != null && this.FieldRelation.KeyField != null && this.FieldRelation.KeyField.Field == this;

            return isKeyField;
        }

        /// <summary>Serializes the control in the specified context.</summary>
        /// <param name="context">The context in which the serialization should take place.</param>
        /// <returns>The serialized object.</returns>
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            if (context == null) throw new ArgumentNullException("context");

            JObject json = base.JsonSerialize(context);

            // Only the viewer gets the derived width and the merged option list. The designer
            // receives Options through the attribute on that property.
            if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
            {
                float? width = GetJsonWidth(Width, 160);
                if (width.HasValue)
                {
                    // When base serialization already wrote a width, it is replaced with the
                    // numeric value. Otherwise it is added as a string rounded to whole units,
                    // e.g. 159.6 becomes "160".
                    if (json[MultipleChoiceControl.JsonProperty_Width] != null)
                        json[MultipleChoiceControl.JsonProperty_Width] = width;
                    else
                    {
                        json.Add(MultipleChoiceControl.JsonProperty_Width, width.Value.ToString("0", CultureInfo.InvariantCulture));
                    }
                }

                IFieldOption[] virtualOptions = null;
                if (context.Values != null)
                    virtualOptions = context.Values.GetOptions(this, context.Model, null);

                IFieldOption[] options = this.GetOptions(virtualOptions, context.Model, null);

                if (options != null && options.Length > 0)
                {
                    JArray options_Json = new JArray();
                    // The array is attached before it is filled. Entries added afterwards still
                    // appear in json because the same JArray instance is referenced.
                    json.Add(MultipleChoiceControl.JsonProperty_Options, options_Json);

                    // Each entry is cast to FieldOption, so an IFieldOption of any other type
                    // throws InvalidCastException here.
                    foreach (FieldOption option in options)
                    {
                        JObject option_Json = new JObject();
                        options_Json.Add(option_Json);

                        priroRo.JsonAddIfNotNullOrEmpty(MultipleChoiceControl.JsonProperty_Name, () => option.Name, option_Json);
                        priroRo.JsonAddIfNotNullOrEmpty(MultipleChoiceControl.JsonProperty_Caption, () => option.Caption, option_Json);
                        priroRo.JsonAddIfNotNullOrEmpty(MultipleChoiceControl.JsonProperty_Id, () => option.Id, option_Json);

                        // Virtual options never get a resource key.
                        if (!option.IsVirtual)
                        {
                            if (context.SourceFileType == SourceFileType.Binary && context.HasResources)
                                priroRo.JsonAddIfNotNullOrEmpty(MultipleChoiceControl.JsonProperty_ResourceKey, () => Field.ConvertResourceKeyPart(option.ResourceKey), option_Json);
                            // Clients rely on referencing the Id to establish linkage with PDFs, therefore we substitute the actual resource key with the Id if we have no resource key or no resources available
                            else
                                priroRo.JsonAddIfNotNullOrEmpty(MultipleChoiceControl.JsonProperty_ResourceKey, () => option.Id, option_Json);
                        }

                        priroRo.JsonAddIfNotNullOrEmpty(MultipleChoiceControl.JsonProperty_SummaryPageCaption, () => option.SummaryPageCaption, option_Json);

                        // If option has a pointer to another section, serialize that
                        if (option is PathNavigatorOption option_PathNavigatorOption && option_PathNavigatorOption.GoToPath != null && !option_PathNavigatorOption.GoToPath.Sections.IsNullOrEmpty())
                        {
                            JArray sections_Json = option_PathNavigatorOption.GoToPath.JsonSerialize(context);
                            option_Json.Add(MultipleChoiceControl.JsonProperty_Pages, sections_Json);
                        }
                    }
                }
            }

            return json;
        }

        public IEnumerable<object> GetObjects()
        {
            // Returns null when Options is null, not an empty sequence.
            return Options?.Cast<object>();
        }

        public override bool HasRequiredData(eDocument.Core.Model.ICoreModel model, eDocument.Core.Model.IFieldIdentificator containerIdentificator)
        {
            // Choose command is instant, therefore it has required values defined at first.
            return true;
        }
    }

}
