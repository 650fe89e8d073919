/*
 * Copies a value from one input field to another in the document model, and checks afterwards that
 * the two still agree. As an executable, Execute resolves the real containers of the source and
 * destination fields and hands them to Transfer. Transfer reads the value through
 * GetValueToTransfer and writes it as a string into the destination. Validate reads the source the
 * same way and reports an error when the destination differs. JsonDeserialize looks up the source
 * field by id through a deferred step.
 */
namespace eDocument.Controls
{
    using eDocument.DOM;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using eDocument.Core;
    using eDocument.Core.Model;
    using eDocument.Core.Resources;
    using eDocument.Core.JsonSerializer;
    using eDocument.Core.PrefillExecution;
    using eDocument.Core.PropertyLayer;
    using Newtonsoft.Json.Linq;
    using eDocument.Controls.Validators;

    [Serializable]
    public sealed class ValueTransferer
        : Field
        , INonVisual
        , IExecutable
        , IInputOutput
        , IValidationable
        , IValidator, IConditionable
        , ICaptionable
    {
        /// <summary>
        /// Chooses what a choice control contributes: Value copies the selected option's Name and
        /// Caption copies its displayed text; other source fields give their plain string value
        /// either way.
        /// </summary>
        public enum TransferType
        {
            Value,
            Caption
        }

        /// <summary>
        /// Marked as not localized, so the caption is kept as entered; it also appears in the
        /// deserialization error messages.
        /// </summary>
        [Localizable(IsLocalized = false)]
        public override string Caption
        {
            get { return base.Caption; }
            set { base.Caption = value; }
        }

        private IInput sourceField;

        [JsonSerializable("sourceField", JsonSerializeContext.Mode.Designer)]
        public IInput SourceField
        {
            get { return sourceField; }
            set { sourceField = value; }
        }

        private IInput destinationField;

        [JsonSerializable("destinationField", JsonSerializeContext.Mode.Designer)]
        public IInput DestinationField
        {
            get { return destinationField; }
            set { destinationField = value; }
        }

        [JsonSerializable("transferType", JsonSerializeContext.Mode.Designer)]
        public TransferType Type { get; set; }
        
        public bool IsExecuted(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // Any non-blank value in the "initExecuted" meta entry for this container counts as
            // executed.
            return !string.IsNullOrWhiteSpace(GetMeta("initExecuted", model, containerIdentificator));
        }

        private bool HasSourceFieldAndDestinationField()
        {
            bool result = SourceField != null && DestinationField != null;
            return result;
        }

        //check source field visibility, needed for DataGrid fields
        private bool IsSourceFieldVisible(ICoreModel model, IFieldIdentificator container)
        {
            bool result = true;
            // Only sources that are Field instances are checked for visibility; any other IInput
            // is treated as visible.
            if (SourceField is Field sourceField)
            {
                result = sourceField.EvaluateVisible(model, container, false, true);
            }
            return result;
        }
        public void Transfer(ICoreModel model, IFieldIdentificator containerIdentificator, IFieldIdentificator sourceFieldContainerIdentificator, IFieldIdentificator destinationFieldContainerIdentificator)
        {
            if (HasSourceFieldAndDestinationField())
            {
                // Nothing is copied when the transferer itself or its source is hidden in this
                // container, so the destination keeps its value.
                if (EvaluateVisible(model, containerIdentificator, true, true) && IsSourceFieldVisible(model, containerIdentificator))
                {
                    string value = GetValueToTransfer(model, containerIdentificator, sourceFieldContainerIdentificator);
                    // A destination container resolved by the caller wins; without one, the value
                    // is written in the transferer's own container.
                    if (destinationFieldContainerIdentificator != null)
                        ((ICoreModelField)DestinationField).SetStringValue(value, model, destinationFieldContainerIdentificator, false);
                    else
                        ((ICoreModelField)DestinationField).SetStringValue(value, model, containerIdentificator, false);
                }

            }
        }

        private string GetValueToTransfer(ICoreModel model, IFieldIdentificator containerIdentificator, IFieldIdentificator sourceFieldContainerIdentificator)
        {
            string valueToTransfer;
            // Cases are checked in order: a DataGrid source gives its footer column sum, read in
            // the transferer's own container rather than the source container; a
            // MultipleChoiceControl gives an option name or a caption according to Type; any other
            // input gives its string value.
            DataGrid dataGrid = SourceField as DataGrid;

            if (dataGrid == null)
            {
                MultipleChoiceControl multipleChoiceControl = SourceField as MultipleChoiceControl;
                if (multipleChoiceControl != null)
                {
                    if (Type == TransferType.Value)
                    {
                        //if transfer type is value, transfer the name of the option not the caption
                        IFieldOption selectedOption = multipleChoiceControl.GetSelectedOptions(model, sourceFieldContainerIdentificator ?? containerIdentificator)?.FirstOrDefault();
                        // With no selected option the name is null, and Transfer then writes null
                        // into the destination.
                        valueToTransfer = selectedOption?.Name;
                    }
                    else
                    {
                        valueToTransfer = SourceField.GetPresentationStringValue(model, sourceFieldContainerIdentificator ?? containerIdentificator);
                    }
                }
                else
                    valueToTransfer = SourceField.GetStringValue(model, sourceFieldContainerIdentificator ?? containerIdentificator);
            }
            else
                valueToTransfer = dataGrid.GetFooterColumnSum(model, containerIdentificator);
            return valueToTransfer;
        }

        public override Field Clone()
        {
            var field = new ValueTransferer();
            CopyTo(field);
            return field;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            ValueTransferer dst = (ValueTransferer) to;
            // The copy refers to the same source and destination objects as this transferer.
            dst.SourceField = SourceField;
            dst.DestinationField = DestinationField;
            dst.Type = Type;
        }

        #region IExecutable
        public int GetInputHash(ICoreModel model, IFieldIdentificator container)
        {
            return ExecutableUtils.GetInputHash(this, model, container);
        }

        public ICollection<Field> Input
        {
            // Each of Input and Output is a one-element list holding that field, or null when the
            // field is not set.
            get { return sourceField == null ? null : new List<Field> { sourceField as Field }; }
        }

        public ICollection<Field> Output
        {
            get { return destinationField == null ? null : new List<Field> { destinationField as Field }; }
        }

        public Task<ExecutionResult> Execute(IExecutionContext context, ICoreModel model, IFieldIdentificator container)
        {
            // With no source field nothing is transferred, but Ok is still returned.
            if (Input != null && Input.Count > 0)
            {
                // Each real container is the first one GetRealContainer returns; when none comes
                // back it is null, and Transfer falls back to the given container.
                IFieldIdentificator sourceContainer = Input.First().GetRealContainer(model, container)?.FirstOrDefault();
                IFieldIdentificator containerDestination = Output.First().GetRealContainer(model, container)?.FirstOrDefault();

                Transfer(model, container, sourceContainer, containerDestination);
            }

            // this executable does async "work" on the client - always return Ok here
            return Task.FromResult(ExecutionResult.Ok);
        }

        public int? RequiredSecurityLevel
        {
            get { return null; }
        }

        private bool? isExecutableDisabled;

        [JsonSerializable("isExecutableDisabled", JsonSerializeContext.Mode.Designer)]
        public bool IsExecutableDisabled
        {
            // A value held by the property layer takes precedence. When Set returns false, the
            // value is stored locally, and an unset value reads as false.
            [PropertyLayer(typeof(ExecutablePropertyLayerLength))]
            get => PropertyLayerAttribute.Get(this, isExecutableDisabled ?? false);
            [PropertyLayer(typeof(ExecutablePropertyLayerLength))]
            set { if (!PropertyLayerAttribute.Set(this, value)) isExecutableDisabled = value; }
        }
        #endregion

        public override string ToString()
        {
            StringBuilder toString = new StringBuilder();
            // The result has the form "Source ==> Destination" using field names, for example
            // "Amount ==> Total", with placeholders for unset fields.
            if (SourceField != null)
                toString.Append(SourceField.Name);
            else
                toString.Append("<no sourceField>");
            toString.Append(" ==> ");
            if (DestinationField != null)
                toString.Append(DestinationField.Name);
            else
                toString.Append("<no destinationField>");
            return toString.ToString();
        }

        public ValidateResult Validate(IValidateRequest request)
        {
            // Without both fields, or with a destination that has no Parent, there is nothing to
            // compare and the transferer counts as valid.
            if (DestinationField == null || SourceField == null || DestinationField.Parent == null)
                return ValidateResult.Valid;
            
            // The source is read with no source container, so the request's container is used for
            // it.
            var sourceValue = GetValueToTransfer(request.Model, request.ContainerIdentificator, null);
            IFieldIdentificator identificator = DestinationField.GetRealContainer(request.Model, request.ContainerIdentificator)?.FirstOrDefault();

            var destinationValue = DestinationField.GetStringValue(request.Model, identificator);
            
            // Both sides empty or whitespace only counts as a match, so "" against "  " is valid.
            if (string.IsNullOrWhiteSpace(sourceValue?.Trim()) && string.IsNullOrWhiteSpace(destinationValue?.Trim()))
                return ValidateResult.Valid;

            // Otherwise the comparison is exact: source "5" against destination "5 " or "" fails,
            // and the message names both values.
            if (destinationValue != sourceValue)
            {
                var errorMessage = "From-value and to-value are different. From-value: '" + sourceValue + "', To-value: '" + destinationValue + "'";
                
                // The error points at the destination field in the request's container, or in the
                // destination's resolved container when the request has none, and its resource key
                // is built from the destination's Id.
                return new ValidateResult(false)
                {
                    Field = DestinationField as Field,
                    Container = request.ContainerIdentificator ?? identificator,
                    ErrorMessage = errorMessage,
                    ErrorResource = DestinationField.Id + "_Validation-IncorrectInputFormat"
                };
            }
            
            return ValidateResult.Valid;
        }

        public void SetExecutableState(ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            ExecutableUtils.SetExecutableState(this, state, model, containerIdentificator);
        }

        public ExecutableState GetExecutableState(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return ExecutableUtils.GetExecutableState(this, model, containerIdentificator);
        }

        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            if (json == null)
                throw new ArgumentNullException(nameof(json));

            base.JsonDeserialize(json, context);

            string sourceFieldGuid = json.GetValue("sourceField")?.ToString();
            if (!String.IsNullOrEmpty(sourceFieldGuid))
            {
                // The source lookup is deferred through context.PostDeserialize. It assigns
                // SourceField only when the id resolves to an IInput, and otherwise records an
                // error naming the id, the caption and the Id.
                context.PostDeserialize((priroRo form) =>
                {
                    IInput postField = form.GetFieldWithId(sourceFieldGuid) as IInput;
                    if (postField == null)
                        context.AddError($"Inputfelt id '{sourceFieldGuid}' for verdioverføring '{Caption}' og id '{Id}' finnes ikke.");
                    else
                        SourceField = postField;
                });
            }
            else
            {
                // A missing or empty sourceField id records an error instead of throwing, so
                // deserialization goes on.
                context.AddError("Verdioverføringen mangler obligatorisk inputfelt.");
            }

            // A missing or empty destinationField entry records an error in the same way.
            if (json["destinationField"] != null && !string.IsNullOrEmpty(json["destinationField"].ToString()))
            {
                Field field = context.Form.GetFieldWithId(sourceFieldGuid);
                if (field == null)
                    context.AddError($"Outputfield id '{sourceFieldGuid}' for verdioverføring '{Caption}' og id '{Id}' finnes ikke.");
            }
            else
            {
                context.AddError("Verdioverføringen mangler obligatorisk outputfelt.");
            }
        }
    }
}
