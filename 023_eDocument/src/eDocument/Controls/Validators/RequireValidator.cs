/*
 * Defines a validator that requires a number of the listed input fields to be filled in. It can
 * require exactly, at most or at least that number. Fields are stored by id in JSON and resolved
 * back to field objects only after the whole form has been deserialized. Validate counts only
 * visible fields. It caps the required count at the number of visible fields and, on failure,
 * builds a message that names the required count and the field captions.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Brevity;
using Brevity.StringTemplate;
using eDocument.Core.Resources;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Controls.Validators
{
    [Serializable]
    public class RequireValidator : BaseValidator
    {
        /// <summary>
        /// Sets how the number of populated visible fields is measured against the required count.
        /// </summary>
        public enum Match { Exact = 1, AtMost = 2, AtLeast = 3 }

        public override string JsonValidationType => "requiredGroup";

        /// <summary>
        /// Filled in after deserialization by callbacks registered in JsonDeserialize, not while
        /// the JSON is being read.
        /// </summary>
        public List<InputField> Fields { get; set; }

        /// <summary>
        /// Overrides the error message from the global translation class
        /// </summary>
        [Localizable("Validation.IncorrectRequiredCount")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Specifies the count of fields that are required. Default is 1.
        /// </summary>
        public int FieldCount { get; set; }

        public Match Compare { get; set; }

        const string JsonProperty_Count = "count";
        const string JsonProperty_ErrorMessage = "errorMessage";
        const string JsonProperty_Match = "match";
        const string JsonProperty_FieldIdToValidate = "fieldIdToValidate";

        public RequireValidator()
        {
            Fields = new List<InputField>();
            FieldCount = 1;
            Compare = Match.Exact;
        }

        public override Field Clone()
        {
            // The clone gets its own copy of the Fields list and copies ErrorMessage, FieldCount
            // and Compare.
            return new RequireValidator() { Fields = Fields == null ? null : new List<InputField>(Fields), ErrorMessage = ErrorMessage, FieldCount = FieldCount, Compare = Compare };
        }

        /// <summary>
        /// "count" is always written, and "match" holds the enum name, for example "AtLeast". The
        /// field ids go under fieldIdToValidate only when at least one field exists.
        /// </summary>
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            var json = base.JsonSerialize(context);

            eDocument.DOM.priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_ErrorMessage, () => ErrorMessage, json);
            eDocument.DOM.priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_Match, () => Compare.ToString(), json);

            json[JsonProperty_Count] = FieldCount;

            var array = new JArray();
            foreach (var input in Fields)
            {
                array.Add(input.Id);
            }

            if (array.Count > 0)
                json.Add(JsonProperty_FieldIdToValidate, array);

            return json;
        }

        internal override void JsonDeserialize(JObject json, eDocument.DOM.JsonDeserializeContext context)
        {
            if (json == null)
                throw new ArgumentNullException("json");

            base.JsonDeserialize(json, context);

            // Keys missing from the JSON leave the constructor defaults in place: count 1 and
            // Exact.
            eDocument.DOM.priroRo.JsonRead<int>(JsonProperty_Count, value => FieldCount = value, json);
            eDocument.DOM.priroRo.JsonRead<string>(JsonProperty_ErrorMessage, value => ErrorMessage = value, json);

            Match match;
            // Expects the enum name as written by JsonSerialize, such as "AtLeast". If parsing
            // fails, Compare keeps its current value.
            if (Enum.TryParse(json.GetValue(JsonProperty_Match)?.Value<string>(), out match))
                Compare = match;

            JArray fields = json[JsonProperty_FieldIdToValidate]?.Value<JArray>();
            if (fields != null)
            {
                foreach (var fieldIdToValidate in fields)
                {
                    // Null or blank ids are skipped without an error.
                    if (fieldIdToValidate == null || string.IsNullOrWhiteSpace(fieldIdToValidate.ToString())) continue;

                    // The lookup is queued through PostDeserialize, so it runs after this method
                    // returns. An id that matches no InputField adds an error naming this
                    // validator instead of throwing.
                    context.PostDeserialize(form => {

                        var fieldToValidate = context.GetFieldById<InputField>(fieldIdToValidate.ToString());
                        if (fieldToValidate == null)
                            context.AddError(string.Format("{0} {1} {2} - field with id not found: {3}",
                                this.GetType().Name, this.Caption, this.Id, fieldIdToValidate));
                        else
                            this.Fields.Add(fieldToValidate);
                    });
                }
            }
        }

        /// <summary>
        /// Example: FieldCount 2 with three fields, only one of them visible. The required count
        /// drops to 1, and Exact passes if that one field is filled. Hidden fields never count as
        /// populated. So when no field is visible, the required count is 0 and every mode passes.
        /// </summary>
        public override ValidateResult Validate(IValidateRequest request)
        {
            if (Fields == null || Fields.Count == 0)
                return new ValidateResult(true);

            int visibleFieldCount = Fields.Count(field => field.EvaluateVisible(request.Model, request.ContainerIdentificator));

            int fieldCount = FieldCount;
            if (visibleFieldCount < FieldCount)
                fieldCount = visibleFieldCount;

            int populatedFieldCount = Fields.Count(
                field => field.EvaluateVisible(request.Model, request.ContainerIdentificator)
                    && !field.IsEmpty(request.Model, request.ContainerIdentificator));

            if (Compare == Match.Exact && populatedFieldCount == fieldCount)
                return new ValidateResult(true);

            if (Compare == Match.AtMost && populatedFieldCount <= fieldCount)
                return new ValidateResult(true);

            if (Compare == Match.AtLeast && populatedFieldCount >= fieldCount)
                return new ValidateResult(true);


            // Without a custom message, the text is looked up by a key ending in the mode name,
            // for example RequireValidator_IncorrectRequireCount_AtMost.
            var message = string.IsNullOrEmpty(ErrorMessage) ? InputField.GetValidationMessage($"RequireValidator_IncorrectRequireCount_{Compare.ToString()}", request) : ErrorMessage;

            if (!string.IsNullOrEmpty(message))
            {
                // The captions of all fields, hidden ones included, fill the "1" and "fields"
                // placeholders. The capped required count fills "0" and "fieldcount".
                var fieldNames = string.Join(", ", Fields.ConvertAll<string>(input => input.Caption).ToArray());

                message = message.Set("0", fieldCount).Set("fieldcount", fieldCount).Set("1", fieldNames).Set("fields", fieldNames).Render();
            }

            // The failure is tied to the first listed field, whether or not it is visible.
            var validatorField = Fields.FirstOrDefault();

            return new ValidateResult()
            {
                Container = validatorField?.GetRealContainer(request.Model, request.ContainerIdentificator)?.FirstOrDefault(),
                ErrorMessage = message,
                Field = validatorField,
                IsValid = false
            };
        }

        /// <summary>
        /// With no model, returns the first field without checking visibility. With a model,
        /// returns the first visible field, or null if none is visible.
        /// </summary>
        public override IInput GetFieldToValidate(ICoreModel model = null)
        {
            if (this.Fields == null || this.Fields.Count == 0)
            {
                return null;
            }

            if (model == null)
            {
                return this.Fields[0];
            }

            return this.Fields.FirstOrDefault(field => field.EvaluateVisible(model, null, true, true));
        }
    }
}
