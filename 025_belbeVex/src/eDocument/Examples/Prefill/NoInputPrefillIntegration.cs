/*
 * Writes two outputs with no input field, optionally after a configured delay. When the model has
 * a submitting user's username, Output1 gets that username and Output2 gets the reference number.
 * Otherwise both get a fixed prefix plus a fresh GUID. The property grid object exposes
 * DelaySeconds and the output mapping under one category.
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
    [CustomField("NoInputPrefill", typeof(NoInputPrefillIntegrationPropertyGridObject))]
    public class NoInputPrefillIntegration : NoInputPrefillIntegrationBase<NoInputPrefillIntegration.OutputValues>
    {
        public enum OutputValues
        {
            Output1,
            Output2
        }

        public int? DelaySeconds { get; set; }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            // Null skips the wait; a value of 3 holds the prefill for three seconds before any
            // output is written.
            if (DelaySeconds != null)
                await Task.Delay(TimeSpan.FromSeconds(DelaySeconds.Value));

            // Null and empty usernames both take the GUID branch.
            if (string.IsNullOrEmpty(context.Model.SubmituserUsername))
            {
                // Each call makes a new GUID, so the two outputs differ from each other and change
                // on every trigger.
                SetOutputValue(OutputValues.Output1, "out 1 " + Guid.NewGuid(), context);
                SetOutputValue(OutputValues.Output2, "out 2 " + Guid.NewGuid(), context);
            }
            else
            {
                SetOutputValue(OutputValues.Output1, context.Model.SubmituserUsername, context);
                SetOutputValue(OutputValues.Output2, context.Model.ReferenceNumber, context);
            }
        }

        public sealed class NoInputPrefillIntegrationPropertyGridObject : PropertyGridObjectBase<NoInputPrefillIntegration>
        {
            [Category("Preutfylling")]
            public int? DelaySeconds
            {
                // Reads and writes the integration's own setting, so a change in the grid applies
                // to the next trigger.
                get => PrefillIntegration.DelaySeconds;
                set => PrefillIntegration.DelaySeconds = value;
            }

            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<OutputValues>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<OutputValues>> OutputFields
            {
                get => PrefillIntegration.OutputFields;
                set => PrefillIntegration.OutputFields = value;
            }
        }
    }
}
