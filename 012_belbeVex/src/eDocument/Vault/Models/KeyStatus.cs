/*
 * Holds the status string given to new keys and key instances.
 */
namespace eDocument.Vault.Models
{
    public static class KeyStatus
    {
        public const string Active = "active";
    }
}
