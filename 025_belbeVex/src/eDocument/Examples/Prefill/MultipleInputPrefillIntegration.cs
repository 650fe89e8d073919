/*
 * Combines two named inputs into one output, or registers a validation error instead. Trigger
 * reads Input1 and Input2 by enum key and checks them in order. It writes Output1 only when both
 * checks pass, and Render does nothing. The property grid object binds the input and output lists,
 * so the designer maps each enum member to a form field.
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
    [Serializable]
    [CustomField("MultipleInputPrefill", typeof(MultipleInputPropertyGridObject))]
    public class MultipleInputPrefillIntegration : MultipleInputPrefillIntegrationBase<MultipleInputPrefillIntegration.PrefillInputData, MultipleInputPrefillIntegration.PrefillOutputData>
    {
        public enum PrefillInputData
        {
            Input1,
            Input2,
        }

        public enum PrefillOutputData
        {
            Output1
        }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            string input1 = GetInputValue(PrefillInputData.Input1, context);
            string input2 = GetInputValue(PrefillInputData.Input2, context);

            // Input1 is checked first, so if both inputs are "123" only the input1 error is
            // registered and no output is written.
            if (input1 == "123")
            {
                RegisterValidationError(context, "input1 cannot be 123.");
            }
            else if (input2 == "123")
            {
                // Unlike the call above, this one also passes Input2 along with the message.
                RegisterValidationError(context, "input2 cannot be 123.", PrefillInputData.Input2);
            }
            else
            {
                // Reached only when neither input is "123"; for "abc" and "def" the output is "abc
                // - def".
                SetOutputValue(PrefillOutputData.Output1, input1 + " - " + input2, context);
            }
        }

        public override Task Render(PrefillIntegrationContext context)
        {
            return Task.CompletedTask;
        }

        public class MultipleInputPropertyGridObject : PropertyGridObjectBase<MultipleInputPrefillIntegration>
        {
            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(MultipleSourceFieldEditor<PrefillInputData>), typeof(UITypeEditor))]
            public List<PrefillIntegrationInputField<PrefillInputData>> InputFields
            {
                // Both list properties read and write the integration's own lists, so designer
                // edits take effect on the integration immediately.
                get => PrefillIntegration.InputFields;
                set => PrefillIntegration.InputFields = value;
            }

            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<PrefillOutputData>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<PrefillOutputData>> OutputFields
            {
                get => PrefillIntegration.OutputFields;
                set => PrefillIntegration.OutputFields = value;
            }
        }
    }
}
