/*
 * Declares a read-only address shape; IEnhet uses it for both its location address and its postal
 * address.
 */
namespace eDocument.ValnoTec.Schemes
{
    public interface IAdresse
    {
        string Adresse1 { get; }
        string Adresse2 { get; }
        string Adresse3 { get; }

        string Kommune { get; }

        string Kommunenummer { get; }

        string Land { get; }
        string Landkode { get; }
        string Postnr { get; }
        string Poststed { get; }
    }
}
