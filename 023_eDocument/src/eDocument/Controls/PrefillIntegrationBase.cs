using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Common.Logging;
using eDocument.Core.JsonSerializer;
using eDocument.Core.PrefillExecution;
using eDocument.Core.Model;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

namespace eDocument.Controls
{
    /// <summary>
    /// Deserialization parses TOutputEnum with Enum.Parse, which accepts only enum types, so a
    /// struct that is not an enum fails there. The per-run ExecutionResult is NonSerialized and is
    /// left out of the binary form.
    /// </summary>
    [Serializable()]
    public abstract class PrefillIntegrationBase<TOutputEnum> : Field, IPrefillIntegration, IExecutable where TOutputEnum : struct
    {
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each TOutputEnum gets
        /// its own logger instance, all under the same name.
        /// </summary>
        private static ILog Log = LogManager.GetLogger("eDocument.Controls.PrefillIntegrationBase");

        /// <summary>
        /// Meta key that SetExecuted sets to "1" after Trigger completes; IsExecuted treats any
        /// non-blank value as executed.
        /// </summary>
        internal const string META_EXECUTED = "initExecuted";

        /// <summary>
        /// Hash of the current input values. RegisterTriggered appends it to the "_appendedfor"
        /// field and IsExecutedForInput looks it up, so two inputs with equal hashes count as the
        /// same input for Append-mode row adding.
        /// </summary>
        protected abstract int GetInputHash(PrefillIntegrationContext context);

        /// <summary>
        /// Called by Execute only when ValidateInput is true. Returning false skips Trigger, but
        /// Replace-mode outputs have already been cleared by then.
        /// </summary>
        public abstract bool IsInputValid(PrefillIntegrationContext context);

        /// <summary>
        /// Subclass hook for reporting an error; the overload further down that takes a TOutputEnum
        /// attaches the message to the first matching output field instead.
        /// </summary>
        protected abstract void RegisterValidationError(PrefillIntegrationContext context, string message);

        /// <summary>
        /// Fields this prefill reads from; ClearValidationError walks them, skipping null entries,
        /// to drop this prefill's error meta.
        /// </summary>
        public abstract ICollection<Field> Input { get; }

        /// <summary>
        /// Configured outputs in designer order. JsonDeserialize fills the list,
        /// GetSinglePrefillOutputField takes the first entry of a type and
        /// GetMultiplePrefillOutputField takes all of them.
        /// </summary>
        private List<PrefillIntegrationOutputField<TOutputEnum>> _outputFields;
        /// <summary>
        /// Default lock behaviour for outputs whose own LockMode is null. Lock locks every written
        /// output, and LockPrefilled locks only outputs that get a non-empty value; for example,
        /// LockPrefilled with an empty value leaves the field unlocked.
        /// </summary>
        [JsonSerializable("lockMode", JsonSerializeContext.Mode.Designer)]
        public PrefillIntegrationLockMode LockMode
        {
            get { return _lockMode; }
            set { _lockMode = value; }
        }
        
        /// <summary>
        /// When false, Execute skips IsInputValid and always calls Trigger once the security check
        /// passes.
        /// </summary>
        [JsonSerializable("validateInput", JsonSerializeContext.Mode.Designer)]
        public bool ValidateInput
        {
            get { return _validateInput; }
            set { _validateInput = value; }
        }

