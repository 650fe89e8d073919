/*
 * Prefill integration that takes the value of its watched input field and writes it, joined with
 * the configured texts A, B and C, into the output fields mapped to the matching enum entries.
 * Trigger skips blank input. It registers a validation error instead of filling when the input
 * equals InvalidValue, and it can wait DelaySeconds before filling. The nested property-grid
 * object exposes the same settings to the designer by reading and writing straight through to the
 * integration instance, and Render does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Integration.Prefill;

namespace eDocument.Examples.Prefill
{
    /// <summary>
    /// Example of a prefill integration that listens to one input field and fills
    /// the configured output fields based on its value.
    /// </summary>
    [Serializable]
    [CustomField("SingleInputPrefill", typeof(SingleInputPrefillIntegration.SingleInputPropertyGridObject))]
    public class SingleInputPrefillIntegration : SingleInputPrefillIntegrationBase<SingleInputPrefillIntegration.PrefillOutputData>
    {
        public string InvalidValue { get; set; }

        public string A { get; set; }

        public string B { get; set; }

        public string C { get; set; }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            string inputValue = GetInputValue(context);
            if (string.IsNullOrWhiteSpace(inputValue))
                return;

            // A null or blank InvalidValue turns this check off. Otherwise the comparison is exact
            // and case-sensitive, and a match returns without touching any output field.
            if (!string.IsNullOrWhiteSpace(InvalidValue) && inputValue == InvalidValue)
            {
                this.RegisterValidationError(context, "the inputValue cannot be " + InvalidValue);
                return;
            }

            // The delay runs only after validation passes, so an invalid value reports its error
            // at once, and a null DelaySeconds skips the wait.
            if (DelaySeconds.HasValue)
                await Task.Delay(TimeSpan.FromSeconds(DelaySeconds.Value));

            // Example: input "42" with A set to "x" gives "42 x", while an unset A concatenates as
            // empty and gives "42 ". Each of the three outputs is built the same way.
            SetOutputValue<string>(PrefillOutputData.A, inputValue + " " + A, context);
            SetOutputValue<string>(PrefillOutputData.B, inputValue + " " + B, context);
            SetOutputValue<string>(PrefillOutputData.C, inputValue + " " + C, context);
        }

        public int? DelaySeconds { get; set; }

        public override Task Render(PrefillIntegrationContext context)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Each property forwards to PrefillIntegration, so edits in the grid change the
        /// integration object directly and keep no copy of their own.
        /// </summary>
        public class SingleInputPropertyGridObject : PropertyGridObjectBase<SingleInputPrefillIntegration>
        {
            [Category("Preutfylling")]
            [Description("En verdi som skal utløse valideringsfeil.")]
            public string InvalidValue
            {
                get { return PrefillIntegration.InvalidValue; }
                set { PrefillIntegration.InvalidValue = value; }
            }

            [Category("Preutfylling")]
            public int? DelaySeconds
            {
                get { return PrefillIntegration.DelaySeconds; }
                set { PrefillIntegration.DelaySeconds = value; }
            }

            [Category("Preutfylling")]
            public string A
            {
                get { return PrefillIntegration.A; }
                set { PrefillIntegration.A = value; }
            }

            [Category("Preutfylling")]
            public string B
            {
                get { return PrefillIntegration.B; }
                set { PrefillIntegration.B = value; }
            }

            [Category("Preutfylling")]
            public string C
            {
                get { return PrefillIntegration.C; }
                set { PrefillIntegration.C = value; }
            }

            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(SourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get { return PrefillIntegration.InputField; }
                // The as cast stores null when the designer supplies an object that is not an
                // IInput.
                set { PrefillIntegration.InputField = value as IInput; }
            }

            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<PrefillOutputData>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<PrefillOutputData>> OutputFields
            {
                get { return PrefillIntegration.OutputFields; }
                set { PrefillIntegration.OutputFields = value; }
            }
        }

        /// <summary>
        /// The explicit values 0 to 2 name the three outputs, and the OutputFields entries pair
        /// them with the fields that SetOutputValue fills.
        /// </summary>
        public enum PrefillOutputData
        {
            A = 0,
            B = 1,
            C = 2
        }
    }
}
