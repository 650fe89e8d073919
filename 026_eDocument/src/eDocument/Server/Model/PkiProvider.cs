namespace eDocument.Server.Model
{
    /// <summary>
    /// The signing service a sign object is meant for, with the values the clients' proxies read.
    /// </summary>
    public enum PkiProvider
    {
        Undefined,
        BankID,
        Buypass
    }
}
