/*
 * Preselects one option in a list output without reading any input: every Trigger writes the
 * string "2" to the List output. The property grid object exposes only the output mapping and
 * writes edits straight to the integration.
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
    [CustomField("SelectOptionPrefill", typeof(SelectOptionPrefillPropertyGridObject))]
    public class SelectOptionPrefill : NoInputPrefillIntegrationBase<SelectOptionPrefill.Output>
    {
        public enum Output
        {
            List,
        }

        public override Task Trigger(PrefillIntegrationContext context)
        {
            // The same value is written on every trigger, whatever the model holds.
            SetOutputValue(Output.List, "2", context);
            return Task.CompletedTask;
        }

        public class SelectOptionPrefillPropertyGridObject : PropertyGridObjectBase<SelectOptionPrefill>
        {
            [Editor(typeof(OutputFieldEditor<Output>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<Output>> OutputFields
            {
                get => PrefillIntegration.OutputFields;
                set => PrefillIntegration.OutputFields = value;
            }
        }
    }
}
