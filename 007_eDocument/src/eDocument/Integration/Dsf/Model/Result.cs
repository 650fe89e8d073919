/*
 * Data carriers for a population-register lookup. Result holds one person's details as strings,
 * the Familie67 flag and a list of Barn, one per child with identity, name, address and status
 * code. Neither type has any logic, so the code that runs the lookup fills the properties and the
 * code that uses the result reads them by name.
 */
using System.Collections.Generic;

namespace eDocument.Integration.Dsf.Model
{
    /// <summary>
    /// What a population-register lookup returns: the person's details (HentDetaljer), or the
    /// children (HentBarn). The names follow the Output and BarnOutput values a prefill writes.
    /// </summary>
    public class Result
    {
        public string Message { get; set; }
        /// <summary>
        /// Every value here, dates and numbers included, is kept as a string, so this type does no
        /// parsing and checks no format.
        /// </summary>
        public string Fødselsdato { get; set; }
        public string Personnr { get; set; }
        public string Fødselsår { get; set; }
        public string Etternavn { get; set; }
        public string Fornavn { get; set; }
        public string Mellomnavn { get; set; }
        public string FornavnOgMellomnavn { get; set; }
        public string NavnSomUgift { get; set; }
        public string ForkortetNavn { get; set; }
        public string Adresse { get; set; }
        public string Postnr { get; set; }
        public string Poststed { get; set; }
        public string Kommunenr { get; set; }
        public string Kommunenavn { get; set; }
        public string Fylkesnr { get; set; }
        public string Gårdsnr { get; set; }
        public string Bruksnr { get; set; }
        public string Festenr { get; set; }
        public string Adressetype { get; set; }
        public string Kjønn { get; set; }
        public string FødtKommunenrEllerLand { get; set; }
        public string FødekommuneEllerLandsnavn { get; set; }
        public string Fødested { get; set; }
        public string StatsborgerskapLandsnavn { get; set; }
        public string StatsborgerskapLandskode { get; set; }
        public string StatsborgerskapDato { get; set; }
        public string Sivilstand { get; set; }
        public string SivilstandKode { get; set; }
        public string SivilstandDato { get; set; }
        public string EktefelleFødselsnummer { get; set; }
        public string SpesRegKode { get; set; }
        public string SpesReg { get; set; }
        /// <summary>
        /// Postadresse1 to Postadresse3 are three separate properties rather than a list, so a
        /// reader takes each line by name.
        /// </summary>
        public string Postadresse1 { get; set; }
        public string Postadresse2 { get; set; }
        public string Postadresse3 { get; set; }
        public string TilleggsAdresse { get; set; }
        public string AdresseOgTilleggsAdresse { get; set; }

        /// <summary>True when the person or a listed child has a confidential address (codes 6 and 7).</summary>
        public bool Familie67 { get; set; }
        /// <summary>
        /// A new Result starts with an empty list rather than null, so a lookup that finds no
        /// children leaves it empty, and callers can enumerate it or add to it without a null
        /// check.
        /// </summary>
        public List<Barn> BarneListe { get; set; } = new List<Barn>();
    }

    /// <summary>One child in a HentBarn result.</summary>
    public class Barn
    {
        public string BarnFnr { get; set; }
        public string Fødselsdato { get; set; }
        public string Fornavn { get; set; }
        public string Mellomnavn { get; set; }
        public string Etternavn { get; set; }
        public string Adresse { get; set; }
        public string Postnr { get; set; }
        public string Poststed { get; set; }
        public string StatusKode { get; set; }
    }
}
