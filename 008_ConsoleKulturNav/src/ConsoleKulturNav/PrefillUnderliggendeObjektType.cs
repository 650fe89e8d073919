/*
 * Fills UnderliggendeObjektType with every narrower concept of the single input value, without
 * filtering by id. PrefillHelper.GetArrayJson supplies the list, and the property grid class
 * exposes the input field and the output mapping to the designer.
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
	[CustomField("PrefillUnderliggendeObjektType", typeof(PrefillUnderliggendeObjektTypePropertyGridObject))]
	public class PrefillUnderliggendeObjektType : SingleInputPrefillIntegrationBase<PrefillUnderliggendeObjektType.Output>
	{
		public override Task Trigger(PrefillIntegrationContext context)
        {
            // Clearing runs even when the input is null, so an empty input leaves no options.
            ClearOutputValues(context);
            string inputValue = GetInputValue(context);
            if (inputValue != null)
            {
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                // A null list, which occurs when the concept has no narrower array, adds no
                // options.
                var arrayjson = PrefillHelper.GetArrayJson(inputValue, client);
                if (arrayjson != null)
                {
                    foreach (var nObject in arrayjson)
                    {
                        var nObjectId = nObject["value"].ToString();
                        var nObjectString = nObject["displayValue"]["no"].ToString();
                        // Each child is added in the order the API returns it, with the Norwegian
                        // display value as text and the id as value. A child without
                        // displayValue.no throws.
                        AddOutputOption(Output.UnderliggendeObjektType, nObjectString, nObjectId, context, true);
                    }
                }
            }

            return Task.CompletedTask;
        }

		public enum Output
		{
			UnderliggendeObjektType
		}
	}
    public sealed class PrefillUnderliggendeObjektTypePropertyGridObject : PropertyGridObjectBase<PrefillUnderliggendeObjektType>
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
                // Values that are not IInput become null.
                base.PrefillIntegration.InputField = value as IInput;
            }
        }

        [Category("Preutfylling")]
        [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
        [Editor(typeof(OutputFieldEditor<PrefillUnderliggendeObjektType.Output>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationOutputField<PrefillUnderliggendeObjektType.Output>> OutputFields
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
