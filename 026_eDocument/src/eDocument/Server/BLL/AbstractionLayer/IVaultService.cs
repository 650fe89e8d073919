namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// The key vault: hands out a customer's public encryption key.
    /// </summary>
    public interface IVaultService
    {
        VaultKeyResponse GetEncryptionKey(string customerUsername);
    }

    /// <summary>
    /// A public key from the vault: the key, the id of the key instance and its size.
    /// </summary>
    public class VaultKeyResponse
    {
        public string Key { get; set; }
        public string KeyInstanceId { get; set; }
        public int Size { get; set; }
    }
}
