namespace eDocument.Integration.Dsf.Freg
{
    /// <summary>
    /// The population-register lookups served by the Folkeregister (Freg) REST API.
    /// </summary>
    public interface IFregService : IDsfService
    {
    }
}