        /// <summary>
        /// When set, Execute goes on only if the caller's level is at least this number. For
        /// example, a required level of 3 with a caller at 2 skips clearing and Trigger entirely,
        /// and the current ExecutionResult or Ok is returned.
        /// </summary>
        [JsonSerializable("requiredSecurityLevel", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public virtual int? RequiredSecurityLevel { get; set; }

        /// <summary>
        /// The lookup methods enumerate this list without a null check, so it must stay non-null;
        /// JsonSerialize alone tolerates null.
        /// </summary>
        public List<PrefillIntegrationOutputField<TOutputEnum>> OutputFields
        {
            get { return _outputFields; }
            set { _outputFields = value; }
        }

        /// <summary>
        /// The getter hands the backing field to PropertyLayerAttribute.Get and returns its answer.
        /// The setter writes the backing field only when PropertyLayerAttribute.Set returns false.
        /// When true, Execute returns Ok without touching the model.
        /// </summary>
        [JsonSerializable("isExecutableDisabled", JsonSerializeContext.Mode.Designer)]
        public bool IsExecutableDisabled
        {
            [eDocument.Core.PropertyLayer.PropertyLayer(null)]
            get => eDocument.Core.PropertyLayer.PropertyLayerAttribute.Get(this, _isExecutableDisabled);
            [eDocument.Core.PropertyLayer.PropertyLayer(null)]
            set { if (!eDocument.Core.PropertyLayer.PropertyLayerAttribute.Set(this, value)) _isExecutableDisabled = value; }
        }
        private bool _isExecutableDisabled;

        /// <summary>
        /// Starts with an empty output list, which JsonDeserialize then appends to.
        /// </summary>
        protected PrefillIntegrationBase() : base()
        {
            OutputFields = new List<PrefillIntegrationOutputField<TOutputEnum>>();
        }

        [NonSerialized]
        private ExecutionResult _executionResult;

        /// <summary>
        /// Execute returns this value, falling back to Ok when it is null. Execute never resets it,
        /// so a value set during one run is returned by later runs on the same instance unless
        /// Trigger changes it.
        /// </summary>
        protected ExecutionResult ExecutionResult
        {
            get { return _executionResult; }
            set { _executionResult = value; }
        }

        private PrefillIntegrationLockMode _lockMode;

        private bool _validateInput;

        /// <summary>
        /// Adds an "outputs" array only in Designer mode; every other mode returns the base JSON
        /// unchanged. Each non-null output becomes an object with id, type and setMode, with enums
        /// written by name. lockMode is written only when the output has its own value, and
        /// JsonDeserialize reads a missing value back as null.
        /// </summary>
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject json = base.JsonSerialize(context);
            switch (context.SerializationMode.GetValueOrDefault())
            {
                case JsonSerializeContext.Mode.Designer:
                    JArray outputs = new JArray();
                    json.Add("outputs", outputs);

                    if (OutputFields != null)
                        foreach (PrefillIntegrationOutputField<TOutputEnum> output in OutputFields)
                        {
                            if (output == null)
                                continue;

                            JObject outputJson = new JObject();
                            outputs.Add(outputJson);

                            outputJson["id"] = output.Field.Id;
                            outputJson["type"] = output.PrefillData.ToString();
                            outputJson["setMode"] = output.SetMode.ToString();

                            if (output.LockMode.HasValue)
                                outputJson["lockMode"] = output.LockMode.ToString();
                        }
                    break;
            }

            return json;
        }
        
        /// <summary>
        /// Rebuilds OutputFields from the "outputs" array written by JsonSerialize, appending to
        /// the existing list. Enum values are set at once, while the target field is resolved
        /// later. Every output is added even when a value is missing, so entries can remain with
        /// default modes or a null Field, which the writing methods skip.
        /// </summary>
        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            base.JsonDeserialize(json, context);

            JArray outputsJson = (JArray) json["outputs"];

            foreach (JToken output in outputsJson)
            {
                PrefillIntegrationOutputField<TOutputEnum> prefillOutput = 
                    new PrefillIntegrationOutputField<TOutputEnum>();

                // Mode and type names are parsed ignoring case. An empty lockMode leaves the
                // per-output LockMode null. Other empty values are reported as errors and leave
                // that property at its default.
                if (!string.IsNullOrWhiteSpace(output.Value<string>("lockMode")))
                    prefillOutput.LockMode =
                        (PrefillIntegrationLockMode)Enum.Parse(typeof(PrefillIntegrationLockMode), output.Value<string>("lockMode"), true);

                if (string.IsNullOrWhiteSpace(output.Value<string>("setMode")))
                    context.AddError("SetMode i outputfelt for prefill " + GetType().Name + " '" + Caption + "' med id " + Id + " er tom.");
                else
                    prefillOutput.SetMode =
                        (PrefillIntegrationSetMode)Enum.Parse(typeof(PrefillIntegrationSetMode), output.Value<string>("setMode"), true);

                // A name that matches no enum member makes Enum.Parse throw ArgumentException
                // instead of adding a context error.
                if (string.IsNullOrWhiteSpace(output.Value<string>("type")))
                    context.AddError("Type i outputfelt for prefill " + GetType().Name + " '" + Caption + "' med id " + Id + " er tom.");
                else
                    prefillOutput.PrefillData =
                        (TOutputEnum)Enum.Parse(typeof(TOutputEnum), output.Value<string>("type"), true);

                // Added before its Field is known; the callback below later sets Field on this
                // same object.
                OutputFields.Add(prefillOutput);

                // The id is looked up in a callback handed to PostDeserialize rather than now.
                // Both output and prefillOutput are declared inside the loop, so each callback
                // captures its own pair.
                context.PostDeserialize(
                    delegate(priroRo form)
                    {
                        if (string.IsNullOrWhiteSpace(output.Value<string>("id")))
                            context.AddError("Id i outputfelt for prefill " + GetType().Name + " '" + Caption + "' med id " + Id + " er tom.");
                        else
                        {
                            string fieldId =
                                output.Value<string>("id");
                            // The field found must also implement ICoreModelField; a Field that
                            // does not is reported exactly like an unknown id.
                            ICoreModelField field = context.GetFieldById<Field>(fieldId) as ICoreModelField;

                            if (field == null)
                                context.AddError(
                                    "Outputfelt id " + fieldId + " for prefill " + GetType().Name + " '" + Caption + "' med id " + Id +
                                    " finnes ikke.");
                            else
                            {
                                prefillOutput.Field = field;
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// Single-path shortcut with setAll false: writes the trimmed text of the node found by
        /// xpath, and writes nothing if that node is absent or empty.
        /// </summary>
        public bool SetOutputValue(TOutputEnum outputType, string xpath, XmlNode xmlNode, PrefillIntegrationContext context)
        {
            return SetOutputValue(outputType, xmlNode, context, false, xpath);
        }

        /// <summary>
        /// Returnerer true om denne feltet er konfigurert i designer med ønsket outputType.
        /// </summary>
        public bool IsOutputConfigured(TOutputEnum outputType)
        {
            return GetSinglePrefillOutputField(outputType) != null;
        }

        /// <summary>
        /// Reads text from xmlNode by XPath and writes it into the outputs of outputType through
        /// the generic SetOutputValue. An empty xpath array throws ArgumentNullException carrying
        /// an explanatory message.
        /// </summary>
        public bool SetOutputValue(TOutputEnum outputType, XmlNode xmlNode, PrefillIntegrationContext context, bool setAll, params string[] xpath)
        {
            if (xmlNode == null) throw new ArgumentNullException("xmlNode");
            if (context == null) throw new ArgumentNullException("context");
            if (xpath == null) throw new ArgumentNullException("xpath");
            if (xpath.Length == 0) throw new ArgumentNullException("xpath", "params xpath must contain at least one xpath item.");

            // With one path, a missing or empty node returns false without touching the outputs.
            if (xpath.Length == 1)
            {
                var node = xmlNode.SelectSingleNode(xpath[0]);
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                    return SetOutputValue(outputType, node.InnerText.Trim(), context);
                else
                    return false;
            }

            // With several paths, setAll false writes the first node that has text, and setAll
            // true joins all found texts with single spaces. For example, texts "Ola", "" and
            // "Nordmann" give "Ola Nordmann": the empty middle one is skipped, and the space was
            // already added after "Ola".
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < xpath.Length; i++)
            {
                var node = xmlNode.SelectSingleNode(xpath[i]);
                if (node != null && !string.IsNullOrEmpty(node.InnerText))
                {
                    if (setAll)
                    {
                        sb.Append(node.InnerText.Trim());
                        if (i + 1 < xpath.Length)
                            sb.Append(" ");
                    }
                    else
                        return SetOutputValue(outputType, node.InnerText.Trim(), context);
                }
            }
            // Reached when setAll is true or when no path matched. In the latter case an empty
            // string is passed to every matching output, unlike the one-path case, which writes
            // nothing.
            return SetOutputValue(outputType, sb.ToString().Trim(), context);
        }

        /// <summary>
        /// Writes into the container carried by the context.
        /// </summary>
        public bool SetOutputValue<U>(TOutputEnum outputType, U value, PrefillIntegrationContext context)
            where U : IConvertible
        {
            if (context == null) throw new ArgumentNullException("context");

            return SetValue(outputType, value, context.ContainerIdentificator, context.Model);
        }

        /// <summary>
        /// Same write as above for callers that hold only a model and a container, not a context
        /// object.
        /// </summary>
        public bool SetOutputValue<U>(TOutputEnum outputType, U value, IFieldIdentificator containerFieldIdentificator, ICoreModel coreModel) where U : IConvertible {
            return SetValue(outputType, value, containerFieldIdentificator, coreModel);
        }

        /// <summary>
        /// Writes value into every output configured for outputType, in list order. Non-choice
        /// outputs get the string through SetStringValue plus a lock state, while choice outputs
        /// treat the string as an option name and go through SelectOutputOption. The result is that
        /// of the last output processed, or false when every output was skipped.
        /// </summary>
        private bool SetValue<U>(TOutputEnum outputType, U value,
            IFieldIdentificator containerFieldIdentificator, ICoreModel coreModel)
            where U : IConvertible
        {
            if (Log.IsDebugEnabled)
                Log.Debug(string.Format("{0}.SetValue({1}, {2}, {3})", GetType().Name, outputType, value, containerFieldIdentificator));
            bool retVal = false;

            PrefillIntegrationOutputField<TOutputEnum>[] outputFields = GetMultiplePrefillOutputField(outputType);

            foreach (PrefillIntegrationOutputField<TOutputEnum> prefillOutputField in outputFields)
            {
                if (prefillOutputField == null || prefillOutputField.Field == null)
                {
                    continue;
                }

                if (prefillOutputField.Field is Field)
                {
                    Field field = (Field)prefillOutputField.Field;
                    // An output that has no parent section stops the whole loop with false, so
                    // later outputs of the same type are not written.
                    if (field.Parent == null)
                    {
                        Log.Warn(string.Format("Prefill {0} ({1}) on page {2} detected that output {3} which should get {4} has no parent section.",
                            Caption, GetType().Name, Parent.Name, field.Caption, prefillOutputField.PrefillData));

                        return false;
                    }
                }

                // Convert.ToString formats IConvertible values with the current culture, so a
                // number such as 1.5 can become "1,5".
                string val = Convert.ToString(value);
                // Resolves the row the output really lives in from the caller's container; it is
                // null when GetRealContainer returns null or an empty sequence.
                IFieldIdentificator getFieldValueIdentificator = prefillOutputField.Field.GetRealContainer(coreModel, containerFieldIdentificator)?.FirstOrDefault();
                // The nested context carries only the model and the resolved container, so
                // SelectOutputOption sees none of the caller's user or security data.
                // SelectOutputOption looks up outputs by type again and acts on the first one that
                // has a field.
                if (prefillOutputField.Field is IChoiceControl)
                {
                    retVal = SelectOutputOption(outputType, new PrefillIntegrationContext(coreModel)
                    {
                        ContainerIdentificator = getFieldValueIdentificator
                    }, val);
                }
                else
                {

                    prefillOutputField.Field.SetStringValue(
                        val,
                        coreModel,
                        getFieldValueIdentificator,
                        true
                        );

                    // The output's own LockMode overrides the class-wide one. For example, with
                    // LockPrefilled a value of "Oslo" locks the field and "" unlocks it, while
                    // Lock locks it in both cases.
                    bool lockState = (!string.IsNullOrEmpty(val) &&
                                      (prefillOutputField.LockMode ?? LockMode) ==
                                      PrefillIntegrationLockMode.LockPrefilled)
                                     || (prefillOutputField.LockMode ?? LockMode) == PrefillIntegrationLockMode.Lock;

                    // The lock is applied to the field and also recorded in the executable state
                    // under the field id, so the two stay in step.
                    prefillOutputField.Field.SetLock(coreModel, getFieldValueIdentificator, lockState);

                    UpdateLock(prefillOutputField.Field.Id, lockState, coreModel, getFieldValueIdentificator);
                    retVal = true;
                }
            }




            return retVal;
        }

        /// <summary>
        /// Read-modify-write of the executable state. The entry for fieldId is replaced by a new
        /// OutputInfo holding only IsLocked, and then the whole state is stored back for the same
        /// container.
        /// </summary>
        private void UpdateLock(string fieldId, bool setLock, ICoreModel model, eDocument.Core.Model.IFieldIdentificator container)
        {
            ExecutableState currentState = GetExecutableState(model, container);
            currentState.Output[fieldId] = new ExecutableState.OutputInfo { IsLocked = setLock };
            SetExecutableState(currentState, model, container);
        }

        /// <summary>
        /// Both state accessors delegate to ExecutableUtils, keyed by this field, the model and the
        /// container.
        /// </summary>
        public void SetExecutableState(ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            ExecutableUtils.SetExecutableState(this, state, model, containerIdentificator);
        }

        public ExecutableState GetExecutableState(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return ExecutableUtils.GetExecutableState(this, model, containerIdentificator);
        }

        /// <summary>
        /// Populerer prefill-resultatet til outputfeltet i en row.
        /// Bør sette null når man blankstiller feltene, typ gjennom Trigger() kun dersom Input-feltet er tomt.
        /// </summary>
        /// <typeparam name="U"></typeparam>
        /// <param name="outputType"></param>
        /// <param name="value"></param>
        /// <param name="context"></param>
        /// <param name="rowInstance"></param>
        /// <returns></returns>
        public bool SetOutputValue<U>(TOutputEnum outputType, U value, PrefillIntegrationContext context,
            IRowInstance rowInstance) where U : IConvertible
        {
            // Converts with Convert.ToString, using the current culture, before calling the string
            // overload.
            return SetOutputValue(outputType, Convert.ToString(value), context, rowInstance);
        }

        /// <summary>
        /// Points the context at the row for the write and then puts the previous container back,
        /// so on a normal return the caller's context is unchanged.
        /// </summary>
        public virtual bool SetOutputValue(TOutputEnum outputType, string value, PrefillIntegrationContext context,
            IRowInstance rowInstance)
        {
            if (context == null) throw new ArgumentNullException("context");
            if (rowInstance == null) throw new ArgumentNullException("rowInstance");

            IFieldIdentificator tempID = context.ContainerIdentificator;
            context.ContainerIdentificator = new FieldIdentificator(rowInstance.RowInstanceID);
            bool retVal = SetOutputValue(outputType, value, context);
            context.ContainerIdentificator = tempID;
            return retVal;
        }

        /// <summary>
        /// Returns the options whose Name exactly equals one of optionNames, in the control's own
        /// order. Repeated names in optionNames add nothing extra, while two options sharing a name
        /// are both returned. A null option list gives an empty result. The foreach casts each
        /// entry to FieldOption.
        /// </summary>
        private List<IFieldOption> GetOptionsByName(IChoiceControl choice, PrefillIntegrationContext context, params string[] optionNames)
        {
            List<IFieldOption> retVal = new List<IFieldOption>();
            IFieldOption[] options = choice.GetOptions(null, context.Model, context.ContainerIdentificator);

            if (options == null)
                return retVal;

            foreach (FieldOption option in options)
                if (optionNames.Contains(option.Name))
                    retVal.Add(option);

            return retVal;
        }

        /// <summary>
        /// Forwards a single option name to the params overload.
        /// </summary>
        [Obsolete("Use SelectOutputOption(TOutputEnum, context, params optionName)")]
        public bool SelectOutputOption(TOutputEnum outputType, string optionName, PrefillIntegrationContext context)
        {
            return SelectOutputOption(outputType, context, optionName);
        }

        /// <summary>
        /// Selects the named options in the first output of outputType that has a field, then
        /// applies and records its lock state. One name works for any choice control, but several
        /// matching names need a CheckBoxList.
        /// </summary>
        public bool SelectOutputOption(TOutputEnum outputType, PrefillIntegrationContext context,
            params string[] optionNames)
        {
            if (context == null) throw new ArgumentNullException("context");
            if (optionNames == null || optionNames.Length == 0) throw new ArgumentException("Must specify at least one option to select", "optionNames");

            PrefillIntegrationOutputField<TOutputEnum>[] outputFields = GetMultiplePrefillOutputField(outputType);

            foreach (PrefillIntegrationOutputField<TOutputEnum> prefillOutputField in outputFields)
            {
                if (prefillOutputField.Field == null) {
                    continue;
                }

                IChoiceControl choice = prefillOutputField.Field as IChoiceControl;

                // Any output of this type with a field must be a choice control; otherwise this
                // throws before anything is written.
                if (choice == null)
                {
                    throw new InvalidOperationException(string.Format("Field was expected to be of type IChoice, but was {0}",
                        prefillOutputField.Field.GetType().Name));
                }

                if (prefillOutputField.Field is Field)
                {
                    Field field = (Field)prefillOutputField.Field;
                    if (field.Parent == null)
                    {
                        Log.Warn(string.Format("Prefill {0} ({1}) on page {2} detected that output {3} which should get {4} has no parent section.",
                            Caption, GetType().Name, Parent.Name, field.Caption, prefillOutputField.PrefillData));
                        return false;
                    }
                }

                // The context container is swapped to the resolved row so that GetOptionsByName
                // reads options there; each return below restores the previous container.
                IFieldIdentificator previousContainerIdentificator = context.ContainerIdentificator;

                IFieldIdentificator getFieldValueIdentificator = prefillOutputField.Field.GetRealContainer(context.Model, context.ContainerIdentificator)?.FirstOrDefault();

                context.ContainerIdentificator = getFieldValueIdentificator;


                List<IFieldOption> options = GetOptionsByName(choice, context, optionNames);
                
                // When no option matched, the field is cleared and false is returned, with the
                // lock left untouched.
                if (options.Count == 0)
                {
                    choice.ClearValue(context.Model, getFieldValueIdentificator, true);
                    context.ContainerIdentificator = previousContainerIdentificator;
                    return false;
                }
                // For example, names "A" and "B" that both match select both boxes in a
                // CheckBoxList, and any other control type throws.
                if (options.Count == 1)
                    choice.SetSelected(options.First(), context.Model, getFieldValueIdentificator);
                else {
                    CheckBoxList checkBoxList = choice as CheckBoxList;

                    if (checkBoxList == null)
                        throw new InvalidOperationException(string.Format("Can only set multiple selected options into field of type CheckBoxList. Fieldtype was {0}",
                        prefillOutputField.Field.GetType().Name));
                    checkBoxList.SetSelected(context.Model, getFieldValueIdentificator, options.ToArray());
                }
                    

                // options.Count is at least 1 here, so LockPrefilled always locks; only a mode
                // other than Lock or LockPrefilled leaves the field unlocked.
                bool lockState = (options.Count > 0 && (prefillOutputField.LockMode ?? LockMode) == PrefillIntegrationLockMode.LockPrefilled)
                                 || (prefillOutputField.LockMode ?? LockMode) == PrefillIntegrationLockMode.Lock;

                prefillOutputField.Field.SetLock(context.Model, getFieldValueIdentificator, lockState);

                UpdateLock(prefillOutputField.Field.Id, lockState, context.Model, getFieldValueIdentificator);
                context.ContainerIdentificator = previousContainerIdentificator;
                // Returns after the first output that has a field, so further outputs of the same
                // type are not touched.
                return true;
            }

            // Reached when no output has this type or none of them has a field.
            return false;
        }

        /// <summary>
        /// Setter valgt verdi i choice/checkbox i outputfeltet for rowInstance. Skal brukes
        /// dersom outputfeltet er en m:n-relasjon med denne eller en annen repeterende seksjon.
        /// </summary>
        /// <param name="outputType"></param>
        /// <param name="optionName"></param>
        /// <param name="context"></param>
        /// <param name="rowInstance"></param>
        /// <returns></returns>
        public bool SelectOutputOption(TOutputEnum outputType, string optionName, PrefillIntegrationContext context,
            IRowInstance rowInstance)
        {
            if (context == null)
                throw new ArgumentNullException("context");

            if (rowInstance == null) throw new ArgumentNullException("rowInstance");

            // Same temporary container swap as in the row overload of SetOutputValue.
            IFieldIdentificator tempId = context.ContainerIdentificator;
            context.ContainerIdentificator = new FieldIdentificator(rowInstance.RowInstanceID);

            bool retVal= SelectOutputOption(outputType, context, optionName);

            context.ContainerIdentificator = tempId;
            return retVal;
        }

        /// <summary>
        /// Adds an option to the outputfield.
        /// </summary>
        /// <param name="outputType">The type of the prefill output-definition to validate.</param>
        /// <param name="optionCaption">The caption(shown to the user) of the option to add</param>
        /// <param name="optionValue">The value of the option to add</param>
        /// <param name="context"></param>
        /// <param name="populateAllRows">Y/N: When outputfield is a repeating panel; populate to all rows (overwrites existing) or no?</param>
        /// <returns>false on error</returns>
        public bool AddOutputOption(TOutputEnum outputType, string optionCaption, string optionValue, PrefillIntegrationContext context, bool populateAllRows = false)
        {
            if(optionCaption == null) throw new ArgumentNullException("optionCaption");
            if (optionValue == null) throw new ArgumentNullException("optionValue");
            if (context == null) throw new ArgumentNullException("context");

            // Only the first output of this type receives the option.
            PrefillIntegrationOutputField<TOutputEnum> prefillOutputField = GetSinglePrefillOutputField(outputType);

            if (prefillOutputField == null || prefillOutputField.Field == null)
                return false;

            //Populate option for all rows of the repeating parent container
            IRowContainer parentContainer = ((Field)prefillOutputField.Field).GetParentContainer();

            // All rows are filled only when populateAllRows is set, the output's parent container
            // repeats, and the context does not already name one of its rows, either because it is
            // null or because its id is not a row there. Otherwise only the context's container
            // gets the option.
            if (populateAllRows && parentContainer != null && parentContainer.IsRepeating &&
                (context.ContainerIdentificator == null ||
                 !parentContainer.ContainsRow(context.Model, context.ContainerIdentificator.Id,
                     ((Field)parentContainer).GetRealContainer(context.Model, context.ContainerIdentificator)?.FirstOrDefault())))
            {
                // Each row in turn becomes the context container. The result is true if any row
                // took the option, and the original container is restored after the loop; a null
                // row list returns false.
                IEnumerable<IFieldIdentificator> allRows = parentContainer.GetRows(context.Model, context.ContainerIdentificator, false);
                if (allRows == null)
                    return false;

                Boolean success = false;
                IFieldIdentificator originalContainerIdentificator = context.ContainerIdentificator;
                foreach (IFieldIdentificator row in allRows)
                {
                    if (row == null)
                        continue;

                    context.ContainerIdentificator = row;
                    bool result = AddOutputOptionInternal(outputType, optionCaption, optionValue, context);
                    if (result)
                        success = true;
                }
                context.ContainerIdentificator = originalContainerIdentificator;
                return success;
            }

            return AddOutputOptionInternal(outputType, optionCaption, optionValue, context);
        }

        /// <summary>
        /// Adds one option to the first output of this type. Returns false when that output has no
        /// field, is not a choice control, is not a Field or has no parent, and true once
        /// AddModelOption was called.
        /// </summary>
        private bool AddOutputOptionInternal(TOutputEnum outputType, string optionCaption, string optionValue, PrefillIntegrationContext context)
        {
            if (optionCaption == null) throw new ArgumentNullException("optionCaption");
            if (optionValue == null) throw new ArgumentNullException("optionValue");
            if (context == null) throw new ArgumentNullException("context");

            bool retVal = false;

            PrefillIntegrationOutputField<TOutputEnum> prefillOutputField = GetSinglePrefillOutputField(outputType);

            if (prefillOutputField != null && prefillOutputField.Field != null)
            {
                IChoiceControl choice = prefillOutputField.Field as IChoiceControl;

                if (choice != null)
                {
                    IFieldOption option = new FieldOption(optionValue, optionCaption, choice);
                    Field field = prefillOutputField.Field as Field;
                    if (field != null)
                    {
                        if (field.Parent == null)
                        {
                            Log.Warn(string.Format("Prefill {0} ({1}) on page {2} detected that output {3} which should get {4} has no parent section.",
                                Caption, GetType().Name, Parent.Name, field.Caption, prefillOutputField.PrefillData));
                            return false;
                        }

                        IRowContainer parentRowContainer = field.GetParentContainer();
                        // With no container and a repeating parent, the option is stored under the
                        // parent container's own id instead of a row. AddRow copies options stored
                        // under a repeating panel's id into each new row of that panel.
                        if (parentRowContainer != null && parentRowContainer.IsRepeating && context.ContainerIdentificator == null)
                        {
                            choice.AddModelOption(option, context.Model, new FieldIdentificator(parentRowContainer.Id));
                        }
                        else {
                            // Otherwise the option goes to the real container resolved from the
                            // context.
                            IFieldIdentificator getFieldValueIdentificator =
                                prefillOutputField.Field.GetRealContainer(context.Model,
                                    context.ContainerIdentificator)?.FirstOrDefault();

                            choice.AddModelOption(option, context.Model, getFieldValueIdentificator);
                        }
                            
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Adds an option to the outputfield that are childs of rowInstance.
        /// </summary>
        /// <param name="outputType">The type of the prefill output-definition to validate.</param>
        /// <param name="optionCaption">The caption(shown to the user) of the option to add</param>
        /// <param name="optionValue">The value of the option to add</param>
        /// <param name="context"></param>
        /// <param name="rowInstance">The RowInstance of the child</param>
        /// <returns>false on error</returns>
        public bool AddOutputOption(TOutputEnum outputType, string optionCaption, string optionValue, PrefillIntegrationContext context, IRowInstance rowInstance)
        {
            if (context == null) throw new ArgumentNullException("context");
            if (rowInstance == null) throw new ArgumentNullException("rowInstance");

            IFieldIdentificator tempId = context.ContainerIdentificator;
            context.ContainerIdentificator = new FieldIdentificator(rowInstance.RowInstanceID);

            // populateAllRows is false, so only the given row receives the option.
            bool retVal = AddOutputOption(outputType, optionCaption, optionValue, context, false);

            context.ContainerIdentificator = tempId;
            return retVal;
        }

        /// <summary>
        /// Adds one row to the first output of this type when that output is a DataGrid or a Panel,
        /// and returns the new row. It returns null when no row is added: no such output or field,
        /// another field kind, the row limit reached, or an input that was already handled where
        /// the mode checks for that.
        /// </summary>
        public virtual IRowInstance AddRow(TOutputEnum outputType, PrefillIntegrationContext context)
        {
            if (context == null) throw new ArgumentNullException("context");
            RowInstance newRow = null;
            PanelRowInstance newPanelRow = null;

            PrefillIntegrationOutputField<TOutputEnum> prefillOutputField = GetSinglePrefillOutputField(outputType);

            if (prefillOutputField != null && prefillOutputField.Field != null)
            {
                DataGrid grid = prefillOutputField.Field as DataGrid;
                Panel repeatingPanel = prefillOutputField.Field as Panel;

                if (grid != null)
                {

                    // Row limit check: for example, a GetMaxRowCount of 5 with 5 existing rows
                    // returns null. A null row list skips the check.
                    IEnumerable<IFieldIdentificator> existingRows = grid.GetRows(context.Model, context.ContainerIdentificator, false);
                    if (existingRows != null && !(existingRows.Count() < grid.GetMaxRowCount(context.Model)))
                        return null;

                    // In Append mode a row is added only if the current input hash is not yet in
                    // "_appendedfor", so a rerun with the same input appends nothing. Every other
                    // mode always adds a row.
                    if (prefillOutputField.SetMode == PrefillIntegrationSetMode.Append)
                    {
                        if (!IsExecutedForInput(context))
                        {
                            var id = grid.AddRow(context.Model, context.ContainerIdentificator, null, false);
                            newRow = new RowInstance(id, grid);
                        }
                    }
                    else
                    {
                        var id = grid.AddRow(context.Model, context.ContainerIdentificator, null, false);
                        newRow = new RowInstance(id, grid);
                    }

                    return newRow;
                }

                if (repeatingPanel != null)
                {
                    IEnumerable<IFieldIdentificator> existingRows = repeatingPanel.GetRows(context.Model, context.ContainerIdentificator, false);
                    if (existingRows != null && !(existingRows.Count() < repeatingPanel.MaxRows))
                        return null;

                    // For panels, Replace always adds a row, and any other mode adds one only when
                    // this input has not been handled yet.
                    if (prefillOutputField.SetMode == PrefillIntegrationSetMode.Replace || !IsExecutedForInput(context))
                    {
                        // Vi kommer hit dersom alle rader i seksjonen/panelet er slettet og brukeren forsøker å fylle inn
                        // Dersom PrefillIO har SetMode.Replace vil denne jobben gå bra - vi vil nå gjør detaljene i panelet synlig
                        // for brukeren slik at han/hun kan fortsette.
                        var id = repeatingPanel.AddRow(context.Model, context.ContainerIdentificator, null, false);
                        newPanelRow = new PanelRowInstance(id, repeatingPanel);

                        // Set choices/options i child-feltene
                        foreach (Field childField in repeatingPanel.Fields)
                        {
                            IChoiceControl choiceControl = childField as IChoiceControl;
                            if (choiceControl != null)
                            {
                                FieldIdentificator orginalRepeatingPanelId = new FieldIdentificator(repeatingPanel.Id);
                                IFieldOption[] options = choiceControl.GetModelOptions(context.Model, orginalRepeatingPanelId);
                                if (options != null)
                                {
                                    foreach (IFieldOption option in options)
                                    {
                                        choiceControl.AddModelOption(option, context.Model, new FieldIdentificator(id));
                                    }
                                }
                            }
                        }
                    }

                    return newPanelRow;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends "|" plus the input hash to the "_appendedfor" value unless that text already
        /// occurs in it; for example, a stored "|17" with hash 42 becomes "|17|42". Execute calls
        /// this after Trigger, so during Trigger AddRow sees only the hashes of earlier runs.
        /// </summary>
        public void RegisterTriggered(PrefillIntegrationContext context)
        {
            int hash = GetInputHash(context);

            IFieldIdentificator appendForIdentificator = GetAppendedForIdentificator(context);

            eDocument.Core.Model.IField field = context.Model.GetField(appendForIdentificator);
            string val = string.Empty;
            if (field != null && !string.IsNullOrEmpty(field.Value))
            {
                val = field.Value;
            }

            if (!val.Contains("|" + hash))
            {
                context.Model.SetField(new eDocument.Core.Model.Field(appendForIdentificator, val = val + "|" + hash, true, false));
            }
        }

        /// <summary>
        /// Reads a companion field whose id is this field's id plus "_init" in the context's
        /// container; any non-empty value counts as initialized.
        /// </summary>
        public bool IsInitialized(PrefillIntegrationContext context)
        {
            IFieldIdentificator identificator = GetFieldIdentificator(context.ContainerIdentificator);
            identificator.Id = identificator.Id + "_init";
            eDocument.Core.Model.IField value = context.Model.GetField(identificator);
            return value != null && !string.IsNullOrEmpty(value.Value);
        }

        /// <summary>
        /// Writes "1" into the "_init" companion field that IsInitialized reads.
        /// </summary>
        public void SetInititalized(PrefillIntegrationContext context)
        {
            IFieldIdentificator identificator = GetFieldIdentificator(context.ContainerIdentificator);
            identificator.Id = identificator.Id + "_init";
            context.Model.SetField(identificator.Id, "1", false);
        }

        /// <summary>
        /// Returns each output's Field in list order, including null for outputs whose id did not
        /// resolve; Output filters those out. It enumerates a copy of the list.
        /// </summary>
        public List<ICoreModelField> GetCoreOutputFields()
        {
            List<ICoreModelField> retVal = new List<ICoreModelField>();

            foreach (PrefillIntegrationOutputField<TOutputEnum> field in _outputFields.ToArray())
            {
                retVal.Add(field.Field);
            }

            return retVal;
        }

        /// <summary>
        /// True when "|" plus the current input hash already occurs in the "_appendedfor" value
        /// that RegisterTriggered maintains; an absent or empty field means the input has not been
        /// handled.
        /// </summary>
        private bool IsExecutedForInput(PrefillIntegrationContext context)
        {
            int hash = GetInputHash(context);

            IFieldIdentificator appendForIdentificator = GetAppendedForIdentificator(context);

            eDocument.Core.Model.IField field = context.Model.GetField(appendForIdentificator);
            string val = string.Empty;
            if (field != null && !string.IsNullOrEmpty(field.Value))
            {
                val = field.Value;
            }

            return val.Contains("|" + hash);
        }

        /// <summary>
        /// First output in list order whose PrefillData equals outputType, or null when there is
        /// none.
        /// </summary>
        private PrefillIntegrationOutputField<TOutputEnum> GetSinglePrefillOutputField(TOutputEnum outputType)
        {
            PrefillIntegrationOutputField<TOutputEnum> retVal = null;

            foreach (PrefillIntegrationOutputField<TOutputEnum> output in OutputFields)
            {
                if (output.PrefillData.Equals(outputType))
                {
                    retVal = output;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// All outputs whose PrefillData equals outputType, in list order; the array is empty when
        /// none match.
        /// </summary>
        private PrefillIntegrationOutputField<TOutputEnum>[] GetMultiplePrefillOutputField(TOutputEnum outputType)
        {
            List<PrefillIntegrationOutputField<TOutputEnum>> retVal = new List<PrefillIntegrationOutputField<TOutputEnum>>();

            foreach (PrefillIntegrationOutputField<TOutputEnum> output in OutputFields)
            {
                if (output.PrefillData.Equals(outputType))
                {
                    retVal.Add(output);
                }
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// Reads an input field's value from its real container. Plain fields give their string
        /// value, and choice fields give the names of their selected options joined by "|", such as
        /// "A|B". The result is null for a null field or a choice with nothing selected.
        /// </summary>
        protected string GetInputValueHelper(IInput inputField, PrefillIntegrationContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");

            string retVal = null;
            if (inputField != null)
            {
                IFieldIdentificator inputFieldGetFieldValueIdentificator = inputField.GetRealContainer(context.Model, context.ContainerIdentificator)?.FirstOrDefault();
                if (!(inputField is IChoiceControl))
                {
                    retVal = inputField.GetStringValue(context.Model, inputFieldGetFieldValueIdentificator);
                }
                else {
                    IFieldOption[] selectedOptions =
                        ((IChoiceControl) inputField).GetSelectedOptions(context.Model, inputFieldGetFieldValueIdentificator);
                    if (selectedOptions != null && selectedOptions.Length > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (IFieldOption selectedOption in selectedOptions)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append("|");
                            }
                            sb.Append(selectedOption.Name);
                        }
                        retVal = sb.ToString();
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Subclasses override this to do the lookup and write results through the output methods.
        /// The base version completes at once with no effect.
        /// </summary>
        public virtual Task Trigger(PrefillIntegrationContext context)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any code calling it fails to compile.
        /// </summary>
        [Obsolete("Render is no longer invoked. Trigger() is invoked when the input-value changes or the no-input is rendered for the first time.", true)]
        public virtual Task Render(PrefillIntegrationContext context)
        {
            return Task.CompletedTask;
        }

        [Obsolete("Init is no longer invoked.", true)]
        public virtual void Init(PrefillIntegrationContext context)
        {
        }

        public override Field Clone()
        {
            return null;
        }

        /// <summary>
        /// Clears the Replace-mode outputs in the context's container. Execute calls this before
        /// every Trigger.
        /// </summary>
        public virtual void ClearOutputValues(PrefillIntegrationContext context)
        {
            if (context == null) throw new ArgumentNullException("context");
            ClearValues(context.ContainerIdentificator, context.Model);
        }

        /// <summary>
        /// Only outputs in Replace mode that have a field are touched. Each one is cleared, its
        /// model options are dropped if it is a choice control, and its lock is reset and recorded.
        /// </summary>
        private void ClearValues(IFieldIdentificator containerFieldIdentificator, ICoreModel coreModel)
        {
                if (OutputFields != null)
                {
                    foreach (PrefillIntegrationOutputField<TOutputEnum> prefillOutput in OutputFields)
                    {
                        if (prefillOutput.Field != null)
                        {
                            if (prefillOutput.SetMode == PrefillIntegrationSetMode.Replace)
                            {
                                prefillOutput.Field.ClearValue(coreModel, containerFieldIdentificator, false);
                                IChoiceControl choiceControl = (prefillOutput.Field as IChoiceControl);
                                // Use model options when clearing 
                                if (choiceControl != null)
                                {
                                    IFieldIdentificator optionsContainerId;
                                    Field childField = (Field) prefillOutput.Field;
                                    // With no container and a non-repeating parent panel, options
                                    // are cleared in that panel's first row instance; otherwise
                                    // they are cleared in the given container.
                                    if (containerFieldIdentificator == null &&
                                        (childField.ParentPanel != null && !childField.ParentPanel.IsRepeating))
                                    {
                                        optionsContainerId = new FieldIdentificator(childField.ParentPanel.GetRowInstances(coreModel, containerFieldIdentificator, true)[0].Id);
                                    }
                                    else
                                    {
                                        optionsContainerId = containerFieldIdentificator;
                                    }
                                    choiceControl.ClearModelOptions(coreModel, optionsContainerId);
                                }
                                // After clearing, the field is empty, so only Lock keeps it
                                // locked; for example, LockPrefilled unlocks it here.
                                bool setLock = (prefillOutput.LockMode ?? LockMode) == PrefillIntegrationLockMode.Lock;

                                prefillOutput.Field.SetLock(coreModel, containerFieldIdentificator, setLock);

                                UpdateLock(prefillOutput.Field.Id, setLock, coreModel, containerFieldIdentificator);
                            }
                        }
                    }
                }

        }

        /// <summary>
        /// Same clearing for callers that hold only a container and a model.
        /// </summary>
        public void ClearOutputValues(IFieldIdentificator containerFieldIdentificator, ICoreModel coreModel)
        {
            ClearValues(containerFieldIdentificator, coreModel);
        }

        /// <summary>
        /// Puts the message on the first output of this type that is a Field, so only one field
        /// shows the error.
        /// </summary>
        protected void RegisterValidationError(PrefillIntegrationContext context, string message, TOutputEnum outputEnum)
        {
            PrefillIntegrationOutputField<TOutputEnum>[] outputFields = GetMultiplePrefillOutputField(outputEnum);

            foreach (PrefillIntegrationOutputField<TOutputEnum> outputField in outputFields)
            {
                Field field = outputField.Field as Field;
                if (field != null)
                {
                    SetError(context, message, field);
                    break;
                }
            }
        }

        /// <summary>
        /// Marks the field's error entry with the value "error", creating the entry when absent. It
        /// stores the message as meta keyed by this prefill's Id and also sets the field's own
        /// "error" meta.
        /// </summary>
        protected internal void SetError(PrefillIntegrationContext context, string message, Field field)
        {
            IFieldIdentificator identificator = field.GetErrorIdentificator(context.ContainerIdentificator);
            eDocument.Core.Model.IField exitingField = context.Model.GetField(identificator);
            if (exitingField == null)
                context.Model.SetField(new eDocument.Core.Model.Field(identificator, "error", true, false));
            else
                exitingField.Value = "error";

            context.Model.SetMeta(identificator, Id, message);
            field.SetMeta("error", message, context.Model, context.ContainerIdentificator);
        }

        /// <summary>
        /// Drops this prefill's meta entry, keyed by Id, from the error entries of every input,
        /// every output and the parent. Because SetError keys messages by Id, errors set by other
        /// prefills on the same fields are kept.
        /// </summary>
        public void ClearValidationError(PrefillIntegrationContext context)
        {
            if (Input != null)
            {
                foreach (Field input in Input)
                {
                    if (input == null)
                        continue;
                    
                    IFieldIdentificator identificator = input.GetErrorIdentificator(context.ContainerIdentificator);
                    eDocument.Core.Model.IField exitingField = context.Model.GetField(identificator);
                    if (exitingField != null)
                    {
                        exitingField.Value = "error";
                        exitingField.SetMeta(Id, null);
                    }
                }
            }

            if (Output != null)
            {
                foreach (Field input in Output)
                {
                    IFieldIdentificator identificator = input.GetErrorIdentificator(context.ContainerIdentificator);
                    eDocument.Core.Model.IField exitingField = context.Model.GetField(identificator);
                    if (exitingField != null)
                    {
                        exitingField.Value = "error";
                        exitingField.SetMeta(Id, null);
                    }
                }
            }

            if (Parent != null)
            {
                IFieldIdentificator identificator = Parent.GetErrorIdentificator();
                eDocument.Core.Model.IField exitingField = context.Model.GetField(identificator);
                if (exitingField != null)
                {
                    exitingField.Value = "error";
                    exitingField.SetMeta(Id, null);
                }
            }
        }

        /// <summary>
        /// Companion field id used to store handled input hashes: this field's id plus
        /// "_appendedfor" in the context's container.
        /// </summary>
        private IFieldIdentificator GetAppendedForIdentificator(PrefillIntegrationContext context)
        {
            IFieldIdentificator identificator = GetFieldIdentificator(context.ContainerIdentificator);
            identificator.Id = identificator.Id + "_appendedfor";
            return identificator;
        }

        /// <summary>
        /// Reports whether this field already held a value, then stores a fixed non-empty marker as
        /// its own value.
        /// </summary>
        public virtual bool IsRendered(PrefillIntegrationContext context)
        {
            bool retVal = !string.IsNullOrEmpty(GetStringValue(context.Model, context.ContainerIdentificator));

            SetStringValue("___priroro-r", context.Model, context.ContainerIdentificator, false);

            return retVal;
        }

        /// <summary>
        /// Builds a new list on each call, so changes to the returned collection do not affect
        /// OutputFields.
        /// </summary>
        public ICollection<Field> Output
        {
            get
            {
                List<ICoreModelField> coreOutputFields = GetCoreOutputFields();
                List<Field> retVal = new List<Field>();
                // Outputs whose field id did not resolve hold a null Field and are left out.
                foreach (Field field in coreOutputFields)
                {
                    if (field != null)
                        retVal.Add(field);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Hash computed by ExecutableUtils for the executable interface; it is separate from the
        /// abstract context-based hash used for appended-row tracking.
        /// </summary>
        public int GetInputHash(ICoreModel model, IFieldIdentificator container)
        {
            return ExecutableUtils.GetInputHash(this, model, container);
        }
        /// <summary>
        /// Runs one prefill pass for a container and returns ExecutionResult or Ok.
        /// </summary>
        public async Task<ExecutionResult> Execute(IExecutionContext context, ICoreModel model, IFieldIdentificator container)
        {
            Log.Debug("Execute() start");
            if (IsExecutableDisabled)
            {
                Log.Debug("Execute() end because .IsExecutableDisabled == true");
                return Controls.ExecutionResult.Ok;
            }

            // A null execution context leaves security level, user and dependency data at their
            // defaults in the new context.
            PrefillIntegrationContext prefillIntegrationContext = new PrefillIntegrationContext();
            prefillIntegrationContext.Model = model;
            prefillIntegrationContext.ContainerIdentificator = container;
            if (context != null)
            {
                prefillIntegrationContext.SecurityLevel = context.SecurityLevel;
                prefillIntegrationContext.DependencyContainer = context.DependencyContainer;
                prefillIntegrationContext.Consumer = context.Consumer;
                prefillIntegrationContext.ExecutionContext = context;
                prefillIntegrationContext.ExecutionMode = context.ExecutionMode;
                if (context.User != null)
                {
                    prefillIntegrationContext.User = new PrefillIntegrationContext.ContextUser()
                    {
                        Id = context.User.Id,
                        IdHashed = context.User.IdHashed,
                        IdentityProvider = context.User.IdentityProvider,
                        Email = context.User.Email,
                        Mobile = context.User.Mobile,
                        PropertyBag = context.User.PropertyBag
                    };
                }
            }


            // Errors from an earlier run are dropped before the security check, so they disappear
            // even when this run stops there.
            ClearValidationError(prefillIntegrationContext);

            if (!RequiredSecurityLevel.HasValue || prefillIntegrationContext.SecurityLevel >= RequiredSecurityLevel)
            {
                bool validInput = true;


                if (ValidateInput)
                {
                    validInput = IsInputValid(prefillIntegrationContext);
                }

                // Runs even when the input is invalid, so invalid input leaves Replace-mode
                // outputs empty without calling Trigger.
                ClearOutputValues(prefillIntegrationContext);

                if (validInput)
                {
                    DateTime start = DateTime.Now;
                    // A Trigger failure is logged and rethrown, so the executed flag and the input
                    // hash are not recorded.
                    try
                    {
                        await Trigger(prefillIntegrationContext).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Prefill " + GetType().Name + " threw exception: " + ex.Message, ex);
                        throw;
                    }

                    TimeSpan elapsed = DateTime.Now - start;
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug($"[PE] PerformanceEvent: '{GetType().Name}.Trigger()' took {elapsed.TotalSeconds} seconds.");
                    }
                    // The executed flag and the input hash are recorded only after Trigger
                    // completes, so AddRow during Trigger still treats the current input as new.
                    SetExecuted(prefillIntegrationContext.Model, container);
                    RegisterTriggered(prefillIntegrationContext); 
                }
            }

            Log.Debug("Execute() end");

            return ExecutionResult ?? Controls.ExecutionResult.Ok;
        }

        /// <summary>
        /// Sets the META_EXECUTED meta on this field in the given container.
        /// </summary>
        private void SetExecuted(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            SetMeta(PrefillIntegrationBase<TOutputEnum>.META_EXECUTED, "1", model, containerIdentificator);
        }

        /// <summary>
        /// True when META_EXECUTED holds any non-blank value in the given container.
        /// </summary>
        public bool IsExecuted(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return !string.IsNullOrWhiteSpace(GetMeta(PrefillIntegrationBase<TOutputEnum>.META_EXECUTED, model, containerIdentificator));
        }
    }
}
