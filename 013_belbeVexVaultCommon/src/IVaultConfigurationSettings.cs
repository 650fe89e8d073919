/*
 * Declares Vault configuration settings on top of the JWT settings contract; MockIdPortenUrl is
 * read-only and the rest are settable.
 */
using eDocument.Core.Web;

namespace eDocument.Vault.Common
{
    public interface IVaultConfigurationSettings : IJwtConfigurationSettings
    {
        string ApiUrl { get; set; }
        bool MockIdPorten { get; set; }
        string MockIdPortenUrl { get; }
        bool IsDebug { get; set; }
        string CorsOrigins { get; set; }
        bool StoreKeysInMemoryOnly { get; set; }
    }
}
