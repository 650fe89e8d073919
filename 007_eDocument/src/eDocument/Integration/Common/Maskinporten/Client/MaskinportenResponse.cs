/*
 * Maps the token endpoint's JSON reply; with opt-in serialization, only expires_in and
 * access_token are read into the private setters.
 */
using Newtonsoft.Json;

namespace eDocument.Integration.Common.Maskinporten.Client
{
    [JsonObject(MemberSerialization.OptIn)]
    public class MaskinportenResponse
    {
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; private set; }

        [JsonProperty("access_token")]
        public string AccessToken { get; private set; }
    }
}
