/*
 * Supplies autocomplete suggestions for a form field by sending the typed text to the Matrikkel
 * search web service and turning each returned text element into a list item. GetItems reads the
 * endpoint and credentials from the customer's JSON properties and gets the binding, context and
 * client credentials from MatrikkelHelper before calling the search. Validate accepts any value.
 */
using eDocument.Controls;
using eDocument.Integration.Matrikkel.Services;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelsok;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace eDocument.Integration.Matrikkel
{
    [Serializable]
    [CustomField("Matrikkel Autocomplete", typeof(MatrikkelAutocompleteSourcePropertyGridObject))]
    public class MatrikkelAutocomplete : AutocompleteSource
    {

        public override async Task<IEnumerable<Item>> GetItems(GetItemsRequest request)
        {
            // Empty input, and below a customer without JSON properties, return null rather than
            // an empty list, so callers must handle null.
            if (string.IsNullOrEmpty(request.Value))
                return null;

            string value = request.Value;
            var matrikkelConfiguration = new MatrikkelHelper();

            if (string.IsNullOrWhiteSpace(request.Customer.JsonProperties))
                return null;
            JObject customerJsonProperties = JObject.Parse(request.Customer.JsonProperties);
            // Throws ConfigurationErrorsException when the URL, username or password is missing or
            // empty.
            matrikkelConfiguration.SetUrlUsernameAndPassword(customerJsonProperties, out var endpointAddress, out var username, out var password);
            BasicHttpBinding myBinding = matrikkelConfiguration.GetBasicHttpBinding();
            MatrikkelContext matrikkelContext = matrikkelConfiguration.GetMatrikkelContext();
            string[] returFelt = { "VEGADRESSE" };
            // The service name is appended directly to the configured URL, so that URL must
            // already end with a separator.
            MatrikkelsokServiceClient matrikkelSokClient = new MatrikkelsokServiceClient(myBinding, new EndpointAddress(endpointAddress + "MatrikkelsokServiceWS"));
            matrikkelConfiguration.SetWSCredentials(username, password, matrikkelSokClient.ClientCredentials);

            // Only the VEGADRESSE return field is requested; the empty string and 0 arguments are
            // passed as they stand.
            var result = await matrikkelSokClient.findTekstelementerForAutoutfyllingAsync(value, "", returFelt, 0, matrikkelContext).ConfigureAwait(false);
            string[] addressList = result.@return;

            List<Item> formattedList = new List<Item>();
            if (addressList != null)
            {
                foreach (var address in addressList)
                {
                    if (string.IsNullOrWhiteSpace(address))
                    {
                        continue;
                    }
                    // Only the part after the first colon is kept, for both label and value; for
                    // "a:Storgata 1" the item is "Storgata 1", and text after a second colon is
                    // dropped.
                    var onlyAddress = address.Split(':');
                    formattedList.Add(new Item { Label = onlyAddress[1], Value = onlyAddress[1] });
                }
            }
            return formattedList;
        }

        public override ValidateResult Validate(IValidateRequest request, string fieldValue)
        {
            // No check is made, so every value is valid.
            return ValidateResult.Valid;
        }

    }

}
