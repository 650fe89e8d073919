/*
 * StrictTextBox is the base class for text boxes that must match a pattern: each subclass supplies
 * a regular expression, and Validate checks the field's string value against it once the base
 * TextBox validation has passed. The check runs only in the Strict and Elmer validation modes, and
 * only for non-empty values. When the check fails, the error message comes from a per-instance
 * override if one is set, or else from the localized resource. CopyTo carries that override across
 * when a field's settings are copied.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Text.RegularExpressions;
using Brevity;
using Brevity.StringTemplate;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.DOM;

namespace eDocument.Controls
{
    /// <summary>
    /// Indicates a textbox that has some input restrictions.
    /// </summary>
    [Serializable]
    public abstract class StrictTextBox : TextBox 
    {
        /// <summary>
        /// Resource key used twice: as the fallback key in the Localizable attribute on
        /// MessageIncorrectInputFormat, and as the key passed to GetValidationMessage when no
        /// custom message is set.
        /// </summary>
        internal const string IncorrectInputFormat = "StrictTextBox_IncorrectInputFormat";

        private string messageIncorrectInputFormat;

        [Localizable("Validation.IncorrectInputFormat", IncorrectInputFormat)]
        [JsonSerializable("messageIncorrectInputFormat", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string MessageIncorrectInputFormat { get=> messageIncorrectInputFormat; set => messageIncorrectInputFormat = value; }

        /// <summary>
        /// An implementation that returns null or an empty string turns off the pattern check in
        /// Validate, so the field then passes on base validation alone.
        /// </summary>
        protected abstract string GetValidationExpression();

        public override bool HasRestrictions()
        {
            return true;
        }

        public StrictTextBox(ISection parent) : base("StrictTextBox", parent) { }

        public StrictTextBox() { }
        public StrictTextBox(string name, ISection parent) : base(name, parent) { }

        /// <summary>
        /// Subclasses can override this to validate a different form of the value than the one
        /// stored; by default the stored string value is matched as it is.
        /// </summary>
        protected virtual string GetStringValueToValidate(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        /// <summary>
        /// Copies settings to field.
        /// </summary>
        /// <param name="to"></param>
        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            // The cast throws InvalidCastException when the target is not a StrictTextBox, so only
            // same-family fields can receive these settings.
            StrictTextBox strictTextBox = (StrictTextBox)to;
            strictTextBox.messageIncorrectInputFormat = messageIncorrectInputFormat;
        }

        public override ValidateResult Validate(IValidateRequest request)
        {
            ValidateResult result = base.Validate(request);
            if (result.IsValid)
            {
                // The pattern is only enforced in these two modes; in any other mode, a value that
                // passed base validation is accepted.
                if (request.ValidationMode == ValidationMode.Strict || request.ValidationMode == DOM.ValidationMode.Elmer)
                {
                    if (!IsEmpty(request.Model, request.ContainerIdentificator))
                    {
                        string expression = GetValidationExpression();
                        if (!string.IsNullOrEmpty(expression))
                        {
                            string stringValue = GetStringValueToValidate(request.Model,
                                request.ContainerIdentificator);
                            // Regex.IsMatch succeeds if the pattern matches anywhere in the
                            // string, so a subclass expression must carry its own ^ and $ anchors
                            // to check the whole value.
                            result.IsValid = Regex.IsMatch(stringValue, expression);
                            if (!result.IsValid)
                            {
                                // A custom message set on this instance wins; an empty one falls
                                // back to the localized text looked up by the IncorrectInputFormat
                                // key.
                                result.ErrorMessage = !string.IsNullOrEmpty(MessageIncorrectInputFormat) ? MessageIncorrectInputFormat : GetValidationMessage(IncorrectInputFormat, request);
                                // The message can use <0> or <caption>, as the subclasses' messages do, and both
                                // are replaced with Caption.
                                if (!string.IsNullOrEmpty(result.ErrorMessage)) result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Render();
                                result.ErrorResource = GetErrorResource(nameof(MessageIncorrectInputFormat), request.HasResources);
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
