/*
 * Exposes read-only consumer credentials; the Settings class supplies them from application-scoped
 * configuration.
 */
namespace eDocument.Core.Services.Properties
{
    public interface ISettings
    {
        string ConsumerUsername { get; }
        string ConsumerPassword { get; }
    }
}
