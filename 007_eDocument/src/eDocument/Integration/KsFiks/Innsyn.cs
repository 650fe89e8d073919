/*
 * Submits form messages and drafts to, and deletes messages from, a Fiks service over HTTP. Each
 * public send method follows one path: check the configured URL, load the client certificate from
 * the machine store, exchange it for a Maskinporten access token, build the JSON body from the
 * state set on this object, attach the bearer token and integration headers, then PUT or POST.
 * Callers must set Head, the ids, the metadata, the thumbprint and Client_id beforehand. The
 * response is handed back unchecked, and null means no certificate or token was obtained.
 */
using Common.Logging;
using eDocument.Integration.Common.Maskinporten.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace eDocument.Integration.KsFiks
{
    public class Innsyn
    {
        /// <summary>
        /// Settings are read once when an instance is created; a missing key leaves the field null,
        /// which the send methods reject with an exception before any network call.
        /// </summary>
        private string indexRequestUrl = ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.IndexRequestUrl"];
        private string deleteRequestUrl = ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.DeleteRequestUrl"];
        private string audience = ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.Audience"];
        private string tokenEndpoint = ConfigurationManager.AppSettings["eDocumement.Integration.KsFiks.TokenEndpoint"];

        private static readonly ILog Log = LogManager.GetLogger<Innsyn>();

        private Skjemafil _skjemafil;
        public Skjemafil Skjemafil
        {
            get { return _skjemafil; }
            set { _skjemafil = value; }
        }

        private MeldingsMetadata _meldingsMetadata;
        public MeldingsMetadata MeldingsMetadata
        {
            get { return _meldingsMetadata; }
            set { _meldingsMetadata = value; }
        }

        private MeldingsMetadataDraft _meldingsMetadataDraft;
        public MeldingsMetadataDraft MeldingsMetadataDraft
        {
            get { return _meldingsMetadataDraft; }
            set { _meldingsMetadataDraft = value; }
        }

        private EksponertFor _eksponertFor;
        public EksponertFor EksponertFor
        {
            get { return _eksponertFor; }
            set { _eksponertFor = value; }
        }

        /// <summary>
        /// Written as the integer "sikkerhetsniva" in both messages and drafts; no range is checked
        /// here.
        /// </summary>
        private int _sikkerhetsnivå;
        public int Sikkerhetsnivå
        {
            get { return _sikkerhetsnivå; }
            set { _sikkerhetsnivå = value; }
        }
        private string _meldingId;
        public string MeldingId
        {
            get { return _meldingId; }
            set { _meldingId = value; }
        }
        private string _fiksOrganisasjonId;
        public string FiksOrganisasjonId
        {
            get { return _fiksOrganisasjonId; }
            set { _fiksOrganisasjonId = value; }
        }
        /// <summary>
        /// Must be set before any send that gets a token, since SetHeader reads both values without
        /// a null check.
        /// </summary>
        private Head _head;
        public Head Head
        {
            get { return _head; }
            set { _head = value; }
        }

        private string _client_id;
        public string Client_id
        {
            get { return _client_id; }
            set { _client_id = value; }
        }

        /// <summary>
        /// Used to look up the certificate in the local machine store; it must match exactly one
        /// certificate.
        /// </summary>
        private string _klientSertifikatThumbprint;
        public string KlientSertifikatThumbprint
        {
            get { return _klientSertifikatThumbprint; }
            set { _klientSertifikatThumbprint = value; }
        }
        /// <summary>
        /// PUTs a submitted-form message to the index URL. Returns null without sending when no
        /// certificate or token was obtained, so callers must check for null as well as the status
        /// code.
        /// </summary>
        public async Task<HttpResponseMessage> SendMessage()
        {
            if (string.IsNullOrWhiteSpace(indexRequestUrl))
            {
                throw new Exception(string.Format("Ks Minside IndexRequestUrl is not set in web.config."));
            }

            X509Certificate2 klientCertificatet = GetCertificate();
            MaskinportenToken accessToken = await GetToken(klientCertificatet);
            if (accessToken != null)
            {
                HttpClient httpClient = new HttpClient();

                Message ksFiksmelding = new Message();
                ksFiksmelding.MeldingId = _meldingId;
                ksFiksmelding.Sikkerhetsniva = _sikkerhetsnivå;
                ksFiksmelding.EksponertFor = _eksponertFor;
                ksFiksmelding.FiksOrganisasjonId = _fiksOrganisasjonId;
                // The external reference and version are fixed values; the version is what
                // separates this submission from a draft, which SendDraf sends to the same URL.
                ksFiksmelding.EksternRef = "sakogarkiv.byggesak";
                ksFiksmelding.Versjon = "INNSENDT_SKJEMA_V1";
                ksFiksmelding.MeldingMetadata = _meldingsMetadata;

                // Serializing the JObject gives compact JSON, and StringContent labels it
                // application/json with a UTF-8 charset.
                string json = JsonConvert.SerializeObject(ksFiksmelding.ToJson());
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                // The Authorization header goes on the client and the integration headers on the
                // content, both before the request is sent.
                SetHeader(httpClient, accessToken, content);
                HttpResponseMessage response = await httpClient.PutAsync(indexRequestUrl, content);
                return response;
            }
            return null;


        }

        /// <summary>
        /// Same flow as SendMessage but builds a Draft with version SKJEMAKLADD_V1 and
        /// MeldingsMetadataDraft, and logs the process-wide TLS protocol setting before sending.
        /// </summary>
        public async Task<HttpResponseMessage> SendDraf()
        {
            if (string.IsNullOrWhiteSpace(indexRequestUrl))
            {
                throw new Exception(string.Format("Ks Minside IndexRequestUrl is not set in web.config."));
            }

            X509Certificate2 klientCertificatet = GetCertificate();
            MaskinportenToken accessToken = await GetToken(klientCertificatet);
            if (accessToken != null)
            {
                HttpClient httpClient = new HttpClient();

                Draft ksFiksmelding = new Draft();
                ksFiksmelding.MeldingId = _meldingId;
                ksFiksmelding.Sikkerhetsniva = _sikkerhetsnivå;
                ksFiksmelding.EksponertFor = _eksponertFor;
                ksFiksmelding.FiksOrganisasjonId = _fiksOrganisasjonId;
                ksFiksmelding.EksternRef = "sakogarkiv.byggesak";
                ksFiksmelding.Versjon = "SKJEMAKLADD_V1";
                ksFiksmelding.MeldingMetadataDraft = _meldingsMetadataDraft;

                string json = JsonConvert.SerializeObject(ksFiksmelding.ToJson());
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                SetHeader(httpClient, accessToken, content);
                Log.Info("ServicePointManager.SecurityProtocol - " + System.Net.ServicePointManager.SecurityProtocol);
                HttpResponseMessage response = await httpClient.PutAsync(indexRequestUrl, content);
                return response;
            }
            return null;
        }
        /// <summary>
        /// POSTs a deletion for MeldingId and FiksOrganisasjonId to the delete URL; the message
        /// type comes in per call rather than from stored state. Returns null when no token was
        /// obtained.
        /// </summary>
        public async Task<HttpResponseMessage> DeleteMessage(string meldingType)
        {
            if (string.IsNullOrWhiteSpace(deleteRequestUrl))
            {
                throw new Exception(string.Format("Ks Minside DeleteRequestUrl is not set in web.config."));
            }

            X509Certificate2 klientCertificatet = GetCertificate();
            MaskinportenToken accessToken = await GetToken(klientCertificatet);
            if (accessToken != null)
            {
                HttpClient httpClient = new HttpClient();

                Delete ksFiksmelding = new Delete();
                ksFiksmelding.MeldingId = _meldingId;
                ksFiksmelding.MeldingType = meldingType;
                ksFiksmelding.FiksOrganisasjonId = _fiksOrganisasjonId;

                string json = JsonConvert.SerializeObject(ksFiksmelding.ToJson());
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                SetHeader(httpClient, accessToken, content);
                HttpResponseMessage response = await httpClient.PostAsync(deleteRequestUrl, content);
                return response;
            }
            return null;
        }


        /// <summary>
        /// Custom header names are added to the content headers; a null Head throws here, before
        /// anything is sent.
        /// </summary>
        private void SetHeader(HttpClient httpClient, MaskinportenToken accessToken, StringContent content)
        {
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken.Token);
            content.Headers.Add("IntegrasjonId", _head.IntegrasjonId);
            content.Headers.Add("IntegrasjonPassord", _head.IntegrasjonPassord);
        }

        private static string GetGuid()
        {
            return Guid.NewGuid().ToString();
        }



        /// <summary>
        /// Returns null when no certificate is given, so a missing certificate makes the send
        /// methods return null instead of throwing. With a certificate, both token settings must be
        /// present or an exception is thrown, and the token is requested for scope "ks:fiks" using
        /// Client_id.
        /// </summary>
        public async Task<MaskinportenToken> GetToken(X509Certificate2 klientCertificatet)
        {
            if (klientCertificatet != null)
            {
                if (string.IsNullOrWhiteSpace(audience) || string.IsNullOrWhiteSpace(tokenEndpoint))
                {
                    throw new Exception(string.Format("Ks Minside audience and/or tokenEndpoint is not set in web.config."));
                }

                var maskinportenConfig = new MaskinportenClientConfiguration(audience, tokenEndpoint, Client_id, 300, klientCertificatet, "");
                var maskinportenClient = new MaskinportenClient(maskinportenConfig, null);
                var scope = "ks:fiks";
                var accessToken = await maskinportenClient.GetAccessToken(scope).ConfigureAwait(false);


                return accessToken;
            }
            return null;


        }
        /// <summary>
        /// Opens the local machine's personal (My) store read-only and searches by thumbprint, also
        /// matching certificates that are not currently valid, since validOnly is false.
        /// </summary>
        public X509Certificate2 GetCertificate()
        {
            var store = new X509Store(StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            var certificate = store.Certificates.Find(X509FindType.FindByThumbprint, KlientSertifikatThumbprint, false);
            store.Close();

            // Zero matches and several matches both count as failure: the error is logged and null
            // is returned.
            if (certificate.Count != 1)
            {
                Log.Error(string.Format("Feil med klientsertifikat for Difi Kontaktregister."));
                return null;
            }

            X509Certificate2 utfstedersertifikat = certificate[0];

            // A match without a private key is likewise logged and rejected with null.
            if (!utfstedersertifikat.HasPrivateKey)
            {
                Log.Error("Sertfikatet har ikke en private key.");
                return null;
            }

            return certificate[0];
        }

    }
}
