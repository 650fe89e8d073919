using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Controls;
using eDocument.Integration.Dsf.Freg;
using eDocument.Integration.Dsf.Model;
using eDocument.Integration.Prefill;
using Result = eDocument.Integration.Dsf.Model.Result;

namespace eDocument.Integration.Dsf
{
    /// <summary>
    /// Fills a repeating table (the Barn output) with a person's children from the national
    /// population register, one row a child, from the social security number in the trigger field.
    /// Familie67 is "Ja" when the register gives the family that flag, otherwise "Nei". Customers
    /// need the dsf, freg or utenHjemmel module (the server's licence handler checks it).
    /// </summary>
    [Serializable]
    [CustomField("Folkeregisteret barn", typeof(DsfBarnPrefillPropertyGridObject))]
    public sealed class DsfBarnPrefill : SingleInputPrefillIntegrationBase<BarnOutput>
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(DsfBarnPrefill).FullName);

        private int _maksAlder = 18;

        /// <summary>
        /// Only children shared with the spouse.
        /// </summary>
        public bool FellesBarnMedEktefelle { get; set; }

        /// <summary>
        /// Oldest age of the children taken.
        /// </summary>
        public int MaksAlder
        {
            get { return _maksAlder; }
            set { _maksAlder = value; }
        }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            // Outputs are cleared first, so a blank or failed lookup leaves the table empty.
            ClearOutputValues(context);
            string socialSecurityNumber = GetInputValue(context)?.Replace(" ", string.Empty);
            if (string.IsNullOrEmpty(socialSecurityNumber))
                return;
            try
            {
                IDsfService service = context.DependencyContainer.Resolve<IFregService>();
                Result result = await service.HentBarn(socialSecurityNumber, FellesBarnMedEktefelle, MaksAlder, context.Consumer).ConfigureAwait(false);
                if (result == null)
                    return;
                if (!string.IsNullOrEmpty(result.Message))
                    Log.Warn(result.Message);
                SetOutputValue(BarnOutput.Familie67, result.Familie67 ? "Ja" : "Nei", context);
                foreach (Barn barn in result.BarneListe ?? new List<Barn>())
                {
                    IRowInstance row = AddRow(BarnOutput.Barn, context);
                    SetOutputValue(BarnOutput.BarnFnr, barn.BarnFnr, context, row);
                    SetOutputValue(BarnOutput.Fødselsdato, barn.Fødselsdato, context, row);
                    SetOutputValue(BarnOutput.Fornavn, barn.Fornavn, context, row);
                    SetOutputValue(BarnOutput.Mellomnavn, barn.Mellomnavn, context, row);
                    SetOutputValue(BarnOutput.Etternavn, barn.Etternavn, context, row);
                    SetOutputValue(BarnOutput.Adresse, barn.Adresse, context, row);
                    SetOutputValue(BarnOutput.Postnr, barn.Postnr, context, row);
                    SetOutputValue(BarnOutput.Poststed, barn.Poststed, context, row);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }

    /// <summary>
    /// Designer settings of the population register's children prefill; each reads and writes the
    /// prefill.
    /// </summary>
    public class DsfBarnPrefillPropertyGridObject : PropertyGridObjectBase<DsfBarnPrefill>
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
        [Description("Bare felles barn med ektefelle.")]
        public bool FellesBarnMedEktefelle
        {
            get { return PrefillIntegration.FellesBarnMedEktefelle; }
            set { PrefillIntegration.FellesBarnMedEktefelle = value; }
        }

        [Category("Folkeregisteret")]
        [Description("Høyeste alder på barna som hentes.")]
        public int MaksAlder
        {
            get { return PrefillIntegration.MaksAlder; }
            set { PrefillIntegration.MaksAlder = value; }
        }

        [Category("Folkeregisteret")]
        [Description("Felter som skal preutfylles, og med hvilke data. Barn er tabellen som får én rad per barn.")]
        [Editor(typeof(OutputFieldEditor<BarnOutput>), typeof(UITypeEditor))]
        public List<PrefillIntegrationOutputField<BarnOutput>> OutputFields
        {
            get { return PrefillIntegration.OutputFields; }
            set { PrefillIntegration.OutputFields = value; }
        }
    }
}
