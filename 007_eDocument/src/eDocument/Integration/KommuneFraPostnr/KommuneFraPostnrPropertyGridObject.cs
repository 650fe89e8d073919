/*
 * Exposes the settings of the KommuneFraPostnr prefill integration in a property grid: the input
 * field that triggers the prefill and the list of output fields to fill. Both properties read and
 * write straight through to the PrefillIntegration object from the base class, and they open in
 * the attached custom editors. The Category attribute groups the two properties under one heading
 * in the grid.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Integration.Prefill;

namespace eDocument.Integration.KommuneFraPostnr
{
    public class KommuneFraPostnrPropertyGridObject : PropertyGridObjectBase<KommuneFraPostnr>
    {
        [Category("Finn kommune fra postnr")]
        [Description("Feltet som utløser preutfylling, altså postnummer.")]
        [System.ComponentModel.Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
        public object InputField
        {
            get { return PrefillIntegration.InputField; }
            // The "as" cast stores null when the value does not implement IInput, which clears the
            // input field.
            set { PrefillIntegration.InputField = value as IInput; }
        }

        [Category("Finn kommune fra postnr")]
        [Description("Felter som skal preutfylles, og med hvilke data.")]
        [System.ComponentModel.Editor(typeof(OutputFieldEditor<Output>), typeof(UITypeEditor))]
        public List<PrefillIntegrationOutputField<Output>> OutputFields
        {
            get { return PrefillIntegration.OutputFields; }
            set { PrefillIntegration.OutputFields = value; }
        }
    }
}
