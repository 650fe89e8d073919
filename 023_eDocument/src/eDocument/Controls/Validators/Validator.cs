/*
 * Defines the base types for validators, which are fields that check another input. BaseValidator
 * declares Validate and GetFieldToValidate and names the JSON validation type after the runtime
 * class. Validator adds helpers for building valid and invalid results and finds the field to
 * check by reflection over its own IInput properties. In viewer mode it serializes the ids of the
 * inputs it validates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

namespace eDocument.Controls.Validators
{
    [Serializable]
    public abstract class BaseValidator : Field, IValidator
    {
        [JsonSerializable("validateAfterSummary", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool ValidateAfterSummary { get; set; }
        public abstract ValidateResult Validate(IValidateRequest request);
        public abstract IInput GetFieldToValidate(ICoreModel model = null);

        internal override string JsonUiType => null;

        /// <summary>
        /// Each concrete validator class is identified in JSON by its own class name.
        /// </summary>
        public override string JsonValidationType => GetType().Name;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ValidatorAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [Serializable]
    public abstract class Validator : BaseValidator, IPropertyGridObject
    {
        public override Field Clone()
        {
            // MemberwiseClone is shallow, so the clone shares referenced objects, including the
            // IInput it validates.
            return (Field)MemberwiseClone();
        }

        protected ValidateResult Invalid(string errorMessage, InputField field)
        {
            return new ValidateResult()
            {
                ErrorMessage = errorMessage,
                Field = field,
                IsValid = false
            };
        }

        protected ValidateResult Valid()
        {
            return ValidateResult.Valid;
        }

        /// <summary>
        /// The default is one entry; it is null when no IInput property is set, and JsonSerialize
        /// skips null entries.
        /// </summary>
        public virtual IEnumerable<IInput> GetValidationInputs(DOM.priroRo form)
        {
            return new List<IInput>
            {
               GetFieldToValidate()
            };
        }

        /// <summary>
        /// Returns the value of the first readable and writable public property of type IInput that has been set, otherwise null.
        /// </summary>
        public override IInput GetFieldToValidate(ICoreModel model = null)
        {
            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (var prop in properties)
            {
                // Only properties that are readable, writable and typed as IInput or a subtype
                // qualify; with several set, the winner depends on the order GetProperties
                // returns, which reflection does not guarantee.
                if (prop.CanRead && prop.CanWrite && typeof(IInput).IsAssignableFrom(prop.PropertyType))
                {
                    var value = prop.GetValue(this, null) as IInput;
                    if (value != null)
                        return value;
                }
            }
            return null;
        }

        [Browsable(false)]
        public IeDocumentCoreObject CoreObject { get => this; set { } }

        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject json = base.JsonSerialize(context);

            if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
            {
                // Only viewer output lists the validated inputs; other modes return the base JSON
                // unchanged.
                var validationInputs = GetValidationInputs(context.Form)?.ToList();
                if ((validationInputs == null || !validationInputs.Any()))
                    return null;

                JArray jArray = new JArray();
                json.Add("inputs", jArray);
                foreach (var input in validationInputs)
                {
                    if (input == null)
                        continue;

                    JObject collectorJson = new JObject();
                    jArray.Add(collectorJson);

                    collectorJson["id"] = input.Id;
                }
            }
            return json;
        }
    }
}
