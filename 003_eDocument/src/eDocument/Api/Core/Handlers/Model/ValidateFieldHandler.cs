/*
 * Validates one field in strict mode against a submitted JSON model and records the outcome in the
 * field's "error" meta. The field must exist, implement IValidationable and be visible in the
 * deserialized model, otherwise a plain Exception is thrown. After validation, the field that
 * receives the error is chosen, its container identity is narrowed to the first real container,
 * and the serialized model is returned. Unlike the other handlers, the model is not wrapped in a
 * "model" property.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using eDocument.Api.Common;
using eDocument.Controls;
using eDocument.Controls.Validators;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Model
{
    public sealed class ValidateFieldHandler : IApiService
    {
        /// <summary>
        /// Used both to deserialize the incoming model and to serialize the response.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly bool _debug;

        public ValidateFieldHandler(RSACryptoServiceProvider privateKey, bool debug)
        {
            _privateKey = privateKey;
            _debug = debug;
        }

        /// <summary>
        /// Key and debug flag are read once here and reused for every Validate call.
        /// </summary>
        public ValidateFieldHandler(ICoreModelKeyStore coreModelKeyStore, IConfigurationSettings configurationSettings)
        {
            _privateKey = coreModelKeyStore.GetKey();
            _debug = configurationSettings.IsDebug;
        }

        public JObject Validate(priroRo form, String fieldId, IPropertyLayerManager propertyLayerManager, String currentEndpointName, JObject jsonModel, String containerId)
        {
            var field = form.GetFieldWithId(fieldId);
            if (field == null)
                throw new Exception("field with fieldId doesn't exist - " + fieldId);
            var validationable = field as IValidationable;
            if (validationable == null)
                throw new Exception("field with fieldId is not a validationable - " + fieldId);

            using (propertyLayerManager.CreateScope(currentEndpointName))
            {
                var model = CoreModel.JsonDeserialize(jsonModel, form, _privateKey, null);
                // The visibility check runs on the deserialized model inside the scope; an
                // invisible field aborts with an exception.
                if (!field.EvaluateVisible(model, null, true, true))
                    throw new Exception("field is not visible - " + fieldId);
                IFieldIdentificator fieldIdentificator = null;
                if (!string.IsNullOrEmpty(containerId))
                    fieldIdentificator = new FieldIdentificator(containerId);
                model.StartTracking();
                var validateResult = validationable.Validate(new ValidateRequest(ValidationMode.Strict, model, form, fieldIdentificator));
                // The validation result's Field is preferred; if it is null and the validator is a
                // BaseValidator, the field that validator targets is used instead.
                eDocument.Controls.Field field2 = validateResult.Field;
                if (field2 == null)
                {
                    var bv = validationable as BaseValidator;
                    if (bv != null)
                    {
                        field2 = bv.GetFieldToValidate(model) as eDocument.Controls.Field;
                    }
                }
                // If no Field could be resolved, no error meta is written.
                if (field2 != null)
                {
                    var containers = field2.GetRealContainer(model, fieldIdentificator);
                    // This replaces the identity built from containerId; a null or empty container
                    // list leaves it null.
                    fieldIdentificator = containers?.FirstOrDefault();
                }
                // A non-blank ErrorResource takes precedence over ErrorMessage. A null
                // ErrorMessage becomes an empty string, so the meta is still written when
                // validation passes.
                if (!string.IsNullOrWhiteSpace(validateResult.ErrorResource))
                    field2?.SetMeta("error", validateResult.ErrorResource ?? String.Empty, model, fieldIdentificator);
                else
                    field2?.SetMeta("error", validateResult.ErrorMessage ?? String.Empty, model, fieldIdentificator);
                // Returned without a "model" wrapper.
                var jsonResponse = model.JsonSerialize(form, _privateKey, _debug);
                return jsonResponse;
            }
        }
    }
}
