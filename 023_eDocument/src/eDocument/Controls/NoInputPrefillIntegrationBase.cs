/*
 * Serves as the base for prefill integrations that read no input fields. Input is always null,
 * IsInputValid always returns true, and GetInputHash is the constant 0, so the input never looks
 * changed. Validation errors are attached to the first output field instead.
 */
using System.Collections.Generic;
using System.Linq;

namespace eDocument.Controls
{
    [System.Serializable]
    public class NoInputPrefillIntegrationBase<T> : PrefillIntegrationBase<T>
        where T : struct
    {

        #region overrides

        /// <summary>
        /// Get a hash of the inputs to this PrefillIntegration data collectors.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        protected override int GetInputHash(PrefillIntegrationContext context)
        {
            return 0;
        }

        public override bool IsInputValid(PrefillIntegrationContext context)
        {
            return true;
        }

        protected override void RegisterValidationError(PrefillIntegrationContext context, string message)
        {
            // Without any output field there is nowhere to show the message, so it is dropped.
            if (Output == null || !Output.Any())
                return;
            SetError(context,message,Output.First());
        }

        #endregion

        #region Properties

        public override ICollection<Field> Input
        {
            get { return null; }
        }
        #endregion

    }



}
