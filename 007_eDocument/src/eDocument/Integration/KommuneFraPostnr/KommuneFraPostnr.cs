using System;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Core.Services;

namespace eDocument.Integration.KommuneFraPostnr
{
    /// <summary>
    /// What the postal code lookup can put in a field.
    /// </summary>
    public enum Output
    {
        Kommunenummer,
        Kommunenavn,
        Poststed,
    }

    /// <summary>
    /// Fills in the municipality (number and name) and the postal place of a four-digit postal
    /// code from the server's zip code table (CoreService.GetKommuneFraPostnr, the server's
    /// GetKommuneByZipCode), which ZipCodeService fills from Posten's postal code register. An
    /// unknown code is the server's failure and leaves the fields empty.
    /// </summary>
    [Serializable]
    [CustomField("Finn kommune fra postnr", typeof(KommuneFraPostnrPropertyGridObject))]
    public sealed class KommuneFraPostnr : SingleInputPrefillIntegrationBase<Output>
    {
        public override Task Trigger(PrefillIntegrationContext context)
        {
            // Outputs are cleared first, so an unknown code leaves the fields empty.
            ClearOutputValues(context);
            string postalCode = GetInputValue(context)?.Trim();
            if (string.IsNullOrEmpty(postalCode))
                return Task.CompletedTask;
            var response = CoreService.Default.GetKommuneFraPostnr(postalCode);
            if (response.IsSuccess && response.ZipCodes != null && response.ZipCodes.Length > 0)
            {
                var zipCode = response.ZipCodes[0];
                SetOutputValue(global::eDocument.Integration.KommuneFraPostnr.Output.Kommunenummer, zipCode.Kommunenummer, context);
                SetOutputValue(global::eDocument.Integration.KommuneFraPostnr.Output.Kommunenavn, zipCode.Kommunenavn, context);
                SetOutputValue(global::eDocument.Integration.KommuneFraPostnr.Output.Poststed, zipCode.City, context);
            }
            return Task.CompletedTask;
        }
    }
}
