/*
 * Shows an AzureADPrefill's output fields in a property grid under the AzureAD category, edited
 * with an OutputFieldEditor over AzureADOutput. The property reads and writes the wrapped
 * prefill's own list, so edits change the prefill directly.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Integration.Prefill;

namespace eDocument.Integration.AzureAD
{
    public sealed class AzureADPropertyGridObject : PropertyGridObjectBase<AzureADPrefill>
    {
        [System.ComponentModel.Category("AzureAD")]
        [System.ComponentModel.Description("Felter som skal preutfylles.")]
        [System.ComponentModel.Editor(typeof(OutputFieldEditor<AzureADPrefill.AzureADOutput>), typeof(UITypeEditor))]
        public List<PrefillIntegrationOutputField<AzureADPrefill.AzureADOutput>> OutputFields
        {
            get => PrefillIntegration.OutputFields;
            set => PrefillIntegration.OutputFields = value;
        }
    }
}
