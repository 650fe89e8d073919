/*
 * Validates one field against the posted model and returns the model serialized with an "error"
 * meta value. The field must exist, must be validationable and must be visible in the model;
 * otherwise an exception is thrown. The outcome is written onto the field named in the validation
 * result. When the result names no field, it is written onto the field a BaseValidator validates.
 */
namespace eDocument.Api.Core.Handlers
{
    using Controls;
    using Controls.Validators;
    using eDocument.Core.Model;
    using eDocument.Core.PropertyLayer;
    using DOM;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Linq;
    using System.Security.Cryptography;

    public sealed class ValidateFieldHandler
    {
        public JObject Validate(priroRo form, string fieldId, IPropertyLayerManager propertyLayerManager,
            string currentEndpointName, JObject jsonModel, RSACryptoServiceProvider privateKey, string containerId, bool debug)
        {
            var field = form.GetFieldWithId(fieldId);
            if (field == null) throw new Exception($"field with fieldId doesn't exist - {fieldId}");

            var validationable = field as IValidationable;
            if (validationable == null) throw new Exception($"field with fieldId is not a validationable - {fieldId}");

            using (propertyLayerManager.CreateScope(currentEndpointName))
            {
                // The model is deserialized before the visibility check, because visibility is
                // evaluated against the model's values, including the parents' visibility.
                var model = CoreModel.JsonDeserialize(jsonModel, form, privateKey);

                if (!field.EvaluateVisible(model, null, includeParentVisibleEvaluation: true))
                    throw new Exception($"field is not visible - {fieldId}");

                IFieldIdentificator containerIdentificator = null;
                if (!string.IsNullOrEmpty(containerId))
                {
                    containerIdentificator = new FieldIdentificator(containerId);
                }

                model.StartTracking();

                // Validation runs in Invoke mode within the given container, or with no container
                // when containerId is empty.
                var validateResult =
                    validationable.Validate(new ValidateRequest(ValidationMode.Invoke, model, form, containerIdentificator));
                // A non-blank ErrorResource marks a failure. The container is then replaced by the
                // error field's first real container for this model, which can become null when
                // none is returned.
                if (!string.IsNullOrWhiteSpace(validateResult.ErrorResource))
                {
                    var errorField = validateResult.Field;
                    if (errorField == null)
                    {
                        var validator = validationable as BaseValidator;
                        if (validator != null)
                        {
                            var field2 = validator.GetFieldToValidate(model) as Controls.Field;
                            errorField = field2;
                        }
                    }

                    if (errorField != null)
                    {
                        containerIdentificator = errorField.GetRealContainer(model, containerIdentificator)?.FirstOrDefault();
                    }

                    errorField?.SetMeta("error", validateResult.ErrorResource ?? string.Empty, model, containerIdentificator);
                }
                else
                {
                    var errorField = validateResult.Field;
                    if (errorField == null)
                    {
                        var validator = validationable as BaseValidator;
                        if (validator != null)
                        {
                            var field2 = validator.GetFieldToValidate(model) as Controls.Field;
                            errorField = field2;
                        }
                    }

                    if (errorField != null)
                        errorField.SetMeta("error", validateResult.ErrorMessage ?? string.Empty, model, containerIdentificator);
                }

                // The serialized model is returned directly, without the "model" wrapper used by
                // the prefill and row handlers.
                var jsonResponse = model.JsonSerialize(form, privateKey, debug);
                
                return jsonResponse;
            }
        }
    }
}
