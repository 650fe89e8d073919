/*
 * Builds ObjektType options from the narrower concepts of the Objekt input, choosing what to do
 * for each child by fixed ids. The base type allows two inputs, but only Objekt is read. Children
 * with known ids are expanded through AddOutPut, which lists their narrower concepts, and one id
 * is expanded two levels deep. When the input itself equals one particular id, the remaining
 * children are offered directly. PrefillObjektTypePropertyGridObject exposes both input slots and
 * the output mapping to the designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.KulturNav;
using eDocument.Integration.Prefill;

namespace ConsoleKulturNav
{
    [Serializable]
	[CustomField("PrefillObjektType", typeof(PrefillObjektTypePropertyGridObject))]
	public class PrefillObjektType : MultipleInputPrefillIntegrationBase<PrefillObjektType.Input, PrefillObjektType.Output>
	{
	    public override Task Trigger(PrefillIntegrationContext context)
	    {
	        ClearOutputValues(context);
	        // AnleggsType is declared as an input but is not read here.
	        string inputValue = GetInputValue(PrefillObjektType.Input.Objekt, context);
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
                        var nObjectString = nObject["displayValue"]["no"].ToString();
                        // This child is not offered itself. Its narrower list is searched for one
                        // id, and that id's own children are added. The outer scan then ends, as
                        // it also does when the inner list is missing.
                        if (string.CompareOrdinal(nObjectId, "49154475-c17c-4511-a750-2e5572606a01") == 0)
                        {
                            var innerJson = PrefillHelper.GetArrayJson(nObjectId, client);
                            // A missing narrower list adds no options.
                            if (innerJson == null)
                                break;
                            foreach (var innerObject in innerJson)
                            {
                                nObjectId = innerObject["value"].ToString();
                                if (string.CompareOrdinal(nObjectId, "7003e33f-dc6d-4659-932e-6c334164d938") == 0)
                                {
                                    AddOutPut(context, nObjectId, client);
                                }
                            }
                            
                            break;
                        }
                        else if (string.CompareOrdinal(nObjectId, "70f23ee9-9f7a-431c-94c5-04db2717c4f7") == 0)
                        {
                            // A match for this id adds its children, and the scan continues.
                            AddOutPut(context, nObjectId, client);
                        }
                        else if (string.CompareOrdinal(nObjectId, "5882f5fe-a075-441b-bf1c-c673454da246") == 0)
                        {
                            // A match for this id adds its children and ends the scan, so later
                            // children are not checked.
                            AddOutPut(context, nObjectId, client);
                            break;
                        }
                        else if (string.CompareOrdinal(inputValue, "c05512d5-5d03-4b3b-8d13-6b07f466e974") == 0)
                        {
                            // This branch tests the input, not the child. When the input equals
                            // this id, each child not caught by an earlier branch is offered
                            // directly with its own display text and id. Example: for children [P,
                            // Q] where neither matches an earlier id, both P and Q become options.
                            AddOutputOption(Output.ObjektType, nObjectString, nObjectId, context,true);
                        }
                    }
                }
            }

            return Task.CompletedTask;
        }

	    /// <summary>
	    /// Adds the narrower list of id as ObjektType options, but lowercases each stored id, so
	    /// the values are lowercase whatever case the API returns.
	    /// </summary>
	    private void AddOutPut(PrefillIntegrationContext context, string id, HttpClient client)
	    {
            var innerJson = PrefillHelper.GetArrayJson(id, client);
            if (innerJson != null)
            {

                foreach (var innerObject in innerJson)
                {
                    id = innerObject["value"].ToString().ToLower();
                    var displayValue = innerObject["displayValue"]["no"].ToString();
                    AddOutputOption(Output.ObjektType, displayValue, id, context, true);
                }
            }
        }

        public enum Input
        {
            AnleggsType,
            Objekt
        }

        public enum Output
        {
            ObjektType
        }
    }

    public sealed class PrefillObjektTypePropertyGridObject : PropertyGridObjectBase<PrefillObjektType>
    {
        [Category("Preutfylling")]
        [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
        [Editor(typeof(MultipleSourceFieldEditor<PrefillObjektType.Input>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationInputField<PrefillObjektType.Input>> InputFields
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
        [Editor(typeof(OutputFieldEditor<PrefillObjektType.Output>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationOutputField<PrefillObjektType.Output>> OutputFields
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
