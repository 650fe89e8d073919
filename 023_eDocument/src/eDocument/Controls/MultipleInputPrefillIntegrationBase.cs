/*
 * Binds a prefill integration to several input fields, each tagged with a value of the TInputEnum
 * enum, and produces the TOutputEnum output through the base class. The InputFields list drives
 * every other member: Input exposes the bound fields, GetInputField and GetInputValue look entries
 * up by their enum tag, GetInputHash fingerprints their current values, and IsInputValid validates
 * them. JsonSerialize writes each entry as an id plus enum name. JsonDeserialize creates the
 * entries at once but binds their Field in a PostDeserialize callback, so an entry's Field stays
 * null until that callback has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eDocument.Core.Model;
using Newtonsoft.Json.Linq;
using eDocument.DOM;


namespace eDocument.Controls
{
    // The base of all prefill collectors and prefillers functions
    [System.Serializable]
    public abstract class MultipleInputPrefillIntegrationBase<TInputEnum, TOutputEnum> : PrefillIntegrationBase<TOutputEnum>
        where TInputEnum : struct
        where TOutputEnum : struct

    {
        /// <summary>
        /// Filled by the constructor, so it is an empty list rather than null unless a caller
        /// assigns null through the setter.
        /// </summary>
        private List<PrefillIntegrationInputField<TInputEnum>> _inputFields;

        public List<PrefillIntegrationInputField<TInputEnum>> InputFields
        {
            get { return _inputFields; }
            set { _inputFields = value; }
        }

        #region overrides

        public override ICollection<Field> Input
        {
            get
            {
                var inputs = InputFields;
                // Keeps list order and yields one element per entry, so an entry whose Field is
                // unset gives a null element.
                return inputs == null ? null : inputs.Select(prefillIntegrationInputField => (Field)prefillIntegrationInputField.Field).ToList();
            }
        }

        /// <summary>
        /// Targets the field bound to the given enum tag; GetInputField returns null when no bound
        /// entry matches, and that null is what goes to SetError.
        /// </summary>
        protected void RegisterValidationError(PrefillIntegrationContext context,string message, TInputEnum inputEnum)
        {
            //if field not found, add the error to the page
            InputField inputField = GetInputField(inputEnum, context);

            SetError(context,message,inputField);
        }

        protected override void RegisterValidationError(PrefillIntegrationContext context,string message)
        {
            // With no inputs there is no field to attach the message to, so the error is dropped.
            if (Input == null || !Input.Any())
                return;

            SetError(context,message,Input.First());
        }

        protected InputField GetInputField(TInputEnum inputType, PrefillIntegrationContext context)
        {
            if (InputFields != null)
            {
                foreach (var prefillInput in InputFields)
                {
                    // Only the first entry with a matching tag is considered; if it has no Field,
                    // the break ends the search and null is returned even when a later entry with
                    // the same tag is bound.
                    if (prefillInput.PrefillData.Equals(inputType))
                    {
                        if (prefillInput.Field != null)
                        {
                            return prefillInput.Field;
                        }
                        break;
                    }
                }
            }
            return null;
        }

        public string GetInputValue(TInputEnum inputType, PrefillIntegrationContext context)
        {

            InputField field = GetInputField(inputType, context);
            // Null means no bound field for this tag; otherwise the base helper reads the value.
            return field != null ? GetInputValueHelper(field, context) : null;

        }

        /// <summary>
        /// The hash changes whenever any bound input's value changes, for example values "A" and
        /// "B" build "A|B|".
        /// </summary>
        protected override int GetInputHash(PrefillIntegrationContext context)
        {
            int retVal = 0;
            if (InputFields == null)
                return retVal;
            StringBuilder sb = new StringBuilder();
            foreach (var prefillInput in InputFields)
            {
                if (prefillInput.Field != null)
                {
                    // The value is looked up again by tag, so entries sharing a tag all contribute
                    // the first matching entry's value; a null value appends nothing, so null and
                    // empty hash alike.
                    sb.Append(GetInputValue(prefillInput.PrefillData, context));
                    sb.Append("|");
                }
            }

            retVal = sb.ToString().GetHashCode();
            return retVal;
        }
        #endregion

        protected MultipleInputPrefillIntegrationBase()
        {
            InputFields = new List<PrefillIntegrationInputField<TInputEnum>>();
        }

        /// <summary>
        /// Make sure all input fields has valid data
        /// </summary>
        /// <returns></returns>
        public sealed override bool IsInputValid(PrefillIntegrationContext context)
        {
            // Stays true when no entry has a bound field.
            bool isValid = true;
            foreach (var input in InputFields)
            {

                IValidationable validatableField = input.Field;
                if (validatableField != null)
                {
                    ValidateRequest request = new ValidateRequest(ValidationMode.Strict, context.Model, null, context.ContainerIdentificator, null);
                    // Each bound field is checked in strict mode against the context's model and
                    // container, and the first failure ends the loop.
                    isValid = (bool)validatableField.Validate(request);
                    if (!isValid)
                    {
                        //if one fails return
                        return isValid;
                    }
                }
            }

            return isValid;

        }

        #region Json

        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject json = base.JsonSerialize(context);
            // Viewer output carries only what the base class writes, without the input bindings.
            if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
                return json;
            JArray jArray = new JArray();

            json.Add("inputs", jArray);
            if (InputFields != null)
            {

                foreach (var collector in InputFields)
                {
                    if (collector == null)
                        continue;

                    JObject collectorJson = new JObject();
                    jArray.Add(collectorJson);

                    collectorJson["id"] = collector.Field.Id ;
                    // The enum name is stored as text, which JsonDeserialize parses back
                    // case-insensitively.
                    collectorJson["type"] = collector.PrefillData.ToString();
                }
            }
            return json;
        }

        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            base.JsonDeserialize(json, context);
            JArray jInputs = (JArray)json["inputs"];
            // Each "inputs" item becomes one entry in file order, appended to whatever InputFields
            // already holds.
            foreach (var input in jInputs)
            {

                var prefillInput = new PrefillIntegrationInputField<TInputEnum>
                {
                    PrefillData = (TInputEnum)Enum.Parse(typeof(TInputEnum), input.Value<string>("type"), true)
                };
                InputFields.Add(prefillInput);
                // Looking up the field by id is deferred to this callback; if no field has that
                // id, an error naming the id, type, caption and Id is recorded and the entry keeps
                // a null Field.
                context.PostDeserialize(
                    form =>
                    {
                        string fieldId = input.Value<string>("id");

                        InputField inputField = context.GetFieldById<InputField>(fieldId);
                        if (inputField == null)
                            context.AddError("Inputfelt id " + fieldId + " for " + this.GetType().Name + " '" + this.Caption + "' med id '" + Id + "' finnes ikke.");
                        else
                        {
                            prefillInput.Field = inputField;
                        }
                    });
            }
        }
        #endregion

    }
}
