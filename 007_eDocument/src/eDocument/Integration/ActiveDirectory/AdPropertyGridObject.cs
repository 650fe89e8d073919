/*
 * Exposes the output-field list of an ActiveDirectoryPrefill in a property grid under the AD
 * category, edited with an OutputFieldEditor over AdOutput. Reads and writes pass straight through
 * to the wrapped prefill's OutputFields.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using eDocument.Controls;

namespace eDocument.Integration.ActiveDirectory
{ 
    public class AdPropertyGridObject : PropertyGridObjectBase<ActiveDirectoryPrefill>
    {
 
        [System.ComponentModel.Category("AD")]
        [System.ComponentModel.Description("Felter som skal preutfylles.")]
        [System.ComponentModel.Editor(typeof(Prefill.OutputFieldEditor<AdOutput>), typeof(UITypeEditor))]
        public List<PrefillIntegrationOutputField<AdOutput>> OutputFields { get => PrefillIntegration.OutputFields; set => PrefillIntegration.OutputFields = value; }

    }
}
