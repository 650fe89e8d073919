/*
 * Offers a fixed list of choices for a drop-down without reading any input. Each Trigger adds the
 * same three string pairs, ("a","1"), ("b","2") and ("c","3"), to the List output. The property
 * grid object exposes only the output field mapping.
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
    [CustomField("DropDownPrefill", typeof(DropDownPrefillPropertyGridObject))]
    public class DropDownPrefill : NoInputPrefillIntegrationBase<DropDownPrefill.Output>
    {
        public enum Output
        {
            List,
        }

        public override Task Trigger(PrefillIntegrationContext context)
        {
            // The options are added in this order on every trigger, and the final argument is
            // false for all three.
            AddOutputOption(Output.List, "a", "1", context, false);
            AddOutputOption(Output.List, "b", "2", context, false);
            AddOutputOption(Output.List, "c", "3", context, false);

            return Task.CompletedTask;
        }

        /// <summary>
        /// OutputFields reads and writes the integration's own list, so edits in the property grid
        /// change the integration directly.
        /// </summary>
        public class DropDownPrefillPropertyGridObject : PropertyGridObjectBase<DropDownPrefill>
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
