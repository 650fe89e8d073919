/*
 * Fills a set of output fields in the core model from web-method lookups keyed by the organisation
 * number typed into a single source field. Execute reads the source value, and Update validates it
 * with OrgNoChecker, then InvokeAllWebMethods calls every registered web method. SetValues then
 * copies each result into plain output fields or data grids, and the run is recorded as
 * ExecutableState plus an "initExecuted" meta flag. Initialize must run before Update, because
 * PopulateWebMethods builds the WebMethods table with one shared web method per WebMethodTypes
 * from the configured output fields. On a blank, malformed or failed lookup the output fields are
 * cleared and an "error" meta is set on the source field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using eDocument.ValnoTec;
using eDocument.ValnoTec.WebMethods;
using eDocument.ValnoTec.Schemes;
using eDocument.ValnoTec.Data;
using eDocument.Core;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace eDocument.Controls.Enhetsregisteret
{
    [Serializable]
    public class EnhetsregisteretIntegration : Field, INonVisual, IEventListener, IExecutable, IInputOutput
    {
        #region IExecutable
        /// <summary>
        /// Execution can never be disabled: the getter is fixed to false and the setter discards
        /// its value.
        /// </summary>
        public bool IsExecutableDisabled { get { return false; } set { } }
        /// <summary>
        /// No security level is demanded before this field may execute.
        /// </summary>
        public int? RequiredSecurityLevel { get { return null; } }
        #endregion
        #region Private fields:

        [System.Xml.Serialization.XmlIgnore]
        private Hashtable hashtable;

        private Field sourceField;
        /// <summary>
        /// Maps result Information values to target fields; data-grid entries carry their own
        /// per-column Information list.
        /// </summary>
        private EnhetsregisteretOutputFieldCollection outputFields;

        [System.Xml.Serialization.XmlIgnore]
        private Hashtable webMethods;

        [Obsolete("This value is no longer held by the integration field. Use CoreModel value to detect this.", true)]
        private string previousOrgNo;

        [Obsolete("This value is no longer held by the integration field. Use CoreModel value to detect this.", true)]
        private string currentOrgNo;

        [Obsolete("No longer used", true)]
        private bool isInitialized;

        [Obsolete("No longer used", true)]
        private InitializationTypes initializationType;

        [Obsolete("No longer used", true)]
        private eDocument.DOM.Section previousSection;

        [Obsolete("No longer used", true)]
        private eDocument.DOM.Section currentSection;

        /// <summary>
        /// Fallback text used by SetFieldValue when a lookup value is blank and the output field
        /// has no text of its own.
        /// </summary>
        private string valueNotFoundText;

        /// <summary>
        /// Created lazily without credentials by the property below, or replaced with a
        /// credentialed instance by Initialize.
        /// </summary>
        private EnhetsregisteretService enhetsregisteretService;

        #endregion

        #region Observable properties:

        /// <summary>
        /// Gets/sets the Caption.
        /// </summary>
        [eDocument.Core.Resources.Localizable(IsLocalized = false)]
        public override string Caption { get { return base.Caption; } set { base.Caption = value; } }

        [Obsolete("This value is no longer held by the integration field. Use CoreModel value to detect this.", true)]
        public string CurrentOrgNo { get { return currentOrgNo; } }

        public EnhetsregisteretService EnhetsregisteretService
        {
            get
            {
                // Lazily creates a service without credentials; Initialize overwrites this field
                // with a service that has a username and password.
                if (enhetsregisteretService == null)
                {
                    enhetsregisteretService = new EnhetsregisteretService();
                }
                return enhetsregisteretService;
            }
        }

        public Field SourceField
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        public EnhetsregisteretOutputFieldCollection OutputFields
        {
            get { return this.outputFields; }
            set { this.outputFields = value; }
        }

        [eDocument.Core.Resources.Localizable("Validation.ValueNotFound")]
        public string ValueNotFoundText
        {
            get { return this.valueNotFoundText; }
            set { this.valueNotFoundText = value; }
        }

        /// <summary>
        /// Keyed by WebMethodTypes, so output fields that map to the same type share one web method
        /// and its single result.
        /// </summary>
        public Hashtable WebMethods
        {
            get
            {
                if (webMethods == null)
                    webMethods = new Hashtable();
                return this.webMethods;
            }
        }

        #endregion

        #region Constructor:

        public EnhetsregisteretIntegration()
            : base()
        {
            this.hashtable = new Hashtable();

            this.outputFields = new EnhetsregisteretOutputFieldCollection();

            this.webMethods = new Hashtable();
        }

        #endregion

        #region Public functions:

        /// <summary>
        /// A run counts as executed only while the "initExecuted" meta holds a non-whitespace
        /// value; SetExecuted writes "1" or null.
        /// </summary>
        public bool IsExecuted(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return !String.IsNullOrWhiteSpace(GetMeta("initExecuted", model, containerIdentificator));
        }

        public int GetInputHash(ICoreModel model, IFieldIdentificator container)
        {
            return ExecutableUtils.GetInputHash(this, model, container);
        }

        /// <summary>
        /// PopulateWebMethods uses the new service, but it only adds types missing from WebMethods,
        /// so web methods already present keep their earlier instance.
        /// </summary>
        public void Initialize(string username, string password)
        {
            this.enhetsregisteretService = new EnhetsregisteretService(username, password);

            PopulateWebMethods();
        }

        /// <summary>
        /// Returns Ok for a blank or successfully looked-up number and Failed for a malformed
        /// number or a failed lookup; state is stored only on the Ok paths.
        /// </summary>
        public ExecutionResult Update(string orgNo, ICoreModel model, IFieldIdentificator container, out string errorMessage, out Field[] changed)
        {
            var state = new ExecutableState { Value = orgNo };
            changed = null;
            errorMessage = null;
            IFieldIdentificator originalContainer = container;

            // Clear error message:
            SourceField.SetMeta("error", null, model, originalContainer);

            bool hasInvoked = false;

            // A blank number is not an error: outputs are cleared only if an earlier run filled
            // them, and the executed flag is not set again.
            if (String.IsNullOrEmpty(orgNo))
            {
                if (IsExecuted(model, container))
                    ClearOutputFields(model, container, state);
            }
            else
            {
                if (eDocument.ValnoTec.OrgNoChecker.IsValid(orgNo))
                {
                    // Clears every IsInvoked flag so that this run starts from a clean set of
                    // invocation markers.
                    ResetIsInvoked();
                    // Stops at the first failing web method, so errorMessage reflects only that
                    // one method.
                    bool invoked = InvokeAllWebMethods(orgNo, out errorMessage);
                    // Values are written from the results before the success check; if the
                    // invocation failed, ClearOutputFields runs next and empties the clearable
                    // outputs again.
                    changed = SetValues(model, container, state);
                    hasInvoked = true;
                    // The failure path returns before SetExecutableState, so the stored state is
                    // left as it was before this call.
                    if (!invoked)
                    {
                        SourceField.SetMeta("error", errorMessage, model, originalContainer);
                        ClearOutputFields(model, container, state);
                        return ExecutionResult.Failed(errorMessage);
                    }
                    SourceField.SetMeta("error", null, model, originalContainer);
                }
                else
                {
                    // A number that fails the format check never reaches the web methods; a fixed
                    // message is stored on the source field instead.
                    errorMessage = "Organisasjonsnummer er ikke riktig oppbygd.";
                    SourceField.SetMeta("error", errorMessage, model, originalContainer);
                    ClearOutputFields(model, container, state);
                    return ExecutionResult.Failed(errorMessage);
                }
            }
            // Stores state.Value (the org number) and the Output lock entries that SetValues
            // filled; after a blank number the Output map is left empty.
            SetExecutableState(state, model, container);
            // Only a successful lookup marks the field as executed; a blank number leaves the flag
            // as ClearOutputFields or earlier runs set it.
            if (hasInvoked)
                SetExecuted(model, container, true);
            return ExecutionResult.Ok;
        }

        private void SetExecuted(ICoreModel model, IFieldIdentificator containerIdentificator, bool isExecuted)
        {
            if (isExecuted)
                SetMeta("initExecuted", "1", model, containerIdentificator);
            else
                SetMeta("initExecuted", null, model, containerIdentificator);
        }

        /// <summary>
        /// Clears the executed flag, empties the state's output map when a state is given, and
        /// clears each output field that implements IClearable.
        /// </summary>
        private void ClearOutputFields(ICoreModel model, IFieldIdentificator container, ExecutableState state)
        {
            SetExecuted(model, container, false);
            if (state != null) state.Output.Clear();
            
            foreach (EnhetsregisteretOutputField outputField in this.outputFields)
            {
                // Output fields that do not implement IClearable keep their values.
                if (outputField.Field != null && outputField.Field is IClearable)
                {
                    // If this fieldIntegration field is not in a section or repeatable this should suffice
                    IFieldIdentificator localContainer = container;
                    
                    // If this is the case this field is inside a section, but there are repeated panel rows in the model
                    if (container == null && outputField.Field.ParentPanel != null)
                    {
                        // When no container is given but the field sits in a panel with row
                        // instances, only the first row instance is used; later rows are not
                        // cleared here.
                        if (outputField.Field.ParentPanel.GetPanelRowInstanceCount(model, container, true) != 0)
                        {
                            foreach (var panelRow in outputField.Field.ParentPanel.GetPanelRowInstances(model, container, true))
                            {
                                localContainer = new FieldIdentificator(panelRow.Id);
                                break;
                            }
                        }
                    }

                    IClearable ic = (IClearable)outputField.Field;
                    ic.ClearValue(model, localContainer, false);
                }
            }
        }

        #endregion

        #region Private help functions:
        /// <summary>
        /// Returns the first web method with IsInvoked set, in Hashtable enumeration order, which
        /// does not follow insertion order.
        /// </summary>
        private eDocument.ValnoTec.WebMethods.IWebMethod GetInvokedWebMethod()
        {
            foreach (eDocument.ValnoTec.WebMethods.IWebMethod webmethod in this.WebMethods.Values)
            {
                if (webmethod.IsInvoked)
                {
                    return webmethod;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns whichever web method the Hashtable enumerates first, or null when WebMethods is
        /// empty.
        /// </summary>
        private eDocument.ValnoTec.WebMethods.IWebMethod GetFirstWebMethod()
        {
            foreach (eDocument.ValnoTec.WebMethods.IWebMethod webmethod in this.WebMethods.Values)
            {
                return webmethod;
            }
            return null;
        }

        /// <summary>
        /// Writes lookup results into every output field and returns the plain fields for which
        /// SetFieldValue reported true; data-grid fields are never in the returned array.
        /// </summary>
        private Field[] SetValues(ICoreModel model, IFieldIdentificator container, ExecutableState state)
        {
            ArrayList excludeFields = new ArrayList();
            // The output state is emptied once, so after the loop it holds one entry for each
            // non-grid field that has a Parent.
            state.Output.Clear();
            foreach (EnhetsregisteretOutputField enhetsregisteretOutputField in this.outputFields)
            {
                if (enhetsregisteretOutputField is EnhetsregisteretDatagridOutputField)
                {
                    EnhetsregisteretDatagridOutputField enhetsregisteretDatagridOutputField = (EnhetsregisteretDatagridOutputField)enhetsregisteretOutputField;
                    SetDataGridValue(enhetsregisteretDatagridOutputField, model, container);
                }
                else
                {
                    // The web method is looked up by the output field's Information; it must have
                    // been registered by PopulateWebMethods for GetValue to be reachable.
                    WebMethodTypes webMethodType = WebMethodFactory.GetWebMethodType(enhetsregisteretOutputField.Information);
                    IWebMethod webMethod = (IWebMethod)this.WebMethods[webMethodType];

                    bool enable = this.SetFieldValue(enhetsregisteretOutputField, webMethod, model, container);

                    // The enabled state is read after the value is written; a field that does not
                    // implement IDisableable is recorded as locked because wasEnabled stays false.
                    var wasEnabled = false;
                    var disableable = enhetsregisteretOutputField.Field as IDisableable;
                    if (disableable != null)
                    {
                        wasEnabled = disableable.Enabled;
                    }

                    // A field without a Parent gets no state entry and is left out of the returned
                    // array, even though its value was already written above.
                    if (enhetsregisteretOutputField.Field.Parent == null) continue;
                    var containers = enhetsregisteretOutputField.Field.GetRealContainer(model, container);
                    var firstRepeatable = containers?.FirstOrDefault();
                    // The entry is keyed by the field's identificator in its first real container,
                    // so a repeated field records only one lock entry.
                    state.Output[enhetsregisteretOutputField.Field.GetFieldIdentificator(firstRepeatable).Id] = new ExecutableState.OutputInfo { IsLocked = !wasEnabled };

                    if (enable)
                        excludeFields.Add(enhetsregisteretOutputField.Field);
                }
            }
            return (Field[])excludeFields.ToArray(typeof(Field));
        }

        /// <summary>
        /// Rebuilds a data grid from a multi-value result: one row is added per result item, and
        /// each configured column is copied into its row-template field.
        /// </summary>
        private void SetDataGridValue(EnhetsregisteretDatagridOutputField enhetsregisteretDatagridOutputField, ICoreModel model, IFieldIdentificator container)
        {
            // A missing grid throws ArgumentException before any model change is made.
            if (enhetsregisteretDatagridOutputField.DataGrid == null)
            {
                throw new System.ArgumentException("Error in eDocument.Controls.EnhetsregisteretIntegration.SetDataGridValue(): Argument enhetsregisteretDatagridOutputField.DataGrid cannot be null.");
            }

            // The grid is emptied with a null container, then fixed to zero initial rows with add
            // and delete turned off, so only looked-up rows remain.
            enhetsregisteretDatagridOutputField.DataGrid.ClearValue(model, null, false);
            enhetsregisteretDatagridOutputField.DataGrid.InitialRows = 0;
            enhetsregisteretDatagridOutputField.DataGrid.EnableAdd = false;
            enhetsregisteretDatagridOutputField.DataGrid.EnableDelete = false;

            WebMethodTypes webMethodType = WebMethodFactory.GetWebMethodType(enhetsregisteretDatagridOutputField.Information);
            IWebMethod webMethod = (IWebMethod)this.WebMethods[webMethodType];
            // The result must implement IWebMethodMultivalueResult; otherwise this cast throws
            // InvalidCastException.
            IWebMethodMultivalueResult webMethodMultivalueResult = (IWebMethodMultivalueResult)webMethod.WebMethodResult;

            for (int i = 0; i < webMethodMultivalueResult.Length; i++)
            {
                // CurrentIndex selects the item that GetValue reads, so for a result of Length 3
                // the loop adds three rows and fills row i from item i.
                webMethodMultivalueResult.CurrentIndex = i;
                string rowIdentifierId = enhetsregisteretDatagridOutputField.DataGrid.AddRow(model, container, null, false);

                for (int j = 0; j < enhetsregisteretDatagridOutputField.OutputRowColumns.Count; j++)
                {
                    EnhetsregisteretOutputRowColumn enhetsregisteretOutputRowColumn = enhetsregisteretDatagridOutputField.OutputRowColumns[j];
                    string value = ((IWebMethodResult)webMethodMultivalueResult).GetValue(enhetsregisteretOutputRowColumn.Information);
                    // The column's position in RowTemplate picks the template field whose value is
                    // set in the new row.
                    int indexOfrowForSet = enhetsregisteretDatagridOutputField.DataGrid.RowTemplate.IndexOf(enhetsregisteretOutputRowColumn.RowColumn);
                    Field fieldForSet = enhetsregisteretDatagridOutputField.DataGrid.RowTemplate[indexOfrowForSet].Field;

                    // Only template fields that implement IInput receive a value; other columns
                    // stay empty.
                    if (fieldForSet is IInput)
                    {
                        IInput inputField = (IInput)fieldForSet;
                        ((ICoreModelField)inputField).SetStringValue(value, model, new FieldIdentificator(rowIdentifierId), false);
                    }
                }
            }

            // The index is reset to -1 after the loop so later readers of this result do not stay
            // on the last item.
            webMethodMultivalueResult.CurrentIndex = -1;
        }

        /// <summary>
        /// Falls back in order: the looked-up value, then the output field's own not-found text,
        /// then this integration's ValueNotFoundText, then an empty string.
        /// </summary>
        private bool SetFieldValue(EnhetsregisteretOutputField enhetsregisteretOutputField, IWebMethod webMethod, ICoreModel model, IFieldIdentificator container)
        {
            string value = webMethod.GetValue(enhetsregisteretOutputField.Information);
            bool enable = false;
            // A whitespace-only value such as "  " trims to length 0 and is treated as not found.
            if (value != null && value.Trim().Length != 0)
            {
                enable = enhetsregisteretOutputField.SetStringValue(value, model, container);
            }
            else
            {
                if (enhetsregisteretOutputField.HasValueNotFoundText())
                {
                    enable = enhetsregisteretOutputField.SetStringValue(enhetsregisteretOutputField.ValueNotFoundText, model, container);
                }
                else if (this.HasValueNotFoundText())
                {
                    enable = enhetsregisteretOutputField.SetStringValue(this.ValueNotFoundText, model, container);
                }
                else
                {
                    enable = enhetsregisteretOutputField.SetStringValue(String.Empty, model, container);
                }
            }
            return enable;
        }

        /// <summary>
        /// Registers one web method per distinct WebMethodTypes derived from the output fields, all
        /// built by one factory that shares the current service.
        /// </summary>
        private void PopulateWebMethods()
        {
            eDocument.ValnoTec.WebMethods.WebMethodFactory webMethodFactory = new eDocument.ValnoTec.WebMethods.WebMethodFactory(this.enhetsregisteretService);

            foreach (EnhetsregisteretOutputField enhetsregisteretOutputField in this.outputFields)
            {
                // For a data grid, the types come from each row column's Information, not from the
                // grid's own Information.
                if (enhetsregisteretOutputField is EnhetsregisteretDatagridOutputField)
                {
                    EnhetsregisteretDatagridOutputField enhetsregisteretDatagridOutputField = (EnhetsregisteretDatagridOutputField)enhetsregisteretOutputField;
                    foreach (EnhetsregisteretOutputRowColumn enhetsregisteretOutputRowColumn in enhetsregisteretDatagridOutputField.OutputRowColumns)
                    {
                        WebMethodTypes webMethodType = WebMethodFactory.GetWebMethodType(enhetsregisteretOutputRowColumn.Information);
                        
                        // Existing keys are kept, so a second Initialize does not rebuild web
                        // methods that are already registered.
                        if (!this.WebMethods.ContainsKey(webMethodType))
                        {
                            IWebMethod webMethod = webMethodFactory.GetWebMethod(webMethodType);
                            this.WebMethods.Add(webMethodType, webMethod);
                        }
                    }
                }
                else
                {
                    WebMethodTypes webMethodType = WebMethodFactory.GetWebMethodType(enhetsregisteretOutputField.Information);

                    if (!this.WebMethods.ContainsKey(webMethodType))
                    {
                        IWebMethod webMethod = webMethodFactory.GetWebMethod(webMethodType);
                        this.WebMethods.Add(webMethodType, webMethod);
                    }
                }
            }
        }

        /// <summary>
        /// Resets only IsInvoked; IsInvocationSuccess is left to the web methods themselves.
        /// </summary>
        private void ResetIsInvoked()
        {
            foreach (eDocument.ValnoTec.WebMethods.IWebMethod webmethod in this.WebMethods.Values)
            {
                webmethod.IsInvoked = false;
            }
        }

        /// <summary>
        /// Returns true when every web method has succeeded; on the first failure it returns false
        /// with that method's UnderStatusMelding, or a fixed text when it has no result or error
        /// data.
        /// </summary>
        private bool InvokeAllWebMethods(string orgNo, out string errorMessage)
        {
            errorMessage = null;

            // Invoke all Web Methods
            foreach (eDocument.ValnoTec.WebMethods.IWebMethod webmethod in this.WebMethods.Values)
            {
                // Web methods that already report IsInvocationSuccess are not invoked again with
                // the new number.
                if (!webmethod.IsInvocationSuccess)
                {
                    webmethod.Invoke(orgNo);
                    // The raw XML of the result is logged only when a logger exists and debug
                    // output is enabled.
                    if (webmethod.WebMethodResult != null && webmethod.WebMethodResult.XmlResult != null && Log != null && Log.IsDebugEnabled)
                        Log.DebugFormat("org {0}, method {1}\n{2}", orgNo, webmethod.GetType().Name, webmethod.WebMethodResult.XmlResult.OuterXml);
                    if (!webmethod.IsInvocationSuccess)
                    {
                        // Use error message from Web Method
                        if (webmethod.WebMethodResult != null && webmethod.WebMethodResult.ErrorMessage != null)
                            errorMessage = webmethod.WebMethodResult.ErrorMessage.UnderStatusMelding;
                        else
                            errorMessage = "No WebMethodResult, possible network error.";
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Public overriden functions:

        public override Field Clone()
        {
            EnhetsregisteretIntegration obj = new EnhetsregisteretIntegration();
            return obj;
        }

        /// <summary>
        /// True when any configured output field shares the same Parent object, compared by
        /// reference, as the source field; false if the source field or its Parent is null.
        /// </summary>
        public bool HasOutputFieldsOnSourceFieldSection()
        {
            bool HasOutputFieldsOnSourceFieldSection = false;

            if (sourceField != null

                && sourceField.Parent != null)
            {
                foreach (EnhetsregisteretOutputField enhetsregisteretOutputField in outputFields)
                {
                    if (enhetsregisteretOutputField.Field != null)
                    {
                        if (sourceField.Parent == enhetsregisteretOutputField.Field.Parent)
                        {
                            HasOutputFieldsOnSourceFieldSection = true;
                            break;
                        }
                    }
                }
            }
            return HasOutputFieldsOnSourceFieldSection;
        }

        /// <summary>
        /// Blank or whitespace-only text counts as absent, which lets SetFieldValue fall through to
        /// the empty-string case.
        /// </summary>
        private bool HasValueNotFoundText()
        {
            return this.ValueNotFoundText != null && this.ValueNotFoundText.Trim().Length != 0;
        }

        #endregion

        #region IInputOutput

        /// <summary>
        /// Null rather than an empty list when no source field is set, so callers must check for
        /// null.
        /// </summary>
        public ICollection<Field> Input
        {
            get
            {
                if (SourceField == null) return null;
                return new List<Field> { SourceField };
            }
        }

        public ICollection<Field> Output
        {
            get
            {
                // Null when there are no output entries; entries without a Field are skipped, so
                // the list can still come back empty.
                if (outputFields == null || outputFields.Count == 0) return null;
                var result = new List<Field>(outputFields.Count);
                foreach (var i in outputFields) if (i.Field != null) result.Add(i.Field);
                return result;
            }
        }

        #endregion

        #region IExecutable

        /// <summary>
        /// Runs synchronously and wraps the outcome in a completed Task; it does anything only when
        /// the first input is a TextBox.
        /// </summary>
        public Task<ExecutionResult> Execute(IExecutionContext context, ICoreModel model, IFieldIdentificator container)
        {
            if (Input != null && Input.Count > 0 && Input.First() is TextBox)
            {
                // Without a consumer username the lookup is skipped and reported as Ok, leaving
                // outputs untouched.
                if (context.EnhetsregisteretConsumer == null || string.IsNullOrEmpty(context.EnhetsregisteretConsumer.Username))
                    return System.Threading.Tasks.Task.FromResult(ExecutionResult.Ok);

                // Replaces the service with the consumer's credentials before any web method is
                // used.
                Initialize(context.EnhetsregisteretConsumer.Username, context.EnhetsregisteretConsumer.Password);

                // Earlier output is cleared up front with no state, so an unchanged or failed run
                // does not leave stale values.
                if (IsExecuted(model, container))
                    ClearOutputFields(model, container, null);
                // Get value from first input (here SourceField from registered Form)
                Field f = Input.First();
                string s = f.GetStringValue(model, container);
                // A null source value is turned into "", which makes Update take the blank-number
                // path.
                var orgNo = string.IsNullOrEmpty(s) ? "" : s;
                // The container is narrowed to the first real container of this field, and it
                // becomes null when GetRealContainer yields nothing.
                container = GetRealContainer(model, container)?.FirstOrDefault();

                string errorMessage;
                Field[] changed;
                ExecutionResult result = Update(orgNo, model, container, out errorMessage, out changed);
                return System.Threading.Tasks.Task.FromResult(result);
            }

            return System.Threading.Tasks.Task.FromResult(ExecutionResult.Ok);
        }

        public void SetExecutableState(ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            ExecutableUtils.SetExecutableState(this, state, model, containerIdentificator);
        }

        public ExecutableState GetExecutableState(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return ExecutableUtils.GetExecutableState(this, model, containerIdentificator);
        }

        #endregion

        #region json

        [NonSerialized] private static Common.Logging.ILog Log = Common.Logging.LogManager.GetLogger(typeof(EnhetsregisteretIntegration));

        /// <summary>
        /// Adds "inputs" and "outputs" arrays only in designer mode; other modes get the base JSON
        /// unchanged.
        /// </summary>
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            var json = base.JsonSerialize(context);

            if (context.SerializationMode == JsonSerializeContext.Mode.Designer)
            {
                var etInputs = new JArray();
                json.Add("inputs", etInputs);
                // The inputs array holds at most one entry, the source field's id.
                if (SourceField != null)
                {
                    var input = new JObject();
                    etInputs.Add(input);
                    input["id"] = SourceField.Id;
                }
                var etOutputs = new JArray();
                json.Add("outputs", etOutputs);

                if (OutputFields != null)
                {
                    foreach (var item in OutputFields)
                    {
                        // Entries without a mapped field are left out, so unresolved outputs are
                        // not written back.
                        if (item == null || item.Field == null) continue;
                        var output = new JObject();
                        etOutputs.Add(output);
                        output["id"] = item.Field.Id;
                        output["type"] = item.Information.ToString();
                        output["valueNotFoundText"] = item.ValueNotFoundText;
                    }
                }
            }
            return json;
        }

        /// <summary>
        /// Rebuilds the source field and the output mappings; field references are resolved in
        /// post-deserialize callbacks once the whole form exists.
        /// </summary>
        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            base.JsonDeserialize(json, context);

            var inputs = json["inputs"] as JArray;
            if (inputs != null)
            {
                // Only the first input entry is used, and a blank id is ignored without an error.
                var input = inputs.FirstOrDefault();
                if (input != null)
                {
                    var fieldId = input.Value<string>("id");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // A source id that matches no form field is reported through
                        // context.AddError, and SourceField stays null.
                        context.PostDeserialize(form =>
                        {
                            SourceField = form.GetFieldWithId(fieldId);
                            if (SourceField == null) context.AddError(GetType().Name + " " + Caption + " " + Id + " - field with id not found: " + fieldId);
                        });
                    }
                }
            }

            // An "outputs" array is required here: if it is missing, the foreach throws
            // NullReferenceException.
            var outputs = (JArray)json["outputs"];
            foreach (var output in outputs)
            {
                // The type name is parsed case-insensitively into Informations; an unknown name
                // makes Enum.Parse throw ArgumentException.
                var prefillOutput = new EnhetsregisteretOutputField()
                {
                    ValueNotFoundText = output.Value<string>("valueNotFoundText"),
                    Information = (Informations)Enum.Parse(typeof(Informations), output.Value<string>("type"), true)
                };
                this.OutputFields.Add(prefillOutput);
                // The output entry is added before its Field is known; if the id is not found it
                // keeps a null Field, which Output and JsonSerialize skip.
                context.PostDeserialize(form =>
                {
                    var fieldId = output.Value<string>("id");
                    var field = context.GetFieldById<Field>(fieldId);
                    if (field == null) context.AddError(GetType().Name + " " + Caption + " " + Id + " - prefill output with id not found: " + fieldId);
                    else
                    {
                        prefillOutput.Field = field;
                    }
                });
            }
        }
        #endregion
    }
}
