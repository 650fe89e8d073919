/*
 * Talks to the vault service, which holds bundle contents and attachments, using a client that
 * carries both the vault token and the API token. The bundle or attachment to fetch travels as a
 * request header rather than in the path. Each call adds that header to its own fresh client, so
 * per-request headers never carry over to another call.
 */
using System;
using System.IO;
using System.Net.Http;
using eDocument.Vapour.Actions;
using eDocument.Vapour.Model;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace eDocument.Vapour
{
    public class HttpVaultClient : IVaultClient
    {
        private readonly VapourConfigurationSettings _configurationSettings;

        public HttpVaultClient(VapourConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        private HttpClient CreateVaultClient()
        {
            // Both tokens are attached to every vault request. VaultUrl must be an absolute URI
            // for the relative paths below to resolve.
            var client = new HttpClient { BaseAddress = new Uri(_configurationSettings.VaultUrl) };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Add("X-priroro-vaultToken", _configurationSettings.VaultToken);
            client.DefaultRequestHeaders.Add("X-priroro-apiToken", _configurationSettings.ApiToken);
            return client;
        }
        public async Task<BundleContents> DownloadBundleContents(Guid pendingProcessId)
        {
            using (HttpClient client = CreateVaultClient())
            {
                // The pending process id is passed as the bundle token header; the request path
                // itself names no bundle.
                client.DefaultRequestHeaders.Add("X-priroro-bundleToken", pendingProcessId.ToString());
                HttpResponseMessage response = await client.GetAsync("vapour/bundles/download").ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new ResponseException(response);

                var bundleContentsString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The JSON body is mapped straight onto BundleContents by Json.NET.
                BundleContents bundleContents = JsonConvert.DeserializeObject<BundleContents>(bundleContentsString);
                return bundleContents;
            }
        }
        
        public async Task DownloadAttachment(Stream destinationStream, ActionContext context, string attachmentId)
        {
            using (HttpClient client = CreateVaultClient())
            {
                // The attachment id goes in a header, while the owning bundle is named by BundleId
                // in the query. Its bytes are then copied into the caller's stream, which is left
                // open.
                client.DefaultRequestHeaders.Add("x-priroro-attachmentId", attachmentId);
                HttpResponseMessage response =
                    await client.GetAsync($"vapour/attachment/download?pendingProcessId={context.Contents.BundleId}").ConfigureAwait(false);
                Util.VerifyResponseOk(response);

                await response.Content.CopyToAsync(destinationStream).ConfigureAwait(false);
            }
        }
    }
}
