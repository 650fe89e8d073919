using System.Security.Cryptography;
using eDocument.Api.Common;
using eDocument.Core.Web;

namespace eDocument.Api.Core
{
    /// <summary>
    /// The key of the application's key store (CoreModelKeyStore, from the file the
    /// eDocument.Api.ModelKeyPath setting names); registered by ApiState's scan of IApiService types.
    /// </summary>
    public class DefaultCoreModelKeyStore : ICoreModelKeyStore, IApiService
    {
        public RSACryptoServiceProvider GetKey()
        {
            return CoreModelKeyStore.GetKey();
        }
    }
}
