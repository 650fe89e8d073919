/*
 * GetAccessToken joins the scopes into one space-separated string. It then either calls the token
 * endpoint directly through RequestToken, or passes RequestToken to the token cache as the factory
 * for that scope string. RequestToken builds a fresh grant JWT from the configuration, posts it as
 * a form, and turns the JSON reply into a MaskinportenToken with a shortened lifetime. The
 * configuration is required; the cache is optional.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using eDocument.Integration.Common.Maskinporten.Client.Cache;
using eDocument.Integration.Common.Maskinporten.Client.Jwt;
using Newtonsoft.Json;

namespace eDocument.Integration.Common.Maskinporten.Client
{
    /// <summary>
    /// Gets access tokens from Maskinporten with the JWT bearer grant: a signed grant JWT is posted
    /// to the token endpoint. The token counts as expiring NumberOfSecondsLeftBeforeExpire before
    /// the endpoint's expiry. With a token cache, tokens are kept per scope; without one (null),
    /// every call asks the endpoint.
    /// </summary>
    public class MaskinportenClient : IMaskinportenClient
    {
        /// <summary>
        /// The JWT bearer grant type URN, sent in the grant_type form field of every request.
        /// </summary>
        private const string GrantType = "urn:ietf:params:oauth:grant-type:jwt-bearer";

        private readonly MaskinportenClientConfiguration _configuration;
        /// <summary>
        /// May be null; GetAccessToken then skips caching altogether.
        /// </summary>
        private readonly ITokenCache _tokenCache;
        /// <summary>
        /// Created with the client and reused for every request; it turns the scopes and
        /// configuration into the signed assertion.
        /// </summary>
        private readonly IJwtRequestTokenGenerator _tokenGenerator = new JwtRequestTokenGenerator();

        public MaskinportenClient(MaskinportenClientConfiguration configuration, ITokenCache tokenCache)
        {
            // A missing configuration fails at construction with ArgumentNullException rather than
            // on the first token request.
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _tokenCache = tokenCache;
        }

        public Task<MaskinportenToken> GetAccessToken(IEnumerable<string> scopes)
        {
            // Scopes are sent, and used as the cache key, as one string joined with single spaces,
            // so ["a", "b"] and ["b", "a"] give different strings. A null sequence makes
            // string.Join throw; an empty one gives the empty string.
            return GetAccessToken(string.Join(" ", scopes));
        }

        public Task<MaskinportenToken> GetAccessToken(string scopes)
        {
            // The lambda defers the request, so with a cache the endpoint is called only when the
            // cache invokes the factory for that scope string.
            return _tokenCache == null
                ? RequestToken(scopes)
                : _tokenCache.GetToken(scopes, () => RequestToken(scopes));
        }

        private async Task<MaskinportenToken> RequestToken(string scopes)
        {
            // The assertion is built anew for every request, so each post carries its own JWT. The
            // two fields are sent URL-encoded.
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", GrantType },
                { "assertion", _tokenGenerator.CreateEncodedJwt(scopes, _configuration) }
            });
            // A new HttpClient is created for each request and disposed, together with the
            // response, when the method ends.
            using (var client = new HttpClient())
            using (HttpResponseMessage response = await client.PostAsync(_configuration.TokenEndpoint, form).ConfigureAwait(false))
            {
                // The body is read before the status is checked, so a failure message can include
                // the endpoint's own error text.
                string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Any status outside 2xx becomes an HttpRequestException carrying the numeric
                // status, the reason phrase and the body.
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"Maskinporten token request failed: {(int)response.StatusCode} {response.ReasonPhrase}: {content}");

                var token = JsonConvert.DeserializeObject<MaskinportenResponse>(content);
                // The lifetime passed on is the reply's ExpiresIn minus
                // NumberOfSecondsLeftBeforeExpire, so the token is treated as expired early. For
                // example, 120 seconds with a margin of 10 gives 110.
                return new MaskinportenToken(token.AccessToken, token.ExpiresIn - _configuration.NumberOfSecondsLeftBeforeExpire);
            }
        }
    }
}
