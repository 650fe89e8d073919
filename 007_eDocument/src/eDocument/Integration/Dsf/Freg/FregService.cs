/*
 * Looks up one person in the population register over HTTPS and turns the reply into Result
 * objects, either with the person's details or with a list of children. Every lookup goes through
 * GetFregData. It reads settings, loads a client certificate from the machine store and gets a
 * Maskinporten access token signed with that certificate, then asks for a fixed set of register
 * parts for one identity number. HentDetaljer takes the first entry of each part and flattens it
 * into Result, using HentAdressse for the address and the zip-code table for municipality names.
 * HentBarn makes one more lookup for each parental-responsibility entry and filters the children
 * by age and by shared spouse. Country codes become names through FregValue mappings and
 * CountryNames in the current thread culture.
 */
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Integration.Common.Maskinporten.Client;
using eDocument.Integration.Dsf.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Integration.Properties;
using eDocument.Model;
using Newtonsoft.Json;
using IsoNames;
using Result = eDocument.Integration.Dsf.Model.Result;


namespace eDocument.Integration.Dsf.Freg {

    /// <summary>
    /// Holds no per-call data except ResponseMessage, so calls made on one instance share that
    /// value.
    /// </summary>
    public sealed class FregService : IDsfService, IFregService, IApiService {
        /// <summary>
        /// Each zip-code lookup creates its own context from this factory and disposes it with a
        /// using declaration.
        /// </summary>
        private readonly IDbFactory _dbFactory;
        /// <summary>
        /// Set by GetFregData only when the HTTP status is not a success. HentDetaljer copies it
        /// into Result.Message on both of its return paths that follow a lookup.
        /// </summary>
        private string ResponseMessage { get; set; }

