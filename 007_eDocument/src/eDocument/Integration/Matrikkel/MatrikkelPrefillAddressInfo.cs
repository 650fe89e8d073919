/*
 * Looks up a typed address in the Matrikkel land register web services and fills form output
 * fields with property data. Trigger clears earlier outputs and reads the service base URL and
 * credentials from the consumer's JSON properties. It goes on only when the input contains a
 * comma-separated address. It then chains three lookups. An address search yields the first
 * matching address id, and that id yields the first matrikkelenhet, whose fields and kommune are
 * written to outputs. The helper then reads teig area and coordinates. One StoreServiceClient and
 * one MatrikkelContext are shared across these steps, and any exception from the lookups is logged
 * and swallowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Controls;
using eDocument.Integration.Matrikkel.Services;
using eDocument.Integration.Prefill;
using Newtonsoft.Json.Linq;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.adresse;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.store;

namespace eDocument.Integration.Matrikkel
{
    /// <summary>
    /// Registered as a custom field whose designer settings are edited through the nested
    /// PrefillAdressInfo type.
    /// </summary>
    [Serializable]
    [CustomField("Matrikkelen hent fra adresse", typeof(MatrikkelPrefillAddressInfo.PrefillAdressInfo))]
    public sealed class MatrikkelPrefillAddressInfo : SingleInputPrefillIntegrationBase<MatrikkelPrefillAddressInfo.Output>
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(MatrikkelPrefillAddressInfo).FullName);

        /// <summary>
        /// Property-grid wrapper that reads and writes the input field and output mappings through
        /// PrefillIntegration, so designer edits change the integration itself.
        /// </summary>
        public sealed class PrefillAdressInfo : PropertyGridObjectBase<MatrikkelPrefillAddressInfo>
        {
            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get => PrefillIntegration.InputField;
                // A value that is not an IInput becomes null through the as cast, which clears the
                // input field rather than throwing.
                set => PrefillIntegration.InputField = value as IInput;
            }

            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<Output>), typeof(UITypeEditor))]
            public List<PrefillIntegrationOutputField<Output>> OutputFields
            {
                get { return PrefillIntegration.OutputFields; }
                set { PrefillIntegration.OutputFields = value; }
            }
        }

        public MatrikkelPrefillAddressInfo()
        {
        }

        public async override Task Trigger(PrefillIntegrationContext context)
        {
            // Cleared first so that every early return below leaves empty outputs instead of
            // values from a previous input.
            ClearOutputValues(context);
            MatrikkelHelper help = new MatrikkelHelper();
            var inputValue = GetInputValue(context);
            if (inputValue != null)
            {
                string value = inputValue;
                var myBinding = help.GetBasicHttpBinding();
                MatrikkelContext ctx = help.GetMatrikkelContext();
                // Empty input or missing consumer configuration ends the lookup silently, with
                // nothing logged.
                if (value.IsNullOrEmpty()) return;
                if (context.Consumer.JsonProperties.IsNullOrWhiteSpace()) return;
                // Parsing happens outside the try block, so malformed JSON in the consumer
                // properties propagates to the caller instead of being logged.
                JObject customerJsonProperties = JObject.Parse(context.Consumer.JsonProperties);
                string endpointAdresse;
                string username;
                string password;
                help.SetUrlUsernameAndPassword(customerJsonProperties, out endpointAdresse, out username, out password);

                try
                {
                    // Every group in the pattern may be empty and Match searches anywhere, so any
                    // value containing a comma passes this check.
                    if (IfValueIsCompleteAddress(value))
                    {
                        AdressesokModel adressesok = GetAdressesokModel(value);

                        // Created once here and passed both to the matrikkelenhet lookup and to
                        // the teig lookup, which fetch objects by id through it.
                        StoreServiceClient storeService =
                     new StoreServiceClient(myBinding,
                         new System.ServiceModel.EndpointAddress(endpointAdresse + "StoreServiceWS"));
                        help.SetWSCredentials(username, password, storeService.ClientCredentials);

                        AdresseId adresseId = await GetAdresseId(myBinding, ctx, adressesok, help, endpointAdresse, username, password);

                        // Writes most outputs itself and hands back the matrikkelenhet that the
                        // teig step needs.
                        Matrikkelenhet matrikkelenhet = await SetAndGetInformationFromMatrikkelenhet(context, myBinding, ctx, adresseId, storeService, help, adressesok, endpointAdresse, username, password);

                        //Find Teig/Areal for Matrikkelenhet
                        MatrikkelHelper.SetInformationFromTeigResult teigResult = await help.SetInformationFromTeig(context, ctx, matrikkelenhet, storeService);

                        //Set output.
                        SetOutputValue(Output.ArealHistoriskOppgittAreal, teigResult.Areal, context);
                        SetOutputValue(Output.Arealmerknader, teigResult.ArealMerknader.ToString(), context);
                        SetOutputValue(Output.Koordinater, teigResult.Koordinater, context);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged but not rethrown. Outputs set before the failing call stay
                    // filled, for example those from the matrikkelenhet step when the teig lookup
                    // fails.
                    Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// Resolves the address id to the first matrikkelenhet the service returns. It then loads
        /// that unit and its kommune from the store service and writes name, flags, kommune and
        /// matrikkel numbers to outputs as it goes. An empty id array makes the index on the first
        /// element throw, which Trigger logs.
        /// </summary>
        private async Task<Matrikkelenhet> SetAndGetInformationFromMatrikkelenhet(PrefillIntegrationContext context, BasicHttpBinding myBinding, MatrikkelContext matrikkelContext, AdresseId adresseId, StoreServiceClient storeService, MatrikkelHelper matrikkelhelper, AdressesokModel adressesokModel, string endpointAdresse, string username, string password)
        {
            MatrikkelenhetServiceClient matrikkeEnhetService =
                new MatrikkelenhetServiceClient(myBinding,
                    new System.ServiceModel.EndpointAddress(endpointAdresse + "MatrikkelenhetServiceWS"));
            matrikkelhelper.SetWSCredentials(username, password, matrikkeEnhetService.ClientCredentials);

            //Now we have an Adresse, let's find the Matrikkelenhet for that Adresse.
            findMatrikkelenheterForAdresseResponse fmfar = await matrikkeEnhetService.findMatrikkelenheterForAdresseAsync(adresseId, false, true, matrikkelContext);
            MatrikkelenhetId[] matrikkelenhetIds = fmfar.@return;
            MatrikkelenhetId matrikkelenhetId = matrikkelenhetIds[0];
            MatrikkelBubbleObject matrikkelenhetResult = await storeService.getObjectAsync(matrikkelenhetId, matrikkelContext);

            Matrikkelenhet result = (Matrikkelenhet)(matrikkelenhetResult);
            // A missing or empty bruksnavn is shown as the literal text Ingen bruksnavn; otherwise
            // surrounding whitespace is trimmed.
            if (!result.bruksnavn.IsNullOrEmpty()) SetOutputValue(Output.Brukernavn, result.bruksnavn.Trim(), context);
            else
            {
                SetOutputValue(Output.Brukernavn, "Ingen bruksnavn", context);
            }
            // The runtime type name of the fetched object, so a subclass of Matrikkelenhet reports
            // its own name.
            SetOutputValue(Output.Type, result.GetType().Name, context);

            // Each boolean flag is turned into text by the helper before being written.
            SetOutputValue(Output.Tinglyst, matrikkelhelper.convertBooleanToJaNei(result.tinglyst), context);
            SetOutputValue(Output.UnderSammenslåing, matrikkelhelper.convertBooleanToJaNei(result.underSammenslaingBestar), context);
            SetOutputValue(Output.Grunnforurensning, matrikkelhelper.convertBooleanToJaNei(result.harGrunnforurensing), context);
            SetOutputValue(Output.Festegrunner, matrikkelhelper.convertBooleanToJaNei(result.harAktiveFestegrunner), context);
            SetOutputValue(Output.Kulturminner, matrikkelhelper.convertBooleanToJaNei(result.harKulturminne), context);

            //Get the Kommunenr og matrikkelnummer.
            Matrikkelnummer matrikkelnummer = result.matrikkelnummer;
            KommuneId kommuneId = matrikkelnummer.kommuneId;
            //Get the kommune.
            MatrikkelBubbleObject kommuneResult = await storeService.getObjectAsync(kommuneId, matrikkelContext);
            Kommune kommune = (Kommune)kommuneResult;
            //Matrikkel list: and finds a Gaards- and Bruksnummer for that matrikkel.
            SetOutputValue(Output.Kommune, kommune.kommunenummer + " " + kommune.kommunenavn, context);
            adressesokModel.kommunenummer = kommune.kommunenummer;
            SetOutputValue(Output.Gårdsnummer, matrikkelnummer.gardsnummer.ToString(), context);
            SetOutputValue(Output.Bruksnummer, matrikkelnummer.bruksnummer.ToString(), context);
            SetOutputValue(Output.Seksjonsnummer, matrikkelnummer.seksjonsnummer, context);
            SetOutputValue(Output.Festenummer, matrikkelnummer.festenummer, context);
            //Har matrikkelnummer seksjonsnummer.
            string seksjonert = "Nei";
            // Any seksjonsnummer other than 0 marks the unit as sectioned: 0 gives Nei, 3 gives
            // Ja.
            if (matrikkelnummer.seksjonsnummer.ToString() != "0") seksjonert = "Ja";
            SetOutputValue(Output.Seksjonert, seksjonert, context);

            return result;
        }

        /// <summary>
        /// Runs the address search and returns only the first id in the response, ignoring further
        /// matches. An empty result throws on the index, which Trigger logs.
        /// </summary>
        private async Task<AdresseId> GetAdresseId(BasicHttpBinding myBinding, MatrikkelContext matrikkelContext, AdressesokModel adressesokModel, MatrikkelHelper matrikkelhelper, string endpointAdresse, string username, string password)
        {
            AdresseServiceClient adresseService =
                new AdresseServiceClient(myBinding,
                    new System.ServiceModel.EndpointAddress(endpointAdresse + "AdresseServiceWS"));
            matrikkelhelper.SetWSCredentials(username, password, adresseService.ClientCredentials);

            //First get all the addresses matching the search.
            findAdresserResponse result = await adresseService.findAdresserAsync(adressesokModel, matrikkelContext);
            AdresseId[] adresseIds = result.@return;
            AdresseId adresseId = adresseIds[0];
            return adresseId;
        }

        /// <summary>
        /// Builds a road-address search model from the street name, house number and letter groups;
        /// postal number and place are matched but not copied. For "Nygata 12b, 1234 Sted" this
        /// gives adressenavn "Nygata " with its trailing space, husnummer "12" and bokstav "b",
        /// since IgnoreCase lets the letter class match lowercase.
        /// </summary>
        private AdressesokModel GetAdressesokModel(string value)
        {
            AdressesokModel returnValue = new AdressesokModel();
            // default vegadresse
            returnValue.adressetype = AdressesokModelAdressetype.VEGADRESSE;
            returnValue.adressetypeSpecified = true;

            // Must stay identical to the pattern in IfValueIsCompleteAddress, since that check
            // decides whether these groups are read at all.
            string exp = "([A-Za-zÆØÅæøå\\s]*)([0-9]*)([A-Z]*)-?([A-Z0-9]*),\\s*([0-9]*)\\s*([A-Za-z]*)";
            Regex regEx = new Regex(exp, RegexOptions.IgnoreCase);
            Match M = regEx.Match(value);
            // Trigger calls this only after IfValueIsCompleteAddress succeeded, so there this
            // branch is always taken.
            if (M.Success)
            {
                returnValue.adressenavn = M.Groups[1].ToString();
                returnValue.bokstav = M.Groups[3].ToString();
                returnValue.husnummer = M.Groups[2].ToString();

            }
            return returnValue;
        }

        private bool IfValueIsCompleteAddress(string value)
        {
            //Check if 'value' is a complete address.
            string exp = "([A-Za-zÆØÅæøå\\s]*)([0-9]*)([A-Z]*)-?([A-Z0-9]*),\\s*([0-9]*)\\s*([A-Za-z]*)";
            Regex regEx = new Regex(exp, RegexOptions.IgnoreCase);
            Match match = regEx.Match(value);
            if (match.Success)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Keys for SetOutputValue and the choices offered by OutputFieldEditor. Values are
        /// explicit, so reordering members keeps each number.
        /// </summary>
        public enum Output
        {
            Type = 0,
            Kommune = 1,
            Gårdsnummer = 2,
            Bruksnummer = 3,
            Brukernavn = 4,
            Seksjonsnummer = 5,
            Festenummer = 6,
            Seksjonert = 7,
            Tinglyst = 8,
            Koordinater = 9,
            UnderSammenslåing = 10,
            Grunnforurensning = 11,
            Festegrunner = 12,
            Kulturminner = 13,
            Arealmerknader = 14,
            ArealHistoriskOppgittAreal = 15,
        }
    }
}
