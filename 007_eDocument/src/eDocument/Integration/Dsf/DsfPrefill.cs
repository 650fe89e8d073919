using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Controls;
using eDocument.Integration.Dsf.Freg;
using eDocument.Integration.Prefill;
using Result = eDocument.Integration.Dsf.Model.Result;

namespace eDocument.Integration.Dsf
{
    /// <summary>
    /// Fills in a person's details from the national population register (through the Freg
    /// service the server registers) from the social security number in the trigger field. Each
    /// output takes the detail of its own name; SivilstandKode2Eller6 is "Ja" for the marital
    /// status codes 2 and 6 (married, registered partner), otherwise "Nei". Customers need the
    /// dsf, freg or utenHjemmel module (the server's licence handler checks it).
    /// </summary>
    [Serializable]
    [CustomField("Folkeregisteret", typeof(DsfPrefillPropertyGridObject))]
    public sealed class DsfPrefill : SingleInputPrefillIntegrationBase<Output>
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(DsfPrefill).FullName);

        /// <summary>
        /// Also look the spouse up (for EktefelleFødselsnummer).
        /// </summary>
        public bool InkluderEktefelle { get; set; }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            // Outputs are cleared first, so a blank or failed lookup leaves the fields empty.
            ClearOutputValues(context);
            string socialSecurityNumber = GetInputValue(context)?.Replace(" ", string.Empty);
            if (string.IsNullOrEmpty(socialSecurityNumber))
                return;
            try
            {
                IDsfService service = context.DependencyContainer.Resolve<IFregService>();
                Result result = await service.HentDetaljer(socialSecurityNumber, InkluderEktefelle, context.Consumer).ConfigureAwait(false);
                if (result == null)
                    return;
                if (!string.IsNullOrEmpty(result.Message))
                    Log.Warn(result.Message);
                foreach (Output output in (Output[])Enum.GetValues(typeof(Output)))
                {
                    string value = output == global::eDocument.Integration.Dsf.Output.SivilstandKode2Eller6
                        ? (result.SivilstandKode == "2" || result.SivilstandKode == "6" ? "Ja" : "Nei")
                        : typeof(Result).GetProperty(output.ToString(), BindingFlags.Public | BindingFlags.Instance)?.GetValue(result) as string;
                    if (value != null)
                        SetOutputValue(output, value, context);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }

    /// <summary>
    /// Designer settings of the population register prefill; each reads and writes the prefill.
    /// </summary>
    public class DsfPrefillPropertyGridObject : PropertyGridObjectBase<DsfPrefill>
    {
        [Category("Folkeregisteret")]
        [Description("Feltet som utløser preutfylling, altså fødselsnummer.")]
        [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
        public object FieldToListenTo
        {
            get { return PrefillIntegration.InputField; }
            set { PrefillIntegration.InputField = value as IInput; }
        }

        [Category("Folkeregisteret")]
        [Description("Hent også ektefelle.")]
        public bool InkluderEktefelle
        {
            get { return PrefillIntegration.InkluderEktefelle; }
            set { PrefillIntegration.InkluderEktefelle = value; }
        }

        [Category("Folkeregisteret")]
        [Description("Felter som skal preutfylles, og med hvilke data.")]
        [Editor(typeof(OutputFieldEditor<Output>), typeof(UITypeEditor))]
        public List<PrefillIntegrationOutputField<Output>> OutputFields
        {
            get { return PrefillIntegration.OutputFields; }
            set { PrefillIntegration.OutputFields = value; }
        }
    }
}
