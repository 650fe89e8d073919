/*
 * Binds a prefill integration to at most one input field, which is read as text and can be
 * converted to a typed value. The field's value drives the change hash, its validator decides
 * IsInputValid, and it is the first place a validation error is shown. JsonSerialize writes the
 * field id as the single "inputs" entry. JsonDeserialize reads it back and resolves the field
 * after the form is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core.Model;
using Newtonsoft.Json.Linq;
using eDocument.DOM;

namespace eDocument.Controls
{
    [System.Serializable]
    public abstract class SingleInputPrefillIntegrationBase<T> : PrefillIntegrationBase<T> where T : struct
    {
        private IInput _inputField;
        public IInput InputField
        {
            get { return _inputField; }
            set { _inputField = value; }
        }

        public override ICollection<Field> Input
        {
            // Always a one-element list; the element is null while no input field is set.
            get { return new List<Field>() { (Field)InputField }; }
        }

        protected override int GetInputHash(PrefillIntegrationContext context)
        {
            // A missing value is treated as empty, so null and "" produce the same hash.
            string value = GetInputValue(context) ?? string.Empty;
            return value.GetHashCode();
        }

        public virtual string GetInputValue(PrefillIntegrationContext context)
        {
            string value = null;

            if (InputField != null)
            {
                value = GetInputValueHelper(InputField, context);
            }

            return value;
        }

        /// <summary>
        /// Converts the text with Convert.ChangeType, for example "42" with U as int gives 42; no
        /// value gives default(U), and text that cannot be converted throws.
        /// </summary>
        public U GetInputValue<U>(PrefillIntegrationContext context)
            where U : IConvertible
        {
            string value = GetInputValue(context);
            U val = default(U);
            if (value != null)
                val = (U)Convert.ChangeType(value, typeof(U));
            return val;
        }

        public sealed override bool IsInputValid(PrefillIntegrationContext context)
        {
            bool isValid = true;
            // An input that cannot validate itself counts as valid.
            var validatable = InputField as IValidationable;
            if (validatable != null)
            {
                ValidateRequest request = new ValidateRequest(ValidationMode.Strict, context.Model, null, context.ContainerIdentificator, null);
                isValid = (bool)validatable.Validate(request);
            }
            return isValid;
        }

        protected override void RegisterValidationError(PrefillIntegrationContext context, string message)
        {
            Field field = null;
            if (Input != null && Input.Any())
            {

                // Prefers the first input whose validation error would be visible, then the first
                // such output.
                field = Input.FirstOrDefault(input => input.EvaluateVisibleValidationError(context.Model, context.ContainerIdentificator, true));
            }
            if (field == null)
            {
                if (Output != null && Output.Any())
                {

                    field = Output.FirstOrDefault(output => output.EvaluateVisibleValidationError(context.Model, context.ContainerIdentificator, true));
                }
            }

            // A DataLabel does not get the message, and neither case with no matching field does;
            // in those cases the message goes to the parent, or is dropped when there is no
            // parent.
            if (field != null && field.GetType() != typeof(DataLabel))
            {
                this.SetError(context,message, field);
            }
            else
            {
                //set error message on paged and add to error collection in model
                if (Parent != null)
                {
                    Parent.SetError(context,message);
                }
            }
        }

        #region Json

        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject json = base.JsonSerialize(context);
            // Viewer output carries only what the base class writes, without the input binding.
            if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
                return json;
            JArray jArray = new JArray();

            json.Add("inputs", jArray);
            if (this.InputField != null)
            {
                JObject collectorJson = new JObject();
                jArray.Add(collectorJson);

                // Only the id is written, unlike the multiple-input base, which also writes an
                // enum name.
                collectorJson["id"] = this.InputField.Id;
            }

            return json;
        }

        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            base.JsonDeserialize(json, context);

            // A missing or non-array "inputs" leaves the input field unchanged, and only the first
            // entry is read.
            JArray jArray = json["inputs"] as JArray;
            if (jArray != null)
            {
                JToken collectorJson = jArray.FirstOrDefault();
                if (collectorJson != null)
                {

                    string fieldId = collectorJson.Value<string>("id");
                    if (string.IsNullOrWhiteSpace(fieldId) == false)
                    {
                        context.PostDeserialize(form =>
                        {
                            // Resolved once the form is built; an id that matches no field, or a
                            // field that is not an IInput, leaves InputField null and records an
                            // error.
                            InputField = form.GetFieldWithId(fieldId) as IInput;
                            if (InputField == null)
                                context.AddError("Inputfelt id " + fieldId + " for " + this.GetType().Name + " med id '" + Id + "' finnes ikke.");
                        });
                    }
                    else
                    {
                        // A blank id is reported at once, without waiting for the form.
                        context.AddError("Inputfelt id for " + this.GetType().Name + " '" + Caption + "' med id '" + Id + "' er tom.");
                    }
                }
            }
        }
        #endregion

    }

}
