/*
 * Exposes five read-only name strings, which callers reach through IEnhet.Navn.
 */
namespace eDocument.ValnoTec.Schemes
{
    public interface IEnhetNavn
    {
        string Navn1 { get; }
        string Navn2 { get; }
        string Navn3 { get; }
        string Navn4 { get; }
        string Navn5 { get; }
    }
}
