using System.Security.Cryptography;

namespace eDocument.Api.Core
{
    /// <summary>
    /// The key the handlers seal and open the form models with.
    /// </summary>
    public interface ICoreModelKeyStore
    {
        RSACryptoServiceProvider GetKey();
    }
}
