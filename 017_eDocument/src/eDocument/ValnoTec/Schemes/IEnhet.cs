namespace eDocument.ValnoTec.Schemes
{
    /// <summary>
    /// Read-only view of one registered unit; BeliggenhetsAdresse and PostAdresse are separate
    /// objects, so code needing mail delivery must read PostAdresse rather than assume the location
    /// address applies.
    /// </summary>
    public interface IEnhet
    {
        /// <summary>
        /// Attributt for riktig navn
        /// </summary>
        IEnhetNavn Navn { get; }

        /// <summary>
        /// Beliggenhetsadresse til foretaket.
        /// IKKE postadresse.
        /// </summary>
        IAdresse BeliggenhetsAdresse { get; }

        /// <summary>
        /// Postadresse til foretaket.
        /// </summary>
        IAdresse PostAdresse { get; }

        /// <summary>
        /// Organisasjonsnr til enheten.
        /// </summary>
        string Organisasjonsnummer { get; }

        /// <summary>
        /// Organisasjonsform kode
        /// </summary>
        string Organisasjonsform { get; }

        /// <summary>
        /// Organisasjonsform beskrivelses kode
        /// </summary>
        string OrganisasjonsformBeskrivelse { get; }
    }
}
