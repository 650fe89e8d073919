/*
 * Fills the AnleggsObjekt output with options taken from the value of a lookup field. Validation
 * modes return at once. At PreFillSetup and ValueChange, Trigger first clears outputs in every row
 * of the document's one SectionGroup and on the integration itself; in other modes the new options
 * are added to the existing ones. After fetching the input's JSON array, a fixed input or child id
 * decides which options are added. That can be the first child itself, every grandchild through
 * AddOutput, or one filtered grandchild. Although Output declares six members, only AnleggsObjekt
 * receives options.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Linq;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Integration.Prefill;
using Newtonsoft.Json.Linq;
using eDocument.KulturNav;

namespace ConsoleKulturNav
{
    [Serializable]
    [CustomField("PrefillObjekt", typeof(PrefillObjekt.PrefillObjektPropertyGridObject))]

    public class PrefillObjekt : SingleInputPrefillIntegrationBase<PrefillObjekt.Output>
    {
        public sealed class PrefillObjektPropertyGridObject : PropertyGridObjectBase<PrefillObjekt>
        {
            [System.ComponentModel.Category("Preutfylling")]
            [System.ComponentModel.Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]

            [System.ComponentModel.Editor(typeof(SingleSourceFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public object FieldToListenTo
            {
                get { return PrefillIntegration.InputField; }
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
            //Denne sjekken sier at logikk ikke skal opp hvis dokumentet ikke er underveis i instansiering
            if ((context.ExecutionMode == ExecutionMode.Validate) ||
                (context.ExecutionMode == ExecutionMode.ValidateAndClose))
                return System.Threading.Tasks.Task.CompletedTask;
            
            // Old options are removed at PreFillSetup and when the lookup field changes. Both the
            // per-row group outputs and this integration's own outputs are cleared. In the other
            // modes (a new row), new options are added to whatever is already there.
            if (context.ExecutionMode == ExecutionMode.PreFillSetup || context.ExecutionMode == ExecutionMode.ValueChange)
            {
                ClearObjectOutput(context);
                this.ClearOutputValues(context);
            }
                

            // A null input skips every fetch, so after clearing at setup or value change the
            // options stay empty.
            string input = this.GetInputValue(context);
            if (input != null)
            {
                // One client with a JSON Accept header serves both the top-level fetch and any
                // nested fetch, including the one made in AddOutput.
                var client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");

                var children = PrefillHelper.GetArrayJson(input, client);
                if (children != null)
                {
                    foreach (var child in children)
                    {
                        string subChildValue = child["value"].ToString();
                        string displayValue = child["displayValue"]["no"].ToString();

                        // This comparison tests the input, not the child. For that one input
                        // value, the first child becomes the only option and the loop ends. An
                        // empty array adds nothing.
                        if (string.CompareOrdinal(input, "23ee1e77-9519-4563-b9b1-b2bd73590689") == 0)
                        {
                            AddOutputOption(Output.AnleggsObjekt, displayValue, subChildValue, context, true);
                            break;
                        }

                        // The remaining checks compare each child's value. The first matching id
                        // stops the scan because every branch ends with break.
                        if (string.CompareOrdinal(subChildValue, "3b15df9b-034f-4901-aa7b-6a946cf87355") == 0)
                        {
                            AddOutput(context, subChildValue, client);
                            break;
                        }
                        if (string.CompareOrdinal(subChildValue, "994871af-f7e5-47ec-a587-6d0d12bf9316") == 0)
                        {
                            // Unlike AddOutput, this branch adds a grandchild only when its value
                            // equals one fixed id. If none match, or the array is null, no option
                            // is added.
                            var children2 = PrefillHelper.GetArrayJson(subChildValue, client);
                            if (children2 != null)
                            {
                                foreach (var child2 in children2)
                                {
                                    subChildValue = child2["value"].ToString();
                                    displayValue = child2["displayValue"]["no"].ToString();
                                    if (string.CompareOrdinal(subChildValue, "c05512d5-5d03-4b3b-8d13-6b07f466e974") == 0)
                                    {
                                        AddOutputOption(Output.AnleggsObjekt, displayValue, subChildValue, context, true);
                                    }
                                }
                            }

                            // The scan stops here even when children2 is null or nothing matched,
                            // so later children are never examined.
                            break;

                        }
                        if (string.CompareOrdinal(subChildValue, "90ba8442-27b0-44a1-81cf-1828648453b0") == 0)
                        {
                            AddOutput(context, subChildValue, client);
                            break;
                        }
                    }
                }

            }


            return System.Threading.Tasks.Task.CompletedTask;
        }
        /// <summary>
        /// Clears the output values of every group row. LINQ Single throws unless exactly one
        /// section has the exact type SectionGroup, because subclasses fail the GetType check. The
        /// "as" cast can't yield null, since the type was already checked exactly. Each row is
        /// wrapped in a FieldIdentificator and cleared against context.Model.
        /// </summary>
        private void ClearObjectOutput(PrefillIntegrationContext context)
        {
            var priroro = this.ParentEDocument;
            var generalSection = priroro.GetAllSections().Single(s => s.GetType() == typeof(SectionGroup)) as SectionGroup;
            var children = generalSection.GetGroupRows(context.Model, null);
            foreach (var child in children)
            {
                ClearOutputValues(new FieldIdentificator(child), context.Model);
            }
        }
        /// <summary>
        /// Fetches the array for id and adds every entry as an AnleggsObjekt option, with "value"
        /// as the option value and displayValue "no" as its text. The id parameter is reused for
        /// each entry, and a null array adds nothing.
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
                    AddOutputOption(Output.AnleggsObjekt, displayValue, id, context, true);
                }
            }
        }

        //Desse må matche vedleagt regneark for felter som skal fylles med preutfylt data
        public enum Output
        {
            /// <summary>
            /// Trigger and AddOutput only ever add options to this member.
            /// </summary>
            AnleggsObjekt,
            ObjektType,
            Formål,
            UnderliggendeObjektType,
            Element,
            Funksjon
        }
    }
}
