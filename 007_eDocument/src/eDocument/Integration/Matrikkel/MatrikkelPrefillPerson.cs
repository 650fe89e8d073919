/*
 * Looks up the Matrikkel properties owned by a person, using the input value as a fødselsnummer,
 * and offers their official addresses as options in one output. After the same configuration
 * checks as the address lookup, Trigger resolves the person id and fetches the owned
 * matrikkelenhet ids. It then asks the bruksenhet service for the bruksenheter of all of them in
 * one call. For each returned map entry it loads the matrikkelenhet and its kommune, fetches the
 * official address of each bruksenhet and adds the non-blank ones as options. Exceptions inside
 * the lookup are logged at debug level and rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Controls;
using eDocument.Integration.Matrikkel.Services;
using eDocument.Integration.Prefill;
using Newtonsoft.Json.Linq;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.person;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.store;

namespace eDocument.Integration.Matrikkel
{
    [Serializable]
    [CustomField("Matrikkelen hent fra person", typeof(MatrikkelPrefillPerson.PrefillPerson))]
    public sealed class MatrikkelPrefillPerson : SingleInputPrefillIntegrationBase<MatrikkelPrefillPerson.Output>
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(MatrikkelPrefillPerson).FullName);

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            ClearOutputValues(context);
            var inputValue = GetInputValue(context);
            if (inputValue != null)
            {
                string value = inputValue;

                if (value.IsNullOrEmpty()) return;
                // Both checks come before any client is built, so empty input or missing
                // configuration returns with cleared outputs and no service call.
                if (context.Consumer.JsonProperties.IsNullOrWhiteSpace()) return;
                MatrikkelHelper help = new MatrikkelHelper();
                var myBinding = help.GetBasicHttpBinding();
                MatrikkelContext ctx = help.GetMatrikkelContext();
                // Parsed outside the try block, so malformed JSON propagates without the debug log
                // entry.
                JObject customerJsonProperties = JObject.Parse(context.Consumer.JsonProperties);
                string endpointAdresse;
                string username;
                string password;
                help.SetUrlUsernameAndPassword(customerJsonProperties, out endpointAdresse, out username, out password);

                try
                {
                    PersonServiceClient personService = new PersonServiceClient(myBinding, new System.ServiceModel.EndpointAddress(endpointAdresse + "PersonServiceWS"));
                    help.SetWSCredentials(username, password, personService.ClientCredentials);
                    FysiskPersonIdent personident = new FysiskPersonIdent();
                    personident.fodselsnummer = value;
                    // A synchronous call: the thread blocks until the person service replies,
                    // unlike the awaited calls that follow.
                    PersonId personid = personService.findPersonIdForIdent(personident, ctx);

                    StoreServiceClient storeService = new StoreServiceClient(myBinding, new System.ServiceModel.EndpointAddress(endpointAdresse + "StoreServiceWS"));
                    help.SetWSCredentials(username, password, storeService.ClientCredentials);

                    MatrikkelenhetServiceClient matrikkeEnhetService = new MatrikkelenhetServiceClient(myBinding, new System.ServiceModel.EndpointAddress(endpointAdresse + "MatrikkelenhetServiceWS"));
                    help.SetWSCredentials(username, password, matrikkeEnhetService.ClientCredentials);
                    //Find the Matrikkelenhet with that Persons.
                    var eiendmatrikkelenhetResult = await matrikkeEnhetService.findEideMatrikkelenheterForPersonAsync(personid, ctx);
                    MatrikkelenhetId[] eiendmatrikkelenhetIds = eiendmatrikkelenhetResult.@return;
                    // A null or empty array means the person owns no matrikkelenhet. The output is
                    // then left without options and no exception is raised.
                    if (!IsNullOrEmpty(eiendmatrikkelenhetIds))
                    {
                        //Return all the Bruksenhet, Seksjoneringsnheter to that Matrikkelenhetene.
                        BruksenhetServiceClient bruksenhetService = new BruksenhetServiceClient(myBinding, new System.ServiceModel.EndpointAddress(endpointAdresse + "BruksenhetServiceWS"));
                        help.SetWSCredentials(username, password, bruksenhetService.ClientCredentials);
                        // Sent as one request for all owned units. The response pairs each
                        // matrikkelenhet id, as key, with its bruksenhet ids, as value.
                        var matrikkelenhetIdTilBruksenhetIdsMapEntriesResult = await bruksenhetService.findBruksenheterForMatrikkelenheterAsync(eiendmatrikkelenhetIds, ctx);
                        MatrikkelenhetIdTilBruksenhetIdsMapEntry[] matrikkelenhetIdTilBruksenhetIdsMapEntries = matrikkelenhetIdTilBruksenhetIdsMapEntriesResult.@return;
                        foreach (MatrikkelenhetIdTilBruksenhetIdsMapEntry matrikkelenhetIdTilBruksenhetIdsMapEntry in matrikkelenhetIdTilBruksenhetIdsMapEntries)
                        {
                            BruksenhetId[] bruksenehtids = matrikkelenhetIdTilBruksenhetIdsMapEntry.value;
                            MatrikkelenhetId matrikkelenhetIds = matrikkelenhetIdTilBruksenhetIdsMapEntry.key;
                            //Find the Matrikkelenhet.
                            MatrikkelBubbleObject matrikkelenhtResult = await storeService.getObjectAsync(matrikkelenhetIds, ctx);
                            Matrikkelenhet matrikkenhetForBruksenhet = (Matrikkelenhet)(matrikkelenhtResult);
                            //Find the 'kommune' property to the matrikkelnummer.
                            KommuneId kommuneId = matrikkenhetForBruksenhet.matrikkelnummer.kommuneId;
                            //Find the kommune with that kommuneId.
                            MatrikkelBubbleObject kommuneResult = await storeService.getObjectAsync(kommuneId, ctx);
                            Kommune kommune = (Kommune)kommuneResult;
                            foreach (BruksenhetId bruksenhetid in bruksenehtids)
                            {
                                //Finds the official address of the Bruksenhet.
                                string adresse = await bruksenhetService.findOffisiellAdresseForBruksenhetAsync(bruksenhetid, ctx);
                                // Addresses that are blank after trimming are skipped, so a
                                // bruksenhet without an official address adds no option.
                                if (!adresse.Trim().IsNullOrWhiteSpace())
                                {
                                    //Adds the address to a select drop-down list.
                                    string outputadresse = adresse + "," + kommune.kommunenummer + " " + kommune.kommunenavn;
                                    AddOutputOption(Output.Adresser, outputadresse, outputadresse, context, false);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug(ex);
                    // Rethrown after logging, unlike the address lookup, so the caller sees the
                    // failure; options added before it remain.
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns true for null or a zero-length array of any element type.
        /// </summary>
        public static bool IsNullOrEmpty(Array array)
        {
            return (array == null || array.Length == 0);
        }

        /// <summary>
        /// Property-grid wrapper exposing the integration's input field and output mappings; a
        /// non-IInput value assigned to FieldToListenTo becomes null.
        /// </summary>
        public sealed class PrefillPerson : PropertyGridObjectBase<MatrikkelPrefillPerson>
        {
            [Category("Preutfylling")]
            [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
            [Editor(typeof(SingleSourceFieldEditor), typeof(UITypeEditor))]
            public object FieldToListenTo
            {
                get { return PrefillIntegration.InputField; }
                set { PrefillIntegration.InputField = value as IInput; }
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

        /// <summary>
        /// The single output, which receives the address options.
        /// </summary>
        public enum Output
        {
            Adresser = 0,
        }
    }
}
