/*
 * A prefill integration that reads two input fields and fills a dropdown output with three
 * options. The options are built from the caption and value of each non-blank input. The
 * CustomField attribute ties the field name to the nested property grid type. That type lets a
 * designer pick the input and output field mappings, which it stores straight on the wrapped
 * integration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Integration.Prefill;

namespace eDocument.Examples.Prefill
{
    // Example prefill integration of multiple input and multiple output fields

    // Field name unique to this prefill integration
    [CustomField("DropDownPrefillMultipleInput", typeof(DropDownPrefillMultipleInput.DropDownPrefillMultipleInputPropertyGridObject))]
    [Serializable]
    public class DropDownPrefillMultipleInput : MultipleInputPrefillIntegrationBase<DropDownPrefillMultipleInput.PrefillInput, DropDownPrefillMultipleInput.PrefillOutput>
    {
        // Define input values from input fields
        public enum PrefillInput
        {
            InputA,
            InputB
        }

        // Define output values to maping fields
        public enum PrefillOutput
        {
            List
        }

        public override Task Trigger(PrefillIntegrationContext context)
        {
            // Collect input
            string inputA = GetInputValue(PrefillInput.InputA, context);
            string inputB = GetInputValue(PrefillInput.InputB, context);

            // Create output
            string value = "";
            // Blank or whitespace inputs are skipped, and the two parts are joined with no
            // separator: captions A and B with values x and y give "A = 'x'B = 'y'".
            if (!string.IsNullOrWhiteSpace(inputA))
            {
                var inputAField = GetInputField(PrefillInput.InputA, context);
                value += inputAField.Caption + " = '" + inputA + "'";
            }
            if (!string.IsNullOrWhiteSpace(inputB))
            {
                var inputBField = GetInputField(PrefillInput.InputB, context);
                value += inputBField.Caption + " = '" + inputB + "'";
            }
            // The same string is passed twice per option. If both inputs are blank, the three
            // options are just "1 - ", "2 - " and "3 - ".
            AddOutputOption(PrefillOutput.List, "1 - " + value, "1 - " + value, context);
            AddOutputOption(PrefillOutput.List, "2 - " + value, "2 - " + value, context);
            AddOutputOption(PrefillOutput.List, "3 - " + value, "3 - " + value, context);

            // All work is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }

        // Property grid object definition
        public class DropDownPrefillMultipleInputPropertyGridObject : PropertyGridObjectBase<DropDownPrefillMultipleInput>
        {
            [Category("Preutfylling"), Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(MultipleSourceFieldEditor<PrefillInput>), typeof(UITypeEditor))]
            public List<PrefillIntegrationInputField<PrefillInput>> InputFields
            {
                get
                {
                    // The getter and setter forward to the integration, so grid edits change its
                    // mapping list directly.
                    return PrefillIntegration.InputFields;
                }
                set
                {
                    PrefillIntegration.InputFields = value;
                }
            }

            /// <summary>
            /// Unlike InputFields, this property has no Category or Description attribute.
            /// </summary>
            [Editor(typeof(OutputFieldEditor<PrefillOutput>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<PrefillOutput>> OutputFields
            {
                get
                {
                    return PrefillIntegration.OutputFields;
                }
                set
                {
                    PrefillIntegration.OutputFields = value;
                }
            }
        }
    }

}
