/*
 * Fetches a customer's encryption key from a vault service over HTTP. The address is built from
 * the configured vault URL and the customer username, and the JSON reply's key, id and size fields
 * are mapped onto a VaultKeyResponse. Errors surface as exceptions that carry the URL and any
 * error body the server returned.
 */
using System;
using System.IO;
using System.Net;
using eDocument.Api.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class VaultService : IVaultService, IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;

        public VaultService(IConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        public VaultKeyResponse GetEncryptionKey(string customerUsername)
        {
            var vaultUrl = _configurationSettings.VaultUrl;
            if (string.IsNullOrEmpty(vaultUrl))
            {
                throw new Exception("Encryption enabled, module priroro-vault checked, but no vault-url found in config.");             
            }

            vaultUrl = vaultUrl + "/" + customerUsername + "/key";

            // Interning makes equal URLs the same string object, so concurrent requests for one
            // customer run one at a time while requests for different customers proceed in
            // parallel.
            lock (string.Intern(vaultUrl))
            {
                var client = new WebClient();

                string response;
                try
                {
                    response = client.DownloadString(vaultUrl);
                }
                catch (WebException e)
                {
                    // When the server sent an error body, it is appended so the exception shows
                    // the vault's own reason.
                    string entireResponse = string.Empty;
                    if (e.Response != null)
                        entireResponse = new StreamReader(e.Response.GetResponseStream()).ReadToEnd();
                    throw new Exception("Failed to fetch public encryption key from Vault @ '" + vaultUrl + "': " + entireResponse);
                }

                var json = JObject.Parse(response);
                var result = new VaultKeyResponse
                {
                    Key = json["key"].Value<string>(),
                    KeyInstanceId = json["id"].Value<string>(),
                    Size = json["size"].Value<int>()
                };

                return result;
            }
        }
    }
}
