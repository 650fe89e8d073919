/*
 * Copies one listened-to input value into two outputs, each with its own suffix. Trigger reads the
 * input once and writes it to OutA and OutB. The nested property grid object lets the designer
 * choose the input field and map the two outputs to form fields.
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
    [CustomField("DropDownSourcePrefill", typeof(DropDownSourcePrefillPropertyGridObject))]
    public class DropDownSourcePrefill : SingleInputPrefillIntegrationBase<DropDownSourcePrefill.Output>
    {
        public enum Output
        {
            OutA,
            OutB,
        }

        public override Task Trigger(PrefillIntegrationContext context)
        {
            string inputValue = GetInputValue(context);

            // An input of "X" gives "X- A" and "X- B"; there is no space before the hyphen.
            SetOutputValue(Output.OutA, inputValue + "- A", context);
            SetOutputValue(Output.OutB, inputValue + "- B", context);

            return Task.CompletedTask;
        }

        public class DropDownSourcePrefillPropertyGridObject : PropertyGridObjectBase<DropDownSourcePrefill>
        {
            [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get => PrefillIntegration.InputField;
                // Only an IInput is kept. Any other value the editor returns sets InputField to
                // null through the as cast.
                set => PrefillIntegration.InputField = value as IInput;
            }

            [Editor(typeof(OutputFieldEditor<Output>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<Output>> OutputFields
            {
                get => PrefillIntegration.OutputFields;
                set => PrefillIntegration.OutputFields = value;
            }
        }
    }
}
