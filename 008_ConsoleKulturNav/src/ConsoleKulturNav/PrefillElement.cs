/*
 * Builds the options of the Element output from the value of a lookup field. Trigger clears the
 * earlier options and fetches the JSON array for the input value with PrefillHelper.GetArrayJson.
 * It then scans the entries for a few fixed value ids. When an id matches, AddOutput fetches that
 * id's own array and adds each entry as an option. The nested property-grid class lets the
 * designer set the input field and the output mapping, and both are stored directly on the
 * integration.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using eDocument.Controls;
using eDocument.Integration.Prefill;
using Newtonsoft.Json.Linq;
using eDocument.KulturNav;

namespace ConsoleKulturNav
{
    [Serializable]
    [CustomField("PrefillElement", typeof(PrefillElement.PrefillElementPropertyGridObject))]

    public class PrefillElement : SingleInputPrefillIntegrationBase<PrefillElement.Output>
    {
        /// <summary>
        /// With a single member, every option this class adds lands on Element.
        /// </summary>
        public enum Output
        {
            Element
        }

        /// <summary>
        /// Both properties read and write straight through to PrefillIntegration, so changes made
        /// in the property grid change the integration's own state.
        /// </summary>
        public sealed class PrefillElementPropertyGridObject : PropertyGridObjectBase<PrefillElement>
        {
            [System.ComponentModel.Category("Preutfylling")]
            [System.ComponentModel.Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]

            [System.ComponentModel.Editor(typeof(SingleSourceFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public object FieldToListenTo
            {
                get { return PrefillIntegration.InputField; }
                // Because of the "as IInput" cast, assigning any object that is not an IInput sets
                // InputField to null.
                set { PrefillIntegration.InputField = value as IInput; }
            }

            [System.ComponentModel.Category("Preutfylling")]
            [System.ComponentModel.Description("Angir hvilke felter som skal preutfylles og med hvilke data")]

            [System.ComponentModel.Editor(typeof(OutputFieldEditor<Output>), typeof(System.Drawing.Design.UITypeEditor))]
            public List<PrefillIntegrationOutputField<Output>> OutputFields
            {
                get { return PrefillIntegration.OutputFields; }
                set { PrefillIntegration.OutputFields = value; }
            }
        }
        public override System.Threading.Tasks.Task Trigger(PrefillIntegrationContext context)
        {
            // Clearing runs before the input check, so a null lookup value still leaves the
            // outputs empty rather than holding options from an earlier value.
            this.ClearOutputValues(context);

            string input = this.GetInputValue(context);
            if (input != null)
            {
                // The same client is passed on to AddOutput, so both the first and the second
                // fetch send the JSON Accept header.
                var client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");

                var children = PrefillHelper.GetArrayJson(input, client);
                if (children != null)
                {
                    foreach (var child in children)
                    {
                        string subChildValue = child["value"].ToString();
                        string displayValue = child["displayValue"]["no"].ToString();

                        // The first three ids end the scan once matched, so only that id's
                        // children are added. The fourth id has no break, so scanning goes on. For
                        // example, entries [fourth id, first id] add both groups of children.
                        if (string.CompareOrdinal(subChildValue, "57ab87ab-cc2b-4b12-a800-39ac2e6bfca9") == 0)
                        {
                            AddOutput(context, subChildValue, client);
                            break;
                        }
                        if (string.CompareOrdinal(subChildValue, "ffe89f50-f6e6-41d0-8e3d-c086e03baa8e") == 0)
                        {
                            AddOutput(context, subChildValue, client);
                            break;
                        }
                        if (string.CompareOrdinal(subChildValue, "f3a1f493-8f22-466f-a062-8e079a651b6f") == 0)
                        {
                            AddOutput(context, subChildValue, client);
                            break;
                        }
                        if (string.CompareOrdinal(subChildValue, "3194a6e2-6da3-4096-b6b4-23f236a414a9") == 0)
                        {
                            AddOutput(context, subChildValue, client);
                        }
                    }
                }

            }

            // All the work above runs synchronously, so the method returns an already completed
            // task.
            return System.Threading.Tasks.Task.CompletedTask;
        }
        /// <summary>
        /// Fetches the array for id and adds one Element option per entry, using "value" as the
        /// option value and displayValue "no" as its text. The id parameter is overwritten on each
        /// pass, and a null array adds nothing.
        /// </summary>
        private void AddOutput(PrefillIntegrationContext context, string id, HttpClient client)
        {
            var children2 = PrefillHelper.GetArrayJson(id, client);
            if (children2 != null)
            {
                foreach (var child in children2)
                {
                    id = child["value"].ToString();
                    var displayValue = child["displayValue"]["no"].ToString();
                    AddOutputOption(Output.Element, displayValue, id, context, true);
                }
            }
        }
    }
}
