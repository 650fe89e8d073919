/*
 * Defines the Dsf lookup contract and the output choices for a person's details. IDsfService
 * offers two asynchronous lookups keyed by a fødselsnummer. Each takes an IConsumer and returns
 * the Dsf model Result; Output lists the fields that can be filled from such a result.
 */
using eDocument.Core.Actions;
using eDocument.Integration.Dsf.Model;
using Result = eDocument.Integration.Dsf.Model.Result;

namespace eDocument.Integration.Dsf
{
    public interface IDsfService
    {
        /// <summary>
        /// Henter informasjon basert på fødselsnummer.
        /// </summary>
        System.Threading.Tasks.Task<Result> HentDetaljer(string fødselsnr, bool inkluderEktefelle,IConsumer consumer);

        System.Threading.Tasks.Task<Result> HentBarn(string fødselsnr, bool fellesBarnMedEktefelle, int maksAlder, IConsumer consumer);
    }

    /// <summary>
    /// Values count from zero in declaration order, so appending keeps existing numbers and
    /// inserting shifts all later ones.
    /// </summary>
    public enum Output
    {
        Fødselsdato,
        Personnr,
        Fødselsår,
        Etternavn,
        Fornavn,
        Mellomnavn,
        NavnSomUgift,
        ForkortetNavn,
        Adresse,
        Postnr,
        Poststed,
        Kommunenr,
        Kommunenavn,
        Gårdsnr,
        Bruksnr,
        Adressetype,
        Kjønn,
        FødtKommunenrEllerLand,
        FødekommuneEllerLandsnavn,
        Fødested,
        Fylkesnr,
        StatsborgerskapLandsnavn,
        StatsborgerskapLandskode,
        StatsborgerskapDato,
        Sivilstand,
        SivilstandKode,
        SivilstandDato,
        EktefelleFødselsnummer,
        SpesRegKode,
        SpesReg,
        SivilstandKode2Eller6,
        Festenr,
        Postadresse1,
        Postadresse2,
        Postadresse3,
        TilleggsAdresse,
        AdresseOgTilleggsAdresse,
        FornavnOgMellomnavn,
    }
}
