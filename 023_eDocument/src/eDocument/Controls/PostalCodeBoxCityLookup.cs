/*
 * A postal code field that, when executed, fills a linked field with the city for the entered
 * code. Execute reads this field's value and clears earlier error metadata. It then clears the
 * target for an empty or unknown code, or writes the city looked up in the execution context's
 * Cities dictionary. An unknown code also records an error message and key as metadata and returns
 * a failed result. State tracking and input hashing are handed to ExecutableUtils, with this field
 * as the only input and the target as the output.
 */
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using eDocument.Core.Resources;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Schema;
using System.Threading.Tasks;
using eDocument.DOM;

namespace eDocument.Controls
{
    [Serializable]
    public class PostalCodeBoxCityLookup : PostalCodeBox, IExecutable, IInputOutput
    {
        private Field fieldToUpdate;
        /// <summary>
        /// A null or empty value makes Execute fall back to the localized resource message.
        /// </summary>
        private string cityNotFoundText;

        #region IExecutable

        public int? RequiredSecurityLevel
        {
            get { return null; }
        }

        public bool IsExecutableDisabled
        {
            get { return false; }
        }

        [JsonSerializable("fieldToUpdate", JsonSerializeContext.Mode.Designer)]
        public Field FieldToUpdate
        {
            get { return fieldToUpdate; }
            set { fieldToUpdate = value; }
        }

        [Localizable("Validation.CityNotFound")]
        [JsonSerializable("cityNotFoundText", JsonSerializeContext.Mode.Designer)]
        public string CityNotFoundText
        {
            get { return cityNotFoundText; }
            set { cityNotFoundText = value; }
        }

        public bool HasFieldToUpdate
        {
            get { return fieldToUpdate != null; }
        }

        public override Field Clone()
        {
            PostalCodeBoxCityLookup newField = new PostalCodeBoxCityLookup();
            this.CopyTo(newField);
            return newField;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            // Throws InvalidCastException if the target is not of this type; the target field
            // reference is shared between both instances, not cloned.
            var ff = (PostalCodeBoxCityLookup)to;
            ff.FieldToUpdate = FieldToUpdate;
            ff.CityNotFoundText = this.CityNotFoundText;
        }

        /// <summary>
        /// Any non-whitespace initExecuted metadata counts as executed.
        /// </summary>
        public bool IsExecuted(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return !string.IsNullOrWhiteSpace(GetMeta("initExecuted", model, containerIdentificator));
        }

        public ICollection<Field> Input
        {
            get { return new List<Field>() { this }; }
        }

        public ICollection<Field> Output
        {
            // Returns null rather than an empty list when no target is linked.
            get { return FieldToUpdate != null ? new List<Field>() { FieldToUpdate } : null; }
        }

        public Task<ExecutionResult> Execute(IExecutionContext context, ICoreModel model, IFieldIdentificator container)
        {
            // Without a target nothing is read, and existing error metadata is left as it was.
            if (FieldToUpdate == null)
                return Task.FromResult(ExecutionResult.Ok);

            // The value is read from this field's own container and the city is written to the
            // target's container, while error metadata is stored under the container passed in.
            IFieldIdentificator thisContainer = GetContainer(model, container);
            IFieldIdentificator toUpdateContainer = FieldToUpdate.GetContainer(model, container);

            var zip = GetStringValue(model, thisContainer);

            // Cleared first so that a corrected code removes a stale not-found message.
            SetMeta("error", null, model, container);
            SetMeta(MetaKeyErrorKey, null, model, container);

            if (string.IsNullOrEmpty(zip))
            {
                FieldToUpdate.ClearValue(model, toUpdateContainer, true);
                return Task.FromResult(ExecutionResult.Ok);
            }

            // For example, a code 9999 that is absent from Cities clears the target, stores the
            // custom or resource message, and fails with that text.
            if (!context.Cities.ContainsKey(zip))
            {
                FieldToUpdate.ClearValue(model, toUpdateContainer, true);
                var error = !String.IsNullOrEmpty(CityNotFoundText) ?
                    CityNotFoundText :
                    ValidationMessages.ResourceManager.GetString("PostalCodeBoxCityLookup_NoCityForZip", context.UiCulture);
                SetMeta("error", error, model, container);
                SetMeta(MetaKeyErrorKey, "PostalCodeBoxCityLookup_NoCityForZip", model, container);
                return Task.FromResult(ExecutionResult.Failed(error));
            }

            FieldToUpdate.SetStringValue(context.Cities[zip], model, toUpdateContainer, false);

            return Task.FromResult(ExecutionResult.Ok);
        }

        public void SetExecutableState(ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            ExecutableUtils.SetExecutableState(this, state, model, containerIdentificator);
        }

        public int GetInputHash(ICoreModel model, IFieldIdentificator container)
        {
            return ExecutableUtils.GetInputHash(this, model, container);
        }

        public ExecutableState GetExecutableState(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return ExecutableUtils.GetExecutableState(this, model, containerIdentificator);
        }

        #endregion
    }
}
