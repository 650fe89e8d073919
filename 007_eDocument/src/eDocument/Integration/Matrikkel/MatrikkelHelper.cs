/*
 * Gathers the shared setup for calls to the Matrikkel SOAP services, plus one routine that sums up
 * a property unit's parcels. A caller reads the endpoint and credentials from customer JSON with
 * SetUrlUsernameAndPassword, builds a client on the binding from GetBasicHttpBinding, attaches
 * credentials with SetWSCredentials, and passes the context from GetMatrikkelContext on each
 * request. SetInformationFromTeig uses a store client to fetch a unit's parcels and adds up their
 * area, area remark names and main parcel coordinates. Apart from the static logger the helper
 * keeps no state.
 */
using eDocument.Controls;
using eDocument.Integration.Matrikkel.Services;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.store;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Threading.Tasks;

namespace eDocument.Integration.Matrikkel
{
    class MatrikkelHelper
    {

        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(MatrikkelHelper).FullName);

        public BasicHttpBinding GetBasicHttpBinding()
        {
            BasicHttpBinding binding;
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // The 2048000-byte default applies unless the MaxMessageSize app setting exists;
            // long.Parse throws on a non-numeric value.
            long defaultMessageSize = 2048000;
            if (settings.Count != 0 && settings["MaxMessageSize"] != null)
            {
                defaultMessageSize = long.Parse(settings["MaxMessageSize"]);
            }
            else
            {
                Log.Debug("Kunne ikke finne MaxMessageSize i appsetting. MaxMessageSize er satt til " + defaultMessageSize);
            }

            binding = new BasicHttpBinding();
            // Transport security with Basic client credentials means the user name and password go
            // as HTTP Basic auth over HTTPS, so the endpoint must use https.
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            binding.MaxReceivedMessageSize = defaultMessageSize;

            // This sets the process-wide protocol to TLS 1.2 only, affecting every other outgoing
            // connection, and it is reapplied on each call.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            return binding;
        }
        public MatrikkelContext GetMatrikkelContext()
        {
            // Each call builds a fresh context with fixed values, with the snapshot timestamp set
            // to the start of year 9999.
            DateTime matrikkelVersjon = new DateTime(9999, 1, 1, 0, 0, 0);
            MatrikkelContext matrikkelContext = new MatrikkelContext();
            matrikkelContext.locale = "no_NO";
            matrikkelContext.brukOriginaleKoordinater = false;
            KoordinatsystemKodeId koordinatsystemKodeId = new KoordinatsystemKodeId();
            koordinatsystemKodeId.value = 11;
            matrikkelContext.koordinatsystemKodeId = koordinatsystemKodeId;
            matrikkelContext.systemVersion = "3.18.3.2";
            matrikkelContext.klientIdentifikasjon = "Min testklient";
            Timestamp snapshotVersion = new Timestamp();
            snapshotVersion.timestamp = matrikkelVersjon;
            matrikkelContext.snapshotVersion = snapshotVersion;
            return matrikkelContext;
        }


