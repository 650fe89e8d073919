/*
 * Holds the role strings checked on admin users and stored on admin-to-key links.
 */
namespace eDocument.Vault.Models
{
    public static class Roles
    {
        public const string VaultAccess = "[vault-access]";
        public const string SuperUser = "[sa]";
        public const string KeyCreator = "[key-creator]";
    }
}
