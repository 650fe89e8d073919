/*
 * Trigger strips spaces from the input number and passes it to Lookup. Lookup gets a fresh
 * Maskinporten token through GetToken, posts the number to the register, and picks the matching
 * person out of the reply. GetToken checks three settings, finds the signing certificate in the
 * machine store by thumbprint, and asks a MaskinportenClient that has no cache. Every failure on
 * that path ends in the catch in Trigger, so the form only ever sees filled or empty fields.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Controls;
using eDocument.Integration.Common.Maskinporten.Client;
using eDocument.Integration.Properties;
using Newtonsoft.Json;

namespace eDocument.Integration.DifiKontaktregister
{
    /// <summary>
    /// Looks a person's e-mail address and mobile number up in Difi's contact and reservation
    /// register (KRR) from the social security number in the trigger field. The register is asked
    /// with a Maskinporten token got with the organisation certificate and issuer the national
    /// population register lookups use (FregClientcertificateThumprint, FregIssuer, FregAudience).
    /// The register's address is the setting eDocument.Integration.Kontaktregister.Url.
    /// </summary>
    [Serializable]
    [CustomField("Difi Kontaktregister", typeof(KontaktregisterPropertyGridObject))]
    public sealed class KontaktRegisterPrefill : SingleInputPrefillIntegrationBase<KontaktregisterOutput>
    {
        /// <summary>
        /// Shared logger, used only for the exceptions caught in Trigger.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(KontaktRegisterPrefill).FullName);

        /// <summary>
        /// Used whenever the setting eDocument.Integration.Kontaktregister.Url is missing, empty or
        /// whitespace.
        /// </summary>
        private const string DefaultUrl = "https://kontaktregisteret.no/rest/v1/personer";
        /// <summary>
        /// The only scope requested; it reaches the grant JWT through MaskinportenClient.
        /// </summary>
        private const string Scope = "krr:global/kontaktinformasjon.read";

        /// <summary>
        /// Awaits the lookup, so the returned task completes only after the fields are set or the
        /// failure is logged.
        /// </summary>
        public override async Task Trigger(PrefillIntegrationContext context)
        {
            // Outputs are cleared first, so a blank or failed lookup leaves the fields empty.
            ClearOutputValues(context);
            // Only ordinary spaces are removed, so a number typed as groups of digits is sent as
            // one run. A null input stays null through the ?. and ends the trigger at the next
            // check.
            string socialSecurityNumber = GetInputValue(context)?.Replace(" ", string.Empty);
            if (string.IsNullOrEmpty(socialSecurityNumber))
                return;
            // Configuration, certificate, token, HTTP and JSON errors all surface as exceptions
            // caught here.
            try
            {
                Personer person = await Lookup(socialSecurityNumber).ConfigureAwait(false);
                // A reserved person or one without contact information fills nothing.
                if (person?.kontaktinformasjon == null)
                    return;
                // Values are passed on as they came, null included, for a person who has contact
                // information but lacks an address or a number.
                SetOutputValue(KontaktregisterOutput.Epostadresse, person.kontaktinformasjon.epostadresse, context);
                SetOutputValue(KontaktregisterOutput.Mobiltelefonnummer, person.kontaktinformasjon.mobiltelefonnummer, context);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Reads the URL, takes a new token and posts one identifier on every call; nothing is kept
        /// between lookups.
        /// </summary>
        private static async Task<Personer> Lookup(string socialSecurityNumber)
        {
            string url = ConfigurationManager.AppSettings["eDocument.Integration.Kontaktregister.Url"];
            if (string.IsNullOrWhiteSpace(url))
                url = DefaultUrl;
            // A new token is fetched for each lookup, because GetToken builds a client with no
            // cache.
            MaskinportenToken token = await GetToken().ConfigureAwait(false);
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.Token);
                // The body is a JSON object with one array holding the single number:
                // {"personidentifikatorer":["<number>"]}.
                string body = JsonConvert.SerializeObject(new { personidentifikatorer = new[] { socialSecurityNumber } });
                HttpResponseMessage response = await client.PostAsync(url, new StringContent(body, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // A non-success status throws with the status code and the body; Trigger logs it
                // and the fields stay empty.
                if (!response.IsSuccessStatusCode)
                    throw new Exception("Kontaktregisteret svarte " + (int)response.StatusCode + ": " + json);
                // A reply that deserializes to null, or has no personer, leaves persons null.
                List<Personer> persons = JsonConvert.DeserializeObject<Root>(json)?.personer;
                // Prefers the person whose identifier equals the number sent. When none matches,
                // it falls back to the first entry; an empty or null list gives null, and Trigger
                // then fills nothing.
                return persons?.FirstOrDefault(p => p.personidentifikator == socialSecurityNumber) ?? persons?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds its configuration from the population register settings on every call.
        /// </summary>
        private static async Task<MaskinportenToken> GetToken()
        {
            string audience = Settings.Default.FregAudience;
            string issuer = Settings.Default.FregIssuer;
            string thumbprint = Settings.Default.FregClientcertificateThumprint;
            // Each setting is checked on its own, so the exception names the one that is missing.
            // Whitespace counts as missing.
            if (string.IsNullOrWhiteSpace(audience)) throw new ConfigurationErrorsException("Missing configuration 'FregAudience'");
            if (string.IsNullOrWhiteSpace(issuer)) throw new ConfigurationErrorsException("Missing configuration 'FregIssuer'");
            if (string.IsNullOrWhiteSpace(thumbprint)) throw new ConfigurationErrorsException("Missing configuration 'FregClientcertificateThumprint'");
            // The token endpoint is made by appending token to the audience, so the audience needs
            // a trailing slash: X gives X/ and then X/token. An audience already ending in / is
            // left as is.
            if (!audience.EndsWith("/"))
                audience += "/";

            X509Certificate2 certificate;
            // Searches the local machine's personal store. The store is closed when the block
            // ends, after the certificate has been taken out.
            using (var store = new X509Store(StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadOnly);
                // validOnly is false, so an expired or untrusted certificate with this thumbprint
                // is still returned.
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
                // Exactly one match with a private key is required, because that key signs the
                // grant JWT. No match, several matches, or a match without a key all throw the
                // same message.
                if (found.Count != 1 || !found[0].HasPrivateKey)
                    throw new Exception("Feil med klientsertifikat for Difi Kontaktregister.");
                certificate = found[0];
            }

            // The token endpoint argument, audience + "token", depends on the slash added above.
            var configuration = new MaskinportenClientConfiguration(audience, audience + "token", issuer, 300, certificate, "");
            // A null cache sends every call to the token endpoint.
            return await new MaskinportenClient(configuration, null).GetAccessToken(Scope).ConfigureAwait(false);
        }
    }
}
