/*
 * Keys that each name one item of looked-up data; IWebMethod.GetValue and
 * IWebMethodResult.GetValue take one key and return that item as a string. The members run without
 * gaps from 0 to 57, and Undefined sits apart at -1. Any other integer cast to this type matches
 * no named member.
 */
using System;

namespace eDocument.ValnoTec.Data
{
    /// <summary>
    /// Binary serialization stores an enum by its number, so renumbering a member would change what
    /// already-stored data means.
    /// </summary>
    [Serializable]
    public enum Informations
    {
        /// <summary>
        /// Undefined is -1, which leaves 0 for ForetakNavn, so default(Informations) is
        /// ForetakNavn, not Undefined.
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Keys with the Foretak prefix take 0 through 31.
        /// </summary>
        ForetakNavn = 0,
        ForetakDagligLederNavn = 1,
        ForetakPostadresseAdresse = 2,
        ForetakPostadressePostnummer = 3,
        ForetakPostadressePoststed = 4,
        ForetakPostadresseKommuneNavn = 5,
        ForetakPostadresseKommuneNummer = 6,
        ForetakPostadresseLandNavn = 7,
        ForetakPostadresseLandKode = 8,
        ForetakForretningsadresseAdresse = 9,
        ForetakForretningsadressePostnummer = 10,
        ForetakForretningsadressePoststed = 11,
        ForetakForretningsadresseKommuneNavn = 12,
        ForetakForretningsadresseKommuneNummer = 13,
        ForetakForretningsadresseLandNavn = 14,
        ForetakForretningsadresseLandKode = 15,
        ForetakStiftelsesdato = 16,
        ForetakVedtektsfestetFormaal = 17,
        ForetakFormaalVirksomhetArtBransje = 18,
        ForetakOrganisasjonsform = 19,
        ForetakOrganisasjonsformBeskrivelse = 20,
        ForetakMaalformKode = 21,
        ForetakMaalformTekst = 22,
        ForetakReklameTekst = 23,
        ForetakReklameKode = 24,
        ForetakKontaktEpostadresse = 25,
        ForetakKontaktHjemmesideadresse = 26,
        ForetakKontaktMobiltelefonnummer = 27,
        ForetakKontaktTelefaksnummer = 28,
        ForetakKontaktTelefonnummer = 29,
        ForetakNæringskodeEn = 30,
        ForetakNæringskodeAlle = 31,
        /// <summary>
        /// Keys with the BedriftVirksomhet prefix take 32 through 55; each address has three lines
        /// (Adresse1 to Adresse3) where the Foretak addresses have one.
        /// </summary>
        BedriftVirksomhetBeliggenhetsadresseAdresse1 = 32,
        BedriftVirksomhetBeliggenhetsadresseAdresse2 = 33,
        BedriftVirksomhetBeliggenhetsadresseAdresse3 = 34,
        BedriftVirksomhetBeliggenhetsadresseKommuneNavn = 35,
        BedriftVirksomhetBeliggenhetsadresseKommuneNummer = 36,
        BedriftVirksomhetBeliggenhetsadresseLandNavn = 37,
        BedriftVirksomhetBeliggenhetsadresseLandKode = 38,
        BedriftVirksomhetBeliggenhetsadressePostnummer = 39,
        BedriftVirksomhetBeliggenhetsadressePoststed = 40,
        BedriftVirksomhetPostadresseAdresse1 = 41,
        BedriftVirksomhetPostadresseAdresse2 = 42,
        BedriftVirksomhetPostadresseAdresse3 = 43,        
        BedriftVirksomhetPostadresseKommuneNavn = 44,
        BedriftVirksomhetPostadresseKommuneNummer = 45,
        BedriftVirksomhetPostadresseLandNavn = 46,
        BedriftVirksomhetPostadresseLandKode = 47,
        BedriftVirksomhetPostadressePostnummer = 48,
        BedriftVirksomhetPostadressePoststed = 49,
        BedriftVirksomhetNæringskodeEn = 50,
        BedriftVirksomhetNæringskodeAlle = 51,
        BedriftVirksomhetOrganisasjonsform = 52,
        BedriftVirksomhetOrganisasjonsformBeskrivelse = 53,
        BedriftVirksomhetOrganisasjonsnummer = 54,
        BedriftVirksomhetVirksomhetsnavn = 55,
        /// <summary>
        /// The last two keys, 56 and 57, have neither prefix.
        /// </summary>
        AntallAnsatte = 56,
        RevisorNavn = 57
    }
}