        public FregService(IDbFactory dbFactory) {
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Returns an empty Result when the register reply deserializes to null, and one with only
        /// the failed call's reason when the reply holds no name. Only the first entry of each
        /// register list is used.
        /// </summary>
        public async Task<Result> HentDetaljer(string fødselsnr, bool inkluderEktefelle, IConsumer consumer) {

            string postNr;
            // The await can throw on missing settings, a missing certificate or token errors.
            // Nothing here catches these, so they reach the caller.
            FregObject.Root fregData = await GetFregData(fødselsnr, consumer).ConfigureAwait(false);
            Result result = new Result();

            if (fregData == null)
                return result;

            FregObject.Bostedsadresse bostedsadresse = fregData.bostedsadresse?[0];
            FregObject.Oppholdsadresse oppholdsadresse = fregData.oppholdsadresse?[0];
            FregObject.PostadresseIUtlandet postadresseIUtlandet = fregData.postadresseIUtlandet?[0];
            FregObject.Foedsel foedsel = fregData.foedsel?[0];
            FregObject.Kjoenn kjoenn = fregData.kjoenn?[0];
            FregObject.Statsborgerskap statsborgerskap = fregData.statsborgerskap?[0];
            FregObject.Sivilstand sivilstand = fregData.sivilstand?[0];
            FregObject.Identifikasjonsnummer identifikasjonsnummer = fregData.identifikasjonsnummer?[0];
            FregObject.Navn navn = fregData.navn?[0];
            FregObject.Postadresse postadressse = fregData.postadresse?[0];
            FregObject.Adressebeskyttelse adressebeskyttelse = fregData.adressebeskyttelse?[0];

            // A reply with no name list can come from a failed call whose error body still
            // deserializes. The caller then gets only the failure reason.
            if (navn == null) {
                result.Message = ResponseMessage;
                return result;
            }

            // The date is parsed with the current culture and written day first, so "1990-05-17"
            // becomes "17.05.1990".
            result.Fødselsdato = foedsel?.foedselsdato != null ? DateTime.Parse(foedsel.foedselsdato).ToString("dd.MM.yyyy") : "";
            // Takes the five characters after the first six. For "12345678901" this gives "78901".
            result.Personnr = identifikasjonsnummer?.foedselsEllerDNummer != null ? identifikasjonsnummer.foedselsEllerDNummer.Substring(6, 5) : "";
            result.Fødselsår = foedsel?.foedselsaar ?? "";
            result.Etternavn = navn.etternavn;
            result.Fornavn = navn.fornavn;
            result.Mellomnavn = navn.mellomnavn;
            // Joins first and middle name with one space, for example "A" and "B" give "A B". A
            // blank middle name leaves only the first name.
            result.FornavnOgMellomnavn = !string.IsNullOrWhiteSpace(navn.mellomnavn) ? string.Join(" ", navn.fornavn, navn.mellomnavn) : navn.fornavn;
            result.NavnSomUgift = "";
            result.ForkortetNavn = navn.forkortetNavn;

            // HentAdressse sets every out value to at least an empty string, so the checks below
            // can compare with string.Empty.
            HentAdressse(bostedsadresse, postadressse, oppholdsadresse, postadresseIUtlandet, out postNr, out string postSted, out string adresse, out string gnr, out string bnr, out string fnr);

            result.Postnr = postNr;
            result.Poststed = postSted;
            result.Adresse = adresse;
            // Property-number fields are filled only from a matrikkel address. For other address
            // kinds they keep whatever Result starts with.
            if (gnr != string.Empty)
                result.Gårdsnr = gnr;
            if (bnr != string.Empty)
                result.Bruksnr = bnr;
            if (fnr != string.Empty)
                result.Festenr = fnr;

            // Maps the protection level to a code and a label. "ugradert" sets only the label. Any
            // other value, including none, leaves both fields unchanged.
            string adressegradering = adressebeskyttelse != null ? adressebeskyttelse.graderingsnivaa : "";
            if (adressegradering == "fortrolig") {
                result.SpesRegKode = "7";
                result.SpesReg = "fortrolig";
            }
            else if (adressegradering == "strengtFortrolig") {
                result.SpesRegKode = "6";
                result.SpesReg = "Strengt fortrolig";
            }
            else if (adressegradering == "ugradert") {
                result.SpesReg = "Ugradert";
            }
            else if (adressegradering == "klientadresse") {
                result.SpesRegKode = "4";
                result.SpesReg = "Klientadresse";
            }

            // A database failure is logged rather than thrown, so the details are still returned,
            // with an empty municipality name.
            try {
                using PriroroContext db = _dbFactory.CreateDbContext();
                ZipCode zip = db.ZipCodes.AsNoTracking().FirstOrDefault(z => z.Postnr == postNr);
                if (zip != null) {
                    result.Kommunenavn = zip.KommuneNavn;
                    result.Kommunenr = zip.KommuneNummer;
                    // The county number is the first two characters of the municipality number, so
                    // "0301" gives "03".
                    result.Fylkesnr = zip.KommuneNummer?.Substring(0, 2);
                }
            }
            catch (Exception ex) {
                Log.Error(ex);
                result.Kommunenavn = "";
            }

            result.Adressetype = "";
            // Keeps only the first letter, in upper case, so "kvinne" becomes "K".
            result.Kjønn = kjoenn?.kjoenn != null ? kjoenn.kjoenn.Substring(0, 1).ToUpperInvariant() : "";

            if (foedsel?.foedekommuneINorge != null) {
                // An empty Norwegian birth municipality falls back to the birth country code.
                result.FødtKommunenrEllerLand = !string.IsNullOrEmpty(foedsel.foedekommuneINorge) ? foedsel.foedekommuneINorge : foedsel.foedeland;
            }

            // Inside this try, foedsel[0] is indexed directly. Any exception, such as no birth
            // entry, is logged and leaves the birthplace name empty.
            try {
                FregValue dictionary = new FregValue();
                dictionary.Countries();
                string landskode = fregData.foedsel[0].foedeland;
                string landsnavn;
                // Codes in CountryCodesMapping are turned into a name in the current culture. An
                // unmapped code is shown as is and logged.
                if (dictionary.CountryCodesMapping.ContainsKey(landskode))
                    landsnavn = CountryNames.GetName(System.Threading.Thread.CurrentThread.CurrentCulture, dictionary.CountryCodesMapping[landskode]);
                else {
                    landsnavn = landskode;
                    Log.Error("FREG CountryCodesMapping inneholder ikke landskode: " + landskode);
                }
                // A person born in Norway gets the municipality name from the zip-code table.
                // Otherwise the country name is used.
                if (!string.IsNullOrWhiteSpace(foedsel.foedekommuneINorge)) {
                    using PriroroContext db = _dbFactory.CreateDbContext();
                    ZipCode zip = db.ZipCodes.AsNoTracking().FirstOrDefault(z => z.KommuneNummer == foedsel.foedekommuneINorge);
                    if (zip != null) {
                        result.FødekommuneEllerLandsnavn = zip.KommuneNavn;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(landsnavn)) {
                    result.FødekommuneEllerLandsnavn = landsnavn;
                }
            }
            catch (Exception ex) {
                Log.Error(ex);
                result.FødekommuneEllerLandsnavn = "";
            }

            result.Fødested = foedsel?.foedested ?? "";

            // Citizenship is mapped the same way as the birth country: a mapped code gives a
            // localized name, an unmapped code is kept raw and logged.
            if (statsborgerskap?.statsborgerskap != null) {
                FregValue dictionary = new FregValue();
                dictionary.Countries();
                string landskode = statsborgerskap.statsborgerskap;
                string landsnavn;
                if (dictionary.CountryCodesMapping.ContainsKey(landskode)) {
                    landsnavn = CountryNames.GetName(System.Threading.Thread.CurrentThread.CurrentCulture, dictionary.CountryCodesMapping[landskode]);
                }
                else {
                    landsnavn = landskode;
                    Log.Error("FREG CountryCodesMapping inneholder ikke landskode: " + landskode);
                }

                result.StatsborgerskapLandsnavn = landsnavn;
                result.StatsborgerskapLandskode = statsborgerskap.statsborgerskap;
                // The acquisition date is written as dd.MM.yyyy, or left empty when the register
                // has none.
                result.StatsborgerskapDato = statsborgerskap.ervervsdato != null ? DateTime.Parse(statsborgerskap.ervervsdato).ToString("dd.MM.yyyy") : "";
            }

            if (sivilstand != null) {
                result.Sivilstand = sivilstand.sivilstand ?? "";
                // FregValue.Sivilstandkode turns the register's marital-status text into the code
                // stored below, and that code decides whether a date is kept.
                string sivilstandKode = FregValue.Sivilstandkode(sivilstand.sivilstand);

                if (sivilstand.sivilstandsdato != null && sivilstandKode == "2" || sivilstandKode == "6") {
                    result.SivilstandDato = sivilstand.sivilstandsdato != null ? DateTime.Parse(sivilstand.sivilstandsdato).ToString("dd.MM.yyyy") : "";
                }
                else {
                    result.SivilstandDato = "";
                }
                result.SivilstandKode = sivilstandKode;
                // The spouse's identity number comes straight from the related person in the
                // marital-status entry.
                result.EktefelleFødselsnummer = sivilstand.relatertVedSivilstand;
            }
            result.Message = ResponseMessage;
            // These postal fields are not filled from the register, so they are always returned
            // empty.
            result.Postadresse1 = "";
            result.Postadresse2 = "";
            result.Postadresse3 = "";
            result.TilleggsAdresse = "";
            result.AdresseOgTilleggsAdresse = "";
            return result;

        }

        /// <summary>
        /// Builds a Result whose BarneListe holds one Barn for each kept child. Familie67 is set
        /// when the parent, or any child looked at, has fortrolig or strengtFortrolig protection.
        /// </summary>
        public async Task<Result> HentBarn(string fødselsnr, bool fellesBarnMedEktefelle, int maksAlder, IConsumer consumer) {

            Result result = new Result();
            // A null parent reply gives back an empty Result without any child lookups.
            FregObject.Root fregData = await GetFregData(fødselsnr, consumer).ConfigureAwait(false);

            if (fregData == null)
                return result;

            List<FregObject.Foreldreansvar> foreldreAnsvar = fregData.foreldreansvar;
            FregObject.Adressebeskyttelse adressebeskyttelse = fregData.adressebeskyttelse?[0];
            string adressegradering = adressebeskyttelse != null ? adressebeskyttelse.graderingsnivaa : "";

            // Only the two confidential levels set the family flag. "ugradert" and "klientadresse"
            // do not.
            if (adressegradering == "fortrolig") {
                result.Familie67 = true;
            }
            else if (adressegradering == "strengtFortrolig") {
                result.Familie67 = true;
            }

            if (foreldreAnsvar != null) {
                foreach (FregObject.Foreldreansvar ansvarssubjekt in foreldreAnsvar) {
                    Barn barn = new Barn();
                    string fnr = ansvarssubjekt.ansvarssubjekt;
                    // Each child costs one more full register call, including a new certificate
                    // lookup and token request.
                    FregObject.Root fregBarneData = await GetFregData(fnr, consumer).ConfigureAwait(false);
                    // Children whose record has no name list are skipped without any message.
                    if (fregBarneData?.navn == null)
                        continue;
                    FregObject.Navn navn = fregBarneData.navn?[0];
                    FregObject.Foedsel foedsel = fregBarneData.foedsel?[0];
                    FregObject.Bostedsadresse bostedsadresse = fregBarneData.bostedsadresse?[0];
                    FregObject.Oppholdsadresse oppholdsadresse = fregBarneData.oppholdsadresse?[0];
                    FregObject.PostadresseIUtlandet postadresseIUtlandet = fregBarneData.postadresseIUtlandet?[0];
                    FregObject.Postadresse postadressse = fregBarneData.postadresse?[0];
                    string status = fregBarneData.status?[0].status;
                    FregObject.Adressebeskyttelse adressebeskyttelseBarn = fregBarneData.adressebeskyttelse?[0];
                    FregObject.Identifikasjonsnummer barnfnr = fregBarneData.identifikasjonsnummer?[0];
                    string fødselsdato = foedsel?.foedselsdato;

                    // A maksAlder of zero or less turns off age filtering. A child without a birth
                    // date is never filtered by age.
                    if (!string.IsNullOrEmpty(fødselsdato) && maksAlder > 0) {
                        DateTime fdato = DateTime.ParseExact(fødselsdato, "yyyy-MM-dd", null);
                        BeregnAlder(fdato, out int alderÅr);
                        // The limit is exclusive. With maksAlder 18, a child who turned 18 today
                        // is skipped.
                        if (alderÅr >= maksAlder) {
                            continue;
                        }
                    }

                    // Only the status "doed" sets a status code. Other statuses leave StatusKode
                    // as Barn sets it.
                    if (status == "doed")
                        barn.StatusKode = "5";
                    barn.BarnFnr = barnfnr?.foedselsEllerDNummer;
                    barn.Fødselsdato = !string.IsNullOrEmpty(fødselsdato) ? DateTime.Parse(fødselsdato).ToString("dd.MM.yyyy") : "";
                    barn.Fornavn = navn.fornavn;
                    barn.Mellomnavn = navn.mellomnavn;
                    barn.Etternavn = navn.etternavn;
                    // Children's property numbers are thrown away, because Barn has no fields for
                    // them.
                    HentAdressse(bostedsadresse, postadressse, oppholdsadresse, postadresseIUtlandet, out string postNr, out string postSted, out string adresse, out string _, out string _, out string _);
                    barn.Postnr = postNr;
                    barn.Poststed = postSted;
                    barn.Adresse = adresse;
                    string adressegraderingBarn = adressebeskyttelseBarn != null ? adressebeskyttelseBarn.graderingsnivaa : "";
                    if (adressegraderingBarn == "fortrolig") {
                        // This flag is set before the spouse filter below, so a protected child
                        // still sets it even if it is then left out of the list.
                        result.Familie67 = true;
                    }
                    else if (adressegraderingBarn == "strengtFortrolig") {
                        result.Familie67 = true;
                    }

                    if (fellesBarnMedEktefelle) {
                        // With the spouse filter on, a child is kept only if the parent's first
                        // marital-status entry is "gift" and one of the child's family relations
                        // points to the spouse's identity number. An unmarried parent therefore
                        // gets an empty list.
                        if (fregData.sivilstand?.FirstOrDefault()?.sivilstand == "gift" && fregBarneData.familierelasjon != null) {
                            string ektefelleFødselsnummer = fregData.sivilstand[0].relatertVedSivilstand;
                            var match = fregBarneData.familierelasjon.Where(c => c.relatertPerson == ektefelleFødselsnummer);
                            if (match.Any())
                                result.BarneListe.Add(barn);
                        }
                    }
                    else
                        result.BarneListe.Add(barn);
                }
            }

            return result;
        }

        /// <summary>
        /// Picks the first address kind that is present, in this order: residence, postal, stay,
        /// foreign postal. Only that kind is read. If none of its inner variants is present, every
        /// output stays empty.
        /// </summary>
        private void HentAdressse(FregObject.Bostedsadresse bostedsadresse, FregObject.Postadresse postadressse, FregObject.Oppholdsadresse oppholdsadresse, FregObject.PostadresseIUtlandet postadresseIUtlandet, out string postNr, out string postSted, out string adresse, out string gnr, out string bnr, out string fnr) {
            postNr = string.Empty;
            postSted = string.Empty;
            adresse = string.Empty;
            gnr = string.Empty;
            bnr = string.Empty;
            fnr = string.Empty;

            if (bostedsadresse != null) {
                if (bostedsadresse.vegadresse != null) {
                    // House number and letter are joined without a space, so "12" and "B" give
                    // "Storgata 12B". With neither present, only the street name is used.
                    string husnummer =
                        bostedsadresse.vegadresse.adressenummer?.husnummer +
                        bostedsadresse.vegadresse.adressenummer?.husbokstav;
                    if (!string.IsNullOrWhiteSpace(husnummer))
                        adresse = string.Format("{0} {1}", bostedsadresse.vegadresse.adressenavn, husnummer);
                    else
                        adresse = string.Format("{0}", bostedsadresse.vegadresse.adressenavn);
                    postNr = bostedsadresse.vegadresse.poststed.postnummer;
                    postSted = bostedsadresse.vegadresse.poststed.poststedsnavn;
                }
                else if (bostedsadresse.matrikkeladresse != null) {
                    // For a matrikkel address the text is the c/o name and the additional name,
                    // and the three property numbers are returned as text.
                    adresse = string.Format("{0} {1}", bostedsadresse.matrikkeladresse.coAdressenavn,
                        bostedsadresse.matrikkeladresse.adressetilleggsnavn);
                    gnr = bostedsadresse.matrikkeladresse.matrikkelnummer.gaardsnummer.ToString();
                    bnr = bostedsadresse.matrikkeladresse.matrikkelnummer.bruksnummer.ToString();
                    fnr = bostedsadresse.matrikkeladresse.matrikkelnummer.festenummer.ToString();
                    postNr = bostedsadresse.matrikkeladresse.poststed.postnummer;
                    postSted = bostedsadresse.matrikkeladresse.poststed.poststedsnavn;
                }
                else if (bostedsadresse.ukjentBosted != null) {
                    // An unknown residence gives only the municipality as the address, with no
                    // postcode or place.
                    adresse = bostedsadresse.ukjentBosted.bostedskommune;
                }
            }
            else if (postadressse != null) {
                if (postadressse.vegadresse != null) {
                    string husnummer =
                        postadressse.vegadresse.adressenummer?.husnummer +
                        postadressse.vegadresse.adressenummer?.husbokstav;
                    if (!string.IsNullOrWhiteSpace(husnummer))
                        adresse = string.Format("{0} {1}", postadressse.vegadresse.adressenavn, husnummer);
                    else
                        adresse = string.Format("{0}", postadressse.vegadresse.adressenavn);
                    postNr = postadressse.vegadresse.poststed.postnummer;
                    postSted = postadressse.vegadresse.poststed.poststedsnavn;
                }
                else if (postadressse.postboksadresse != null) {
                    // A post-box address is written as owner then box number.
                    adresse = string.Format("{0} {1}", postadressse.postboksadresse.postbokseier, postadressse.postboksadresse.postboks);
                    postNr = postadressse.postboksadresse.poststed.postnummer;
                    postSted = postadressse.postboksadresse.poststed.poststedsnavn;
                }
                else if (postadressse.postadresseIFrittFormat != null) {
                    // A free-format postal address fills only postcode and place, and leaves the
                    // address text empty.
                    postNr = postadressse.postadresseIFrittFormat.poststed.postnummer;
                    postSted = postadressse.postadresseIFrittFormat.poststed.poststedsnavn;
                }
            }
            else if (oppholdsadresse != null) {
                string husnummer =
                    oppholdsadresse.vegadresse.adressenummer?.husnummer +
                    oppholdsadresse.vegadresse.adressenummer?.husbokstav;
                if (!string.IsNullOrWhiteSpace(husnummer))
                    adresse = string.Format("{0} {1}", oppholdsadresse.vegadresse.adressenavn, husnummer);
                else
                    adresse = string.Format("{0}", oppholdsadresse.vegadresse.adressenavn);
                postNr = oppholdsadresse.vegadresse.poststed.postnummer;
                postSted = oppholdsadresse.vegadresse.poststed.poststedsnavn;
            }
            else if (postadresseIUtlandet != null) {
                if (postadresseIUtlandet.utenlandskAdresse != null) {
                    FregValue dictionary = new FregValue();
                    dictionary.Countries();
                    string landkode = postadresseIUtlandet.utenlandskAdresse.landkode;
                    string landsnavn;
                    // A two-letter code is passed to CountryNames directly. Any other code is looked
                    // up in CountryCodesMapping, and an unmapped code is shown as the raw code.
                    if (landkode.Length == 2)
                        landsnavn = CountryNames.GetName(System.Threading.Thread.CurrentThread.CurrentCulture, landkode);
                    else {
                        landsnavn = dictionary.CountryCodesMapping.ContainsKey(landkode) ? CountryNames.GetName(System.Threading.Thread.CurrentThread.CurrentCulture, dictionary.CountryCodesMapping[landkode]) : landkode;
                    }

                    // The parts that are not empty are joined with ", ", so a street "Main St 1",
                    // a city "Town" and the country name give "Main St 1, Town, <country name>".
                    adresse = string.Join(", ", new[]{
                        postadresseIUtlandet.utenlandskAdresse.adressenavn,
                        postadresseIUtlandet.utenlandskAdresse.bygning,
                        postadresseIUtlandet.utenlandskAdresse.boenhet,
                        postadresseIUtlandet.utenlandskAdresse.etasjenummer,
                        postadresseIUtlandet.utenlandskAdresse.byEllerStedsnavn,
                        postadresseIUtlandet.utenlandskAdresse.region,
                        postadresseIUtlandet.utenlandskAdresse.postkode,
                        landsnavn
                    }.Where(c => !string.IsNullOrEmpty(c)));
                    // Foreign addresses carry their postcode inside the address text, so the
                    // Norwegian postcode and place fields are left empty.
                    postNr = "";
                    postSted = "";
                }
            }
        }

        /// <summary>
        /// Returns the deserialized reply for one identity number. Configuration and certificate
        /// errors are thrown before any request is sent.
        /// </summary>
        private async Task<FregObject.Root> GetFregData(string fnr, IConsumer consumer) {
            string certificateThumbprint = Settings.Default.FregClientcertificateThumprint;
            if (string.IsNullOrWhiteSpace(certificateThumbprint))
                throw new ConfigurationErrorsException("Missing configuration 'FregClientcertificateThumprint'");

            string fregApiUrl = Settings.Default.FregApiUrl;
            if (string.IsNullOrWhiteSpace(fregApiUrl))
                throw new ConfigurationErrorsException("Missing configuration 'FregApiUrl'");

            // Consumers with the "utenHjemmel" module are sent to a fixed endpoint instead of the
            // configured URL. GetToken switches the scope in the same way.
            if (consumer.AdditionalModules.Contains("utenHjemmel"))
                fregApiUrl = "https://folkeregisteret.api.skatteetaten.no/folkeregisteret/api/offentligutenhjemmel/v1/personer/";

            X509Certificate2 clientCertificate = GetCertificate(certificateThumbprint);
            MaskinportenToken accessToken = await GetToken(clientCertificate, consumer).ConfigureAwait(false);
            HttpClient httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken.Token);
            var rq1 = "Foreldreansvar";
            var rq2 = "Familierelasjon";
            var rq3 = "Bostedsadresse";
            var rq4 = "Postadresse";
            var rq5 = "Oppholdsadresse";
            var rq6 = "PostadresseIUtlandet";
            var rq7 = "Foedsel";
            var rq8 = "Navn";
            var rq9 = "Kjoenn";
            var rq10 = "Statsborgerskap";
            var rq11 = "Sivilstand";
            var rq12 = "AdresseBeskyttelse";
            var rq13 = "PreferertKontaktadresse";
            var rq14 = "Status";
            // The query string is built in this order:
            // "?part=Foreldreansvar&part=Familierelasjon&…&part=Status". The first part gets "?"
            // and the rest get "&".
            string[] request = new[] { rq1, rq2, rq3, rq4, rq5, rq6, rq7, rq8, rq9, rq10, rq11, rq12, rq13, rq14 };
            string parts = string.Empty;
            foreach (string part in request) {
                if (parts == string.Empty) {
                    parts = "?part=" + part;
                }
                else {
                    parts = parts + "&part=" + part;
                }
            }

            Log.Debug("Before FREG data");
            // The identity number is appended straight to the base URL, so the configured URL has
            // to end with a path separator.
            HttpResponseMessage response = await httpClient.GetAsync(fregApiUrl + fnr + parts).ConfigureAwait(false);
            Log.Debug("After get FREG data");

            // A failed status does not stop processing. The body is still deserialized and
            // returned, and the reason phrase is kept for HentDetaljer.
            if (!response.IsSuccessStatusCode)
                ResponseMessage = response.ReasonPhrase;
            Log.Debug("Before Freg content");
            FregObject.Root jsonString = JsonConvert.DeserializeObject<FregObject.Root>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            Log.Debug("After Freg content");
            return jsonString;
        }

        /// <summary>
        /// Builds a Maskinporten client configuration from settings and the consumer's organisation
        /// number, then requests a token for the chosen scope.
        /// </summary>
        private async Task<MaskinportenToken> GetToken(X509Certificate2 klientCertificate, IConsumer consumer) {
            if (klientCertificate == null)
                throw new ArgumentNullException(nameof(klientCertificate));

            string fregAudience = Settings.Default.FregAudience;
            string fregIssuer = Settings.Default.FregIssuer;
            string fregScope = Settings.Default.FregScope;

            if (string.IsNullOrWhiteSpace(fregAudience)) throw new ConfigurationErrorsException("Missing configuration 'FregAudience'");
            if (string.IsNullOrWhiteSpace(fregIssuer)) throw new ConfigurationErrorsException("Missing configuration 'FregIssuer'");

            if (consumer.AdditionalModules.Contains("utenHjemmel"))
                fregScope = "folkeregister:deling/offentligutenhjemmel";

            // A trailing slash is added when missing, so an audience "abc" becomes "abc/" and the
            // token endpoint becomes "abc/token".
            if (!fregAudience.EndsWith("/"))
                fregAudience = fregAudience + "/";

            var maskinportenConfig = new MaskinportenClientConfiguration(
              audience: fregAudience,
              tokenEndpoint: fregAudience + "token",
              issuer: fregIssuer,
              numberOfSecondsLeftBeforeExpire: 300,
              signingKey: klientCertificate,
              consumerOrg: consumer.OrgNo.Replace(" ", string.Empty));
            if (string.IsNullOrWhiteSpace(consumer.OrgNo)) throw new Exception("consumer.OrgNo not set.");

            var maskinportenClient = new MaskinportenClient(maskinportenConfig, null);

            Log.Debug("Before GetAccessToken. MaskinportenConfig: ConsumerOrg: " + maskinportenConfig.ConsumerOrg + " - Audience: " + maskinportenConfig.Audience + " - TokenEndpoint: " + maskinportenConfig.TokenEndpoint);
            // The token request is signed with the certificate's private key, which is why
            // GetCertificate requires one.
            MaskinportenToken accessToken = await maskinportenClient.GetAccessToken(fregScope).ConfigureAwait(false);
            Log.Debug("After GetAccessToken " + maskinportenConfig.ConsumerOrg);
            return accessToken;
        }

        /// <summary>
        /// Searches the local machine store, opened read-only. Passing false to Find also returns
        /// certificates that do not pass validation.
        /// </summary>
        private X509Certificate2 GetCertificate(string certificateThumbprint)
        {
            using X509Store store = new X509Store(StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Collection certificates = store.Certificates.Find(X509FindType.FindByThumbprint, certificateThumbprint, false);

            // Exactly one match is required. Zero or several matches throw instead of picking one.
            if (certificates.Count == 0)
                throw new Exception("No certificate with thumbprint '" + certificateThumbprint + "'");

            if (certificates.Count > 1)
                throw new Exception($"Multiple certificates with thumbprint '{certificateThumbprint}': {certificates.Count}");

            X509Certificate2 certificate = certificates[0];

            if (!certificate.HasPrivateKey)
                throw new Exception("Certificate with thumbprint is missing privateKey '" + certificateThumbprint + "'");

            return certificate;
        }

        /// <summary>
        /// Computes whole years of age from today's local date. The year difference goes down by
        /// one when this year's birthday has not yet come.
        /// </summary>
        private static void BeregnAlder(DateTime fødselsdato, out int alderÅr) {
            DateTime iDag = DateTime.Now;
            int dagerForskjell = iDag.Day - fødselsdato.Day;
            int månedForskjell = iDag.Month - fødselsdato.Month;
            alderÅr = iDag.Year - fødselsdato.Year;
            // A day earlier in the month than the birth day counts as one month less. For example,
            // a person born on 20 June, checked on 19 June 14 calendar years later, has a month
            // difference that drops from 0 to -1, so the age is 13.
            if (dagerForskjell < 0) {
                månedForskjell--;
            }
            if (månedForskjell < 0) {
                alderÅr = alderÅr - 1;
            }
        }

        /// <summary>
        /// One static logger is shared by every instance and is used for both debug tracing and
        /// error reporting.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger<FregService>();
    }
}
