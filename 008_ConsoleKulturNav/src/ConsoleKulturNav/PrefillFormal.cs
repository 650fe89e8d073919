/*
 * Fills the Formal output with options taken from the registry API's narrower-concept lists,
 * driven by two inputs. Trigger clears earlier options and reads the AnleggsType and Objekt
 * values. For each value, PrefillHelper.GetArrayJson lists the concept's narrower children, and
 * children that match fixed ids are passed to AddOutput. AddOutput fetches each child's own
 * narrower list and adds every entry as an option. The two branches run independently, so options
 * from both inputs add up in one list, and PrefillFormalPropertyGridObject exposes the input and
 * output field lists to the form designer.
 */
using eDocument.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using eDocument.KulturNav;
using eDocument.Integration.Prefill;

namespace ConsoleKulturNav
{
    [Serializable]
    [CustomField("PrefillFormål", typeof(PrefillFormalPropertyGridObject))]
    public class PrefillFormal : MultipleInputPrefillIntegrationBase<PrefillFormal.Input, PrefillFormal.Output>
    {
        public override Task Trigger(PrefillIntegrationContext context)
        {
            // Old options are removed first, so each trigger rebuilds the list from the current
            // input values instead of adding to the previous run's options.
            ClearOutputValues(context);
            // AnleggsType is read while ContainerIdentificator is null. The saved value is
            // restored before Objekt is read, so only the AnleggsType lookup sees the cleared
            // identifier.
            var originalContainerIdentifier = context.ContainerIdentificator;
            context.ContainerIdentificator = null;
            string anleggsinputValue = GetInputValue(PrefillFormal.Input.AnleggsType, context);
            context.ContainerIdentificator = originalContainerIdentifier;
            string inputValue = GetInputValue(PrefillFormal.Input.Objekt, context);
            // A null value means there is nothing to look up, and this branch is skipped.
            if (anleggsinputValue != null)
            {
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                // Holds the narrower concepts of the selected value. It is null when the response
                // has no such array.
                var arrayjson = PrefillHelper.GetArrayJson(anleggsinputValue, client);
                if (arrayjson != null)
                {
                    foreach (var nObject in arrayjson)
                    {
                        var nObjectId = nObject["value"].ToString();
                        // There is no break, so every matching child in the list is passed to
                        // AddOutput, and a repeated id would add its options again.
                        if (string.CompareOrdinal(nObjectId, "0b30b6fd-679f-48d8-956f-bbecd02cac68") == 0)
                        {
                            AddOutput(context, nObjectId, client);
                        }
                    }
                }
            }
            if (inputValue != null)
            {
              
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                // The same client and its Accept header serve every lookup in this branch,
                // including the nested ones.
                var arrayjson = PrefillHelper.GetArrayJson(inputValue, client);
                if (arrayjson != null)
                {
                    foreach (var nObject in arrayjson)
                    {
                        var nObjectId = nObject["value"].ToString();
                        // The first child that matches one of the four ids below has its narrower
                        // concepts added, and the scan then ends. Example: for children [A, B, C],
                        // where B is the first id and C the second, A is skipped, B's children
                        // become options and C is never checked.
                        if (string.CompareOrdinal(nObjectId, "b9c33742-ad1c-45eb-b254-cd40a6d83af3") == 0)
                        {
                            AddOutput(context, nObjectId, client);
                            break;
                            
                        }else  if (string.CompareOrdinal(nObjectId, "7cc7218f-45ad-4af0-a889-1929270286df") == 0)
                        {
                            AddOutput(context, nObjectId, client);
                            break;

                        }else  if (string.CompareOrdinal(nObjectId, "2c7a16c7-0dd2-499e-9394-2cba0d8c0bd9") == 0)
                        {
                            AddOutput(context, nObjectId, client);
                            break;

                        }else  if (string.CompareOrdinal(nObjectId, "a29994bc-7af5-452a-b1f0-ef2e7a71489d") == 0)
                        {
                            AddOutput(context, nObjectId, client);
                            break;

                        }
                        else  if (string.CompareOrdinal(nObjectId, "49154475-c17c-4511-a750-2e5572606a01") == 0)
                        {
                            // This id adds no options of its own. Its narrower list is fetched,
                            // and only the child matching the id below is expanded through
                            // AddOutput. The outer scan then continues.
                            var innerJson = PrefillHelper.GetArrayJson(nObjectId, client);
                            if (innerJson == null)
                            {
                                // A missing narrower list moves on to the next outer child instead
                                // of ending the loop.
                                continue;
                            }
                            foreach (var innerObject in innerJson)
                            {
                                nObjectId = innerObject["value"].ToString();
                                if (nObjectId == "d2039d6f-7568-4aa4-9702-738415696b28")
                                {
                                    AddOutput(context, nObjectId, client);
                                }
                            }
                        }

                        
                    }
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Fetches the narrower list of id and adds each entry as a Formal option, with the
        /// Norwegian display value as text and the concept id as value. A null list adds nothing.
        /// </summary>
        private void AddOutput(PrefillIntegrationContext context, string id, HttpClient client)
        {
            var innerJson = PrefillHelper.GetArrayJson(id, client);
            if (innerJson != null)
            {

                foreach (var innerObject in innerJson)
                {
                    id = innerObject["value"].ToString();
                    // Each entry must carry displayValue.no, because a missing key makes the
                    // chained indexer throw.
                    var displayValue = innerObject["displayValue"]["no"].ToString();
                    AddOutputOption(Output.Formal, displayValue, id, context, true);
                }
            }
        }

        /// <summary>
        /// Keys that the designer maps to form fields. Trigger reads both of them.
        /// </summary>
        public enum Input
        {
            AnleggsType,
            Objekt
        }

        public enum Output
        {
            Formal
        }
    }

    /// <summary>
    /// Design-time view of PrefillFormal. Each property passes straight through to the
    /// integration's own lists, so edits in the property grid change the integration itself.
    /// </summary>
    public sealed class PrefillFormalPropertyGridObject : PropertyGridObjectBase<PrefillFormal>
    {
        [Category("Preutfylling")]
        [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
        [Editor(typeof(MultipleSourceFieldEditor<PrefillFormal.Input>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationInputField<PrefillFormal.Input>> InputFields
        {
            get
            {
                var inputFields = base.PrefillIntegration.InputFields;
                return inputFields;
            }
            set
            {
                base.PrefillIntegration.InputFields = value;
            }
        }

        [Category("Preutfylling")]
        [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
        [Editor(typeof(OutputFieldEditor<PrefillFormal.Output>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationOutputField<PrefillFormal.Output>> OutputFields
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
