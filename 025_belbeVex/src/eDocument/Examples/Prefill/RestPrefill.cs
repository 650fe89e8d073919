/*
 * Looks up a person through an HTTP GET and copies the first and last names from the JSON reply
 * into two outputs. Trigger builds a client per call from RestUrl and uses the input field's value
 * as the relative path. It parses the reply as a JSON object and writes the two fields.
 * RestPrefillProperties maps the input and outputs in the designer, and SourceFieldEditor is the
 * modal editor used to choose the input field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Logging;
using eDocument.Controls;
using JetBrains.Annotations;
using eDocument.DOM;
using eDocument.Integration.Prefill;
using Newtonsoft.Json.Linq;

namespace eDocument.Examples.Prefill
{
    [Serializable]
    [CustomField("Rest API", typeof(RestPrefillProperties))]
    public class RestPrefill : SingleInputPrefillIntegrationBase<RestPrefill.PrefillOutput>
    {
        private static readonly ILog Log = LogManager.GetLogger<RestPrefill>();

        public enum PrefillOutput
        {
            Firstname = 1,
            Lastname = 2,
        }

        /// <summary>
        /// Base address for lookups. When it is null or whitespace, a placeholder address is used
        /// instead.
        /// </summary>
        public string RestUrl { get; set; }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            // A new client is created for each trigger and disposed when the lookup finishes.
            using (var httpClient = new HttpClient())
            {
                httpClient.BaseAddress = new Uri((!string.IsNullOrWhiteSpace(RestUrl) ? RestUrl : "https://your.rest.api/some-path").TrimEnd('/') + "/");
                httpClient.DefaultRequestHeaders.Add("X-Requested-By", "eDocument");

                var lookupValue = GetInputValue(context);
                // GetStringAsync throws HttpRequestException on a non-success status, and
                // JObject.Parse throws when the body is not a JSON object; neither exception is
                // caught here.
                string response = await httpClient.GetStringAsync(lookupValue);

                var responseJson = JObject.Parse(response);

                // The indented dump is only built when debug logging is on.
                if (Log.IsDebugEnabled)
                    Log.Debug($"Response for {httpClient.BaseAddress}{lookupValue}: \n{responseJson.ToString(Newtonsoft.Json.Formatting.Indented)}");

                // A missing key yields null through the null-conditional operators instead of
                // throwing.
                SetOutputValue(PrefillOutput.Firstname, responseJson?["firstName"]?.ToString(), context);
                SetOutputValue(PrefillOutput.Lastname, responseJson?["lastName"]?.ToString(), context);
            }
        }

        public class RestPrefillProperties : PropertyGridObjectBase<RestPrefill>
        {
            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(SourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get => PrefillIntegration.InputField;
                // Anything that is not an IInput is stored as null through the as cast.
                set => PrefillIntegration.InputField = value as IInput;
            }

            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<PrefillOutput>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<PrefillOutput>> OutputFields
            {
                get => PrefillIntegration.OutputFields;
                set => PrefillIntegration.OutputFields = value;
            }
        }
    }

    public sealed class SourceFieldEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show a button that opens the dialog in EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        [CanBeNull]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, [CanBeNull] object value)
        {
            // The grid object being edited supplies the Field that owns this setting. The dialog
            // receives the current value and that field, and whichever field is focused when it
            // closes becomes the new value.
            var propertyGridObject = context.Instance as IPropertyGridObject;

            var field = propertyGridObject.CoreObject as Field;
            Section section = field.Parent;

            var chooseForm = new SingleSourceFieldChooseForm((Field)value, field);
            chooseForm.ShowDialog();

            return chooseForm.FocusedField;
        }
    }
}
