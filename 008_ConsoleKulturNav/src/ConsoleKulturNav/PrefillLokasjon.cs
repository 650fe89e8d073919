/*
 * Fills the Lokasjon output from one input field. PrefillHelper.GetArrayJson lists the input's
 * narrower concepts, and the child matching a fixed id is looked up in turn; that child's narrower
 * concepts become the options. PrefillLokasjonPropertyGridObject lets the designer pick the input
 * field and the output mapping.
 */
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.KulturNav;
using System;
using System.Collections.Generic;
using eDocument.Integration.Prefill;

namespace ConsoleKulturNav
{
    [Serializable]
    [CustomField("PrefillLokasjon", typeof(PrefillLokasjonPropertyGridObject))]
    public class PrefillLokasjon : SingleInputPrefillIntegrationBase<PrefillLokasjon.Output>
    {
        public override Task Trigger(PrefillIntegrationContext context)
        {
            // This runs before the null check, so clearing the input also clears the options.
            ClearOutputValues(context);
            string inputValue = GetInputValue(context);
            if (inputValue != null)
            {
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                var arrayjson = PrefillHelper.GetArrayJson(inputValue, client);
                if (arrayjson != null)
                {
                    foreach (var nObject in arrayjson)
                    {
                        var nObjectId = nObject["value"].ToString();
                        // Only this child is expanded and the others are ignored. No break
                        // follows, so a repeated match would add its options twice.
                        if (string.CompareOrdinal(nObjectId, "e08fd4ed-21ae-45b0-bbaa-784f33494d0c") == 0)
                        {
                            var innerJson = PrefillHelper.GetArrayJson(nObjectId, client);
                            // A missing narrower list yields no options.
                            if (innerJson == null) continue;
                            foreach (var innerObject in innerJson)
                            {
                                nObjectId = innerObject["value"].ToString();
                                var displayValue = innerObject["displayValue"]["no"].ToString();
                                // The text is the Norwegian display value and the value is the
                                // concept id; an entry without displayValue.no throws.
                                AddOutputOption(Output.Lokasjon, displayValue, nObjectId, context, true);
                            }
                        }
                    }
                }
            }

            return Task.CompletedTask;
        }

        public enum Output
        {
            Lokasjon
        }
    }

    public sealed class PrefillLokasjonPropertyGridObject : PropertyGridObjectBase<PrefillLokasjon>
    {
        [Category("Preutfylling")]
        [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
        [Editor(typeof(SingleSourceFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object FieldToListenTo
        {
            get
            {
                return base.PrefillIntegration.InputField;
            }
            set
            {
                // Any value that is not an IInput ends up as null.
                base.PrefillIntegration.InputField = value as IInput;
            }
        }

        [Category("Preutfylling")]
        [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
        [Editor(typeof(OutputFieldEditor<PrefillLokasjon.Output>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationOutputField<PrefillLokasjon.Output>> OutputFields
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
