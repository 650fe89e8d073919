/*
 * Holds the typed shape of a person record read from JSON, so Newtonsoft.Json can fill it field by
 * field without hand-written parsing. Root is the entry type. Most of its properties are lists of
 * small record classes, and those classes nest further classes for addresses, names and
 * identifiers. The types only store data: nothing here validates, merges or picks among entries.
 * JSON keys bind to properties whose names match them. Properties typed DateTime, int or bool fall
 * back to their defaults when a key is absent, while strings, lists and nested objects stay null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace eDocument.Integration.Dsf.Freg {
    /// <summary>
    /// Declares no fields or methods of its own and only groups the nested types, so callers name
    /// them through it, as in FregObject.Root or FregObject.Vegadresse. A type such as
    /// FregObject.Navn is therefore distinct from any top-level class that happens to share its
    /// name.
    /// </summary>
    public class FregObject {

        /// <summary>
        /// Starts a pattern that most record classes below repeat: aarsak, kilde and the three
        /// DateTime stamps, plus the erGjeldende flag. Because the stamps are non-nullable
        /// DateTime, a missing key leaves DateTime.MinValue, which cannot be told apart from a real
        /// minimum value. A JSON null for them makes Newtonsoft.Json throw rather than store a
        /// default.
        /// </summary>
        public class Adressebeskyttelse
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String graderingsnivaa { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        /// <summary>
        /// datoForBibehold is a String while the stamps around it are DateTime, so it keeps the raw
        /// text exactly as received and is never parsed into a date here.
        /// </summary>
        public class Bibehold
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public String bibeholdstatus { get; set; }
            public String datoForBibehold { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        /// <summary>
        /// The three numeric parts are int, so an absent key gives 0. A real 0 and a missing value
        /// therefore look the same. kommunenummer is text, so a value such as "0301" keeps its
        /// leading zero, which an int would drop.
        /// </summary>
        public class Matrikkelnummer
        {
            public int bruksnummer { get; set; }
            public int festenummer { get; set; }
            public int gaardsnummer { get; set; }
            public String kommunenummer { get; set; }
        }

        /// <summary>
        /// Shared by Matrikkeladresse, Vegadresse, PostadresseIFrittFormat and Postboksadresse.
        /// postnummer is a string, so a code like "0150" survives intact.
        /// </summary>
        public class Poststed
        {
            public String postnummer { get; set; }
            public String poststedsnavn { get; set; }
        }

        /// <summary>
        /// Carries the same Poststed and coAdressenavn fields as Vegadresse but identifies the
        /// place through a nested Matrikkelnummer instead of street fields. The two types are not
        /// related by inheritance, so code handling both must read each one separately.
        /// </summary>
        public class Matrikkeladresse
        {
            public String adressetilleggsnavn { get; set; }
            public String bruksenhetsnummer { get; set; }
            public String bruksenhetstype { get; set; }
            public String coAdressenavn { get; set; }
            public Matrikkelnummer matrikkelnummer { get; set; }
            public Poststed poststed { get; set; }
            /// <summary>
            /// undernummer is an int, unlike the string unit fields beside it, so a missing value
            /// reads as 0.
            /// </summary>
            public int undernummer { get; set; }
        }

        /// <summary>
        /// Holds only a municipality string. Bostedsadresse and DeltBosted reference it next to the
        /// street and matrikkel forms.
        /// </summary>
        public class UkjentBosted
        {
            public String bostedskommune { get; set; }
        }

        /// <summary>
        /// Both parts are strings, so a house number keeps any formatting it arrives with and is
        /// never checked as numeric.
        /// </summary>
        public class Adressenummer
        {
            public String husbokstav { get; set; }
            public String husnummer { get; set; }
        }

        /// <summary>
        /// kommunenummer here sits directly on the address. On Matrikkeladresse the same field sits
        /// one level down inside Matrikkelnummer, so a lookup of it needs a different path for each
        /// address kind.
        /// </summary>
        public class Vegadresse
        {
            public String adressekode { get; set; }
            public String adressenavn { get; set; }
            public Adressenummer adressenummer { get; set; }
            public String adressetilleggsnavn { get; set; }
            public String bruksenhetsnummer { get; set; }
            public String bruksenhetstype { get; set; }
            public String coAdressenavn { get; set; }
            public String kommunenummer { get; set; }
            public Poststed poststed { get; set; }
        }

        /// <summary>
        /// Offers three address shapes side by side: matrikkeladresse, vegadresse and ukjentBosted.
        /// The class does not enforce that exactly one is set. Each one absent from the JSON stays
        /// null, so a reader must null-check each before use.
        /// </summary>
        public class Bostedsadresse
        {
            public String aarsak { get; set; }
            public String adresseIdentifikatorFraMatrikkelen { get; set; }
            public String adressegradering { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            /// <summary>
            /// flyttedato is kept as unparsed text, unlike the DateTime stamps.
            /// </summary>
            public String flyttedato { get; set; }
            /// <summary>
            /// grunnkrets, kirkekrets, skolekrets and stemmekrets are ints, so an absent key yields
            /// 0 for each rather than null.
            /// </summary>
            public int grunnkrets { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public int kirkekrets { get; set; }
            public Matrikkeladresse matrikkeladresse { get; set; }
            public String naerAdresseIdentifikatorFraMatrikkelen { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public int skolekrets { get; set; }
            public int stemmekrets { get; set; }
            public UkjentBosted ukjentBosted { get; set; }
            public Vegadresse vegadresse { get; set; }
        }

        /// <summary>
        /// spraak is a list of strings, so several entries fit in one record. It is null, not
        /// empty, when the key is missing.
        /// </summary>
        public class BrukAvSamiskSpraak
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public List<string> spraak { get; set; }
        }

        /// <summary>
        /// Repeats the address trio of Bostedsadresse. The contract dates are stored as raw
        /// strings, and the DateTime stamps are parsed.
        /// </summary>
        public class DeltBosted
        {
            public String aarsak { get; set; }
            public String adresseIdentifikatorFraMatrikkelen { get; set; }
            public String adressegradering { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public Matrikkeladresse matrikkeladresse { get; set; }
            public String naerAdresseIdentifikatorFraMatrikkelen { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String sluttdatoForKontrakt { get; set; }
            public String startdatoForKontrakt { get; set; }
            public UkjentBosted ukjentBosted { get; set; }
            public Vegadresse vegadresse { get; set; }
        }

        /// <summary>
        /// Root holds this as a single object, not a list, so the JSON must give an object or null
        /// under its key. An array there would fail deserialization.
        /// </summary>
        public class Doedsfall
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public String doedsdato { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        /// <summary>
        /// Has the same three string fields as Kontaktpersonnavn and OriginaltNavn. They are
        /// separate types, so a value of one must be copied field by field to become another.
        /// </summary>
        public class Personnavn
        {
            public String etternavn { get; set; }
            public String fornavn { get; set; }
            public String mellomnavn { get; set; }
        }

        /// <summary>
        /// statsborgerskap is a list here. In RelatertPersonUtenFolkeregisteridentifikator and the
        /// two UtenIdentifikator classes it is a single string, so the JSON shape must match each
        /// class.
        /// </summary>
        public class RettIdentitetVedOpplysninger
        {
            public String foedselsdato { get; set; }
            public String kjoenn { get; set; }
            public Personnavn personnavn { get; set; }
            public List<string> statsborgerskap { get; set; }
        }

        /// <summary>
        /// Root holds this as a single object. erFalsk and rettIdentitetErUkjent are plain bools,
        /// so a missing key reads as false. The real identity can come as a string identifier or as
        /// the nested RettIdentitetVedOpplysninger; neither is required.
        /// </summary>
        public class FalskIdentitet
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erFalsk { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public bool rettIdentitetErUkjent { get; set; }
            public String rettIdentitetVedIdentifikasjonsnummer { get; set; }
            public RettIdentitetVedOpplysninger rettIdentitetVedOpplysninger { get; set; }
        }

        /// <summary>
        /// Puts the three name parts at the same level as the record metadata, not inside a
        /// Personnavn. forkortetNavn and originaltNavn are optional extras. The class is also
        /// reused inside Verge and the person types below. When it is nested there, the metadata
        /// fields are simply absent and take their defaults.
        /// </summary>
        public class Navn
        {
            public String etternavn { get; set; }
            public String fornavn { get; set; }
            public String mellomnavn { get; set; }
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String forkortetNavn { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public OriginaltNavn originaltNavn { get; set; }
        }

        /// <summary>
        /// Has the same four fields as AnsvarligUtenIdentifikator and
        /// AnsvarssubjektUtenIdentifikator, with navn typed as the full Navn record.
        /// </summary>
        public class RelatertPersonUtenFolkeregisteridentifikator
        {
            public String foedselsdato { get; set; }
            public String kjoenn { get; set; }
            public Navn navn { get; set; }
            public String statsborgerskap { get; set; }
        }

        /// <summary>
        /// The related party can be given as the string relatertPerson or as the nested object for
        /// a person with no identifier. Both may be null, and nothing here checks that one of them
        /// is present.
        /// </summary>
        public class Familierelasjon
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public String minRolleForPerson { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String relatertPerson { get; set; }
            public RelatertPersonUtenFolkeregisteridentifikator relatertPersonUtenFolkeregisteridentifikator { get; set; }
            public String relatertPersonsRolle { get; set; }
        }

        /// <summary>
        /// foedselsaar and foedselsdato are both strings, so a record with only a year still
        /// deserializes. Neither is converted to a number or a date.
        /// </summary>
        public class Foedsel
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String foedekommuneINorge { get; set; }
            public String foedeland { get; set; }
            public String foedested { get; set; }
            public String foedselsaar { get; set; }
            public String foedselsdato { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        /// <summary>
        /// rekkefoelgenummer is an int that defaults to 0 when absent.
        /// </summary>
        public class FoedselINorge
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String foedselsinstitusjonsnavn { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public int rekkefoelgenummer { get; set; }
        }

        /// <summary>
        /// Same shape as RelatertPersonUtenFolkeregisteridentifikator, declared as its own type for
        /// use in Foreldreansvar.
        /// </summary>
        public class AnsvarligUtenIdentifikator
        {
            public String foedselsdato { get; set; }
            public String kjoenn { get; set; }
            public Navn navn { get; set; }
            public String statsborgerskap { get; set; }
        }

        public class AnsvarssubjektUtenIdentifikator
        {
            public String foedselsdato { get; set; }
            public String kjoenn { get; set; }
            public Navn navn { get; set; }
            public String statsborgerskap { get; set; }
        }
        
        /// <summary>
        /// Each side of the relation has three alternatives. ansvarlig can be an identifier string,
        /// an organisation string or an object without an identifier, and ansvarssubjekt can be a
        /// string or an object. All are optional.
        /// </summary>
        public class Foreldreansvar
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public String ansvar { get; set; }
            public String ansvarlig { get; set; }
            public String ansvarligOrganisasjon { get; set; }
            public AnsvarligUtenIdentifikator ansvarligUtenIdentifikator { get; set; }
            public String ansvarssubjekt { get; set; }
            public AnsvarssubjektUtenIdentifikator ansvarssubjektUtenIdentifikator { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        /// <summary>
        /// vedtaksdato stays as text, while the three stamps are parsed DateTime values.
        /// </summary>
        public class ForholdTilSametingetsValgmanntall
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String forhold { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String vedtaksdato { get; set; }
        }

        /// <summary>
        /// Root keeps these as a list, so several identifier entries may sit together. The class
        /// does no selection; a caller that wants one entry must choose it itself, for instance by
        /// erGjeldende or status.
        /// </summary>
        public class Identifikasjonsnummer
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String foedselsEllerDNummer { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String identifikatortype { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String status { get; set; }
        }

        public class Identitetsgrunnlag
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String identitetsgrunnlagstatus { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        public class Innflytting
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String fraflyttingsland { get; set; }
            public String fraflyttingsstedIUtlandet { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        public class Kjoenn
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public String kjoenn { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
        }

        /// <summary>
        /// adresselinje is a list of free-text lines, null when absent. The postal fields are plain
        /// strings at this level, not a nested Poststed.
        /// </summary>
        public class Adresse
        {
            public List<string> adresselinje { get; set; }
            public String landkode { get; set; }
            public String postnummer { get; set; }
            public String poststedsnavn { get; set; }
        }

        /// <summary>
        /// Combines organisation strings with a nested Personnavn. Either part may be null.
        /// </summary>
        public class Advokat
        {
            public String organisasjonsnavn { get; set; }
            public String organisasjonsnummer { get; set; }
            public Personnavn personnavn { get; set; }
        }

        /// <summary>
        /// Used only by Organisasjon. It has the same fields as Personnavn but is a separate type.
        /// </summary>
        public class Kontaktpersonnavn
        {
            public String etternavn { get; set; }
            public String fornavn { get; set; }
            public String mellomnavn { get; set; }
        }

        public class Organisasjon
        {
            public Kontaktpersonnavn kontaktpersonnavn { get; set; }
            public String organisasjonsnavn { get; set; }
            public String organisasjonsnummer { get; set; }
        }

        /// <summary>
        /// Identifies a person by a single number string plus an optional Personnavn. It has none
        /// of the record metadata fields.
        /// </summary>
        public class Person
        {
            public String foedselsEllerDNummer { get; set; }
            public String foedselsdato { get; set; }
            public Personnavn personnavn { get; set; }
        }

        /// <summary>
        /// adresse, advokat, organisasjon and person are independent optional branches. Any mix of
        /// them can be null, so each needs its own check. attestutstedelsesdato and skifteform stay
        /// as raw text.
        /// </summary>
        public class KontaktinformasjonForDoedsbo
        {
            public String aarsak { get; set; }
            public Adresse adresse { get; set; }
            public Advokat advokat { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public String attestutstedelsesdato { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public Organisasjon organisasjon { get; set; }
            public Person person { get; set; }
            public string skifteform { get; set; }
        }

        /// <summary>
        /// The status is text, and the time is a DateTime that becomes DateTime.MinValue when the
        /// key is missing.
        /// </summary>
        public class Dokumentkontroll
        {
            public String dokumentkontrollstatus { get; set; }
            public DateTime dokumentkontrolltidspunkt { get; set; }
        }

        /// <summary>
        /// gyldigFra and gyldigTil are strings and not DateTime, so the document's validity range
        /// is never parsed or compared here. The nested dokumentkontroll may be null.
        /// </summary>
        public class Legitimasjonsdokument
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Dokumentkontroll dokumentkontroll { get; set; }
            public Boolean erGjeldende { get; set; }
            public String gyldigFra { get; set; }
            public String gyldigTil { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String identifikasjonsdokumentnummer { get; set; }
            public String identifikasjonsdokumenttype { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String utstederland { get; set; }
            public String utstedernavn { get; set; }
        }

        /// <summary>
        /// Reached only through Navn.originaltNavn. It is null when a name record carries no
        /// original form.
        /// </summary>
        public class OriginaltNavn
        {
            public String etternavn { get; set; }
            public String fornavn { get; set; }
            public String mellomnavn { get; set; }
        }

        /// <summary>
        /// oppholdFra and oppholdTil are raw strings, so no ordering between them is checked.
        /// </summary>
        public class Opphold
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String oppholdFra { get; set; }
            public String oppholdTil { get; set; }
            public String oppholdstillatelse { get; set; }
        }

        /// <summary>
        /// antallTidligereOpphold is an int, so a missing count reads as 0. The start and end dates
        /// are unparsed strings.
        /// </summary>
        public class OppholdPaaSvalbard
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public int antallTidligereOpphold { get; set; }
            public String antattOppholdsvarighet { get; set; }
            public Boolean erGjeldende { get; set; }
            public String fraflyttingskommunenummer { get; set; }
            public String fraflyttingsland { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String sluttdato { get; set; }
            public String startdato { get; set; }
        }

        /// <summary>
        /// Every field is a string. The class is reused by Oppholdsadresse and
        /// PostadresseIUtlandet.
        /// </summary>
        public class UtenlandskAdresse
        {
            public String adressenavn { get; set; }
            public String boenhet { get; set; }
            public String byEllerStedsnavn { get; set; }
            public String bygning { get; set; }
            public String coAdressenavn { get; set; }
            public String distriktsnavn { get; set; }
            public String etasjenummer { get; set; }
            public String landkode { get; set; }
            public String postboks { get; set; }
            public String postkode { get; set; }
            public String region { get; set; }
        }

        /// <summary>
        /// adressenErUkjent is a plain bool that defaults to false when absent. The matrikkel,
        /// street and foreign address branches are each optional and may all be null.
        /// </summary>
        public class Oppholdsadresse
        {
            public String aarsak { get; set; }
            public String adresseIdentifikatorFraMatrikkelen { get; set; }
            public String adressegradering { get; set; }
            public Boolean adressenErUkjent { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public Matrikkeladresse matrikkeladresse { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String oppholdAnnetSted { get; set; }
            public String oppholdsadressedato { get; set; }
            public UtenlandskAdresse utenlandskAdresse { get; set; }
            public Vegadresse vegadresse { get; set; }
        }

        /// <summary>
        /// Pairs free-text lines with a structured Poststed, unlike Adresse, which flattens the
        /// postal fields.
        /// </summary>
        public class PostadresseIFrittFormat
        {
            public List<string> adresselinje { get; set; }
            public Poststed poststed { get; set; }
        }
        /// <summary>
        /// postboks is a string, so any non-numeric box designation is kept.
        /// </summary>
        public class Postboksadresse
        {
            public String postboks { get; set; }
            public String postbokseier { get; set; }
            public Poststed poststed { get; set; }
        }

        /// <summary>
        /// Three alternative address forms sit side by side: free text, post box or street. Nothing
        /// here ensures that only one is filled.
        /// </summary>
        public class Postadresse
        {
            public String aarsak { get; set; }
            public String adresseIdentifikatorFraMatrikkelen { get; set; }
            public String adressegradering { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public PostadresseIFrittFormat postadresseIFrittFormat { get; set; }
            public Postboksadresse postboksadresse { get; set; }
            public Vegadresse vegadresse { get; set; }
        }

        /// <summary>
        /// Foreign counterpart of the free-text form. The city and postcode are strings at this
        /// level, not a Poststed.
        /// </summary>
        public class UtenlandskAdresseIFrittFormat
        {
            public List<string> adresselinje { get; set; }
            public String byEllerStedsnavn { get; set; }
            public String landkode { get; set; }
            public String postkode { get; set; }
        }

        /// <summary>
        /// Either the structured or the free-text foreign form may be present. Both are nullable
        /// and unchecked.
        /// </summary>
        public class PostadresseIUtlandet
        {
            public String aarsak { get; set; }
            public String adressegradering { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public UtenlandskAdresse utenlandskAdresse { get; set; }
            public UtenlandskAdresseIFrittFormat utenlandskAdresseIFrittFormat { get; set; }
        }

        /// <summary>
        /// Has only lines and a country code; it carries no Poststed.
        /// </summary>
        public class KontaktadresseIFrittFormat
        {
            public List<string> adresselinje { get; set; }
            public string landkode { get; set; }
        }

        /// <summary>
        /// Uses lower-case string and bool keywords where the other classes use String and Boolean.
        /// These are the same types, so binding is unaffected. valg is kept as plain text.
        /// </summary>
        public class PreferertKontaktadresse
        {
            public string aarsak { get; set; }
            public string adressegradering { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public bool erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public string kilde { get; set; }
            public KontaktadresseIFrittFormat kontaktadresseIFrittFormat { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public string valg { get; set; }
        }

        /// <summary>
        /// relatertVedSivilstand is a string reference, not a nested person. sivilstandsdato stays
        /// unparsed.
        /// </summary>
        public class Sivilstand
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public String kommune { get; set; }
            public String myndighet { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String relatertVedSivilstand { get; set; }
            public String sivilstand { get; set; }
            public String sivilstandsdato { get; set; }
            public String sted { get; set; }
            public String utland { get; set; }
        }

        /// <summary>
        /// The string property statsborgerskap has the same name as Root's list of this class. They
        /// are distinct members at different levels, so there is no clash.
        /// </summary>
        public class Statsborgerskap
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public String ervervsdato { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String statsborgerskap { get; set; }
        }

        /// <summary>
        /// The string property status has the same name as its class. C# allows this because the
        /// property lives inside the type.
        /// </summary>
        public class Status
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String status { get; set; }
        }

        /// <summary>
        /// Has the same fields as UtlendingsmyndighetenesIdentifikasjonsnummer, but the two are
        /// separate types filled from separate Root keys.
        /// </summary>
        public class UtenlandskPersonidentifikasjon
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String identifikasjonsnummer { get; set; }
            public String identifikasjonsnummertype { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String utstederland { get; set; }
        }

        /// <summary>
        /// utflyttingsdato is raw text, unlike the DateTime stamps.
        /// </summary>
        public class Utflytting
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String tilflyttingsland { get; set; }
            public String tilflyttingsstedIUtlandet { get; set; }
            public String utflyttingsdato { get; set; }
        }

        public class UtlendingsmyndighetenesIdentifikasjonsnummer
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String identifikasjonsnummer { get; set; }
            public String identifikasjonsnummertype { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public String utstederland { get; set; }
        }

        /// <summary>
        /// navn reuses the full Navn record, so its metadata fields are present but unset here.
        /// omfangetErInnenPersonligOmraade defaults to false when missing.
        /// </summary>
        public class Verge
        {
            public String foedselsEllerDNummer { get; set; }
            public Navn navn { get; set; }
            public String omfang { get; set; }
            public Boolean omfangetErInnenPersonligOmraade { get; set; }
        }

        /// <summary>
        /// verge may be null. embete and vergemaaltype are stored as plain strings.
        /// </summary>
        public class VergemaalEllerFremtidsfullmakt
        {
            public String aarsak { get; set; }
            public DateTime ajourholdstidspunkt { get; set; }
            public String embete { get; set; }
            public Boolean erGjeldende { get; set; }
            public DateTime gyldighetstidspunkt { get; set; }
            public String kilde { get; set; }
            public DateTime opphoerstidspunkt { get; set; }
            public Verge verge { get; set; }
            public String vergemaaltype { get; set; }
        }

        /// <summary>
        /// Deserialization target for a whole record. Keys without a matching property are ignored
        /// by Newtonsoft.Json's default settings, and each missing key leaves its property null. A
        /// caller must null-check before enumerating any list.
        /// </summary>
        public class Root
        {
            public List<Adressebeskyttelse> adressebeskyttelse { get; set; }
            public List<Bibehold> bibehold { get; set; }
            public List<Bostedsadresse> bostedsadresse { get; set; }
            public List<BrukAvSamiskSpraak> brukAvSamiskSpraak { get; set; }
            public List<DeltBosted> deltBosted { get; set; }
            /// <summary>
            /// This property and falskIdentitet are the only single objects among Root's
            /// properties. All the others are lists.
            /// </summary>
            public Doedsfall doedsfall { get; set; }
            public FalskIdentitet falskIdentitet { get; set; }
            public List<Familierelasjon> familierelasjon { get; set; }
            public List<Foedsel> foedsel { get; set; }
            public List<FoedselINorge> foedselINorge { get; set; }
            public List<Foreldreansvar> foreldreansvar { get; set; }
            public List<ForholdTilSametingetsValgmanntall> forholdTilSametingetsValgmanntall { get; set; }
            public List<Identifikasjonsnummer> identifikasjonsnummer { get; set; }
            public List<Identitetsgrunnlag> identitetsgrunnlag { get; set; }
            public List<Innflytting> innflytting { get; set; }
            public List<Kjoenn> kjoenn { get; set; }
            public List<KontaktinformasjonForDoedsbo> kontaktinformasjonForDoedsbo { get; set; }
            public List<Legitimasjonsdokument> legitimasjonsdokument { get; set; }
            public List<Navn> navn { get; set; }
            public List<Opphold> opphold { get; set; }
            public List<OppholdPaaSvalbard> oppholdPaaSvalbard { get; set; }
            public List<Oppholdsadresse> oppholdsadresse { get; set; }
            public List<Postadresse> postadresse { get; set; }
            public List<PostadresseIUtlandet> postadresseIUtlandet { get; set; }
            public List<PreferertKontaktadresse> preferertKontaktadresse { get; set; }
            public List<Sivilstand> sivilstand { get; set; }
            public List<Statsborgerskap> statsborgerskap { get; set; }
            public List<Status> status { get; set; }
            public List<UtenlandskPersonidentifikasjon> utenlandskPersonidentifikasjon { get; set; }
            public List<Utflytting> utflytting { get; set; }
            public List<UtlendingsmyndighetenesIdentifikasjonsnummer> utlendingsmyndighetenesIdentifikasjonsnummer { get; set; }
            /// <summary>
            /// A list like the others; deserialization fills it in the order the JSON array lists
            /// its items.
            /// </summary>
            public List<VergemaalEllerFremtidsfullmakt> vergemaalEllerFremtidsfullmakt { get; set; }
        }
    }
}
