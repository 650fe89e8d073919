/*
 * Holds the names of the application settings the vault reads, all sharing the "eDocument.Vault."
 * prefix. The login controller reads the same keys as string literals, so a renamed key must
 * change in both places.
 */
namespace eDocument.Vault
{
    static class Constants
    {
        private const string CONFIG_ROOT_KEY = "eDocument.Vault.";
        public const string CONFIG_CORS_ORIGINS = "eDocument.Vault.CorsOrigins";
        public const string CONFIG_ISDEBUG = "eDocument.Vault.IsDebug";
        public const string CONFIG_MOCK_IDPORTEN = "eDocument.Vault.MockIdPorten";
        public const string CONFIG_MOCK_IDPORTEN_URL = "eDocument.Vault.MockIdPortenUrl";
        public const string CONFIG_DEFAULT_TOKEN_LIFETIME_MINUTES = "eDocument.Vault.TokenLifetimeMinutes";
        public const string CONFIG_COOKIE_DOMAIN = "eDocument.Vault.CookieDomain";
        public const string CONFIG_TOKEN_SECRET = "eDocument.Vault.TokenSecret";
        public const string CONFIG_API_URL = "eDocument.Vault.ApiUrl";
    }
}