        /// <summary>
        /// A missing "matrikkelen" object or key yields null through the null-conditional
        /// operators, which then triggers the exception below.
        /// </summary>
        public void SetUrlUsernameAndPassword(JObject customerJsonProperties, out string endpointAdresse, out string username, out string password)
        {
            endpointAdresse = customerJsonProperties["matrikkelen"]?["matrikkelUrl"]?.ToString();
            username = customerJsonProperties["matrikkelen"]?["matrikkelUsername"]?.ToString();
            password = customerJsonProperties["matrikkelen"]?["matrikkelPwd"]?.ToString();
            if (string.IsNullOrEmpty(endpointAdresse) || string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                throw new global::System.Configuration.ConfigurationErrorsException("Matrikkel config is missing.");
        }


        /// <summary>
        /// The credentials come from the client's ClientCredentials and must be set before the
        /// client opens its channel.
        /// </summary>
        public void SetWSCredentials(string username, string password, ClientCredentials credentials)
        {
            credentials.UserName.UserName = username;
            credentials.UserName.Password = password;
        }

        public string convertBooleanToJaNei(bool value)
        {
            return value ? "Ja" : "Nei";
        }
        /// <summary>
        /// Holds the summed area, the collected remark names and the coordinate text for one
        /// property unit.
        /// </summary>
        public class SetInformationFromTeigResult
        {
            public double Areal;
            public StringBuilder ArealMerknader;
            public string Koordinater;
        }
        public async Task<SetInformationFromTeigResult> SetInformationFromTeig(PrefillIntegrationContext context, MatrikkelContext matrikkelContext, Matrikkelenhet matrikkelenhet, StoreServiceClient storeService)
        {
            SetInformationFromTeigResult result = new SetInformationFromTeigResult();
            TeigForMatrikkelenhet[] teigForMatrikkelenhetList = matrikkelenhet.teigerForMatrikkelenhet;
            result.Areal = 0;
            result.ArealMerknader = new StringBuilder();
            // This text stays when no parcel is marked as the main one or the main parcel has no
            // coordinate system.
            result.Koordinater = "Har ikke registrerte teiger";
            // The array is sized to the parcel count and every slot is filled below; if several
            // parcels are marked main, the last one wins.
            MatrikkelBubbleId[] teigeIds = new MatrikkelBubbleId[teigForMatrikkelenhetList.Length];
            int teigeIdsCounter = 0;
            TeigId hovedteige = null;
            foreach (TeigForMatrikkelenhet teigInList in teigForMatrikkelenhetList)
            {
                teigeIds[teigeIdsCounter++] = teigInList.teigId;
                if (teigInList.hovedteig)
                {
                    hovedteige = teigInList.teigId;
                }
            }

            // All parcels are fetched in one batch request; the foreach cast to Teig throws if
            // another object type comes back.
            var teigeResult = await storeService.getObjectsAsync(teigeIds, matrikkelContext);
            MatrikkelBubbleObject[] teiger = teigeResult.@return;
            foreach (Teig teig in teiger)
            {

                // The coordinate system is fetched for every parcel that has one, but only the
                // main parcel writes Koordinater: x and y rounded to two decimals, e.g. 10.1234 to
                // 10.12, then the EPSG code in parentheses with no space before it.
                if (teig.representasjonspunkt.koordinatsystemKodeId != null)
                {
                    KoordinatsystemKodeId koordinatsystemKodeId = teig.representasjonspunkt.koordinatsystemKodeId;
                    MatrikkelBubbleObject koordinatsystemResult = await storeService.getObjectAsync(koordinatsystemKodeId, matrikkelContext);
                    KoordinatsystemKode koordinatsystemKode = (KoordinatsystemKode)koordinatsystemResult;
                    if (hovedteige != null && hovedteige.value == teig.id.value)
                    {
                        result.Koordinater = Math.Round(teig.representasjonspunkt.position.x, 2)
                            + " " + Math.Round(teig.representasjonspunkt.position.y, 2) 
                            + "(" + koordinatsystemKode.epsgKode + ")";
                    }
                }

                // Remark codes are fetched with a separate request for each parcel that has any.
                if (teig.teigarealmerknadIds.Length > 0)
                {
                    var arealmerknadKodeId = teig.teigarealmerknadIds;
                    var matrikkelBubbleResult = await storeService.getObjectsAsync(arealmerknadKodeId, matrikkelContext);
                    MatrikkelBubbleObject[] matrikkelBubbleObjectListMerknader = matrikkelBubbleResult.@return;

                    var culture = context.Model.EffectiveUICulture;

                    foreach (ArealmerknadKode arealmerknadKode in matrikkelBubbleObjectListMerknader)
                    {
                        // Culture "nn" takes the first name entry and any other culture takes the
                        // second, so each code needs at least two entries.
                        string arealmerkadKodeVerdi = arealmerknadKode.navn[1].value;
                        if (culture == "nn")
                            arealmerkadKodeVerdi = arealmerknadKode.navn[0].value;
                        // Contains checks the whole text gathered so far, so a name found inside
                        // an earlier one is also skipped; each new name is followed by a blank
                        // line.
                        if (result.ArealMerknader != null && !result.ArealMerknader.ToString().Contains(arealmerkadKodeVerdi))
                        {
                            result.ArealMerknader.AppendLine(arealmerkadKodeVerdi);
                            result.ArealMerknader.AppendLine();
                        }
                    }
                }
                // Every parcel's stored area is added, whether or not it has remarks or
                // coordinates.
                result.Areal = result.Areal + teig.lagretBeregnetAreal;
            }
            return result;
        }
    }
}
