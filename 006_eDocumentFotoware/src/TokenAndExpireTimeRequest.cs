/*
 * Carries OAuth2 client credentials. ToJson writes them under grant_type, client_id and
 * client_secret, the exact keys GetTokenAndExpireTime reads when it builds its form, so the names
 * must stay in step.
 */
using Newtonsoft.Json.Linq;

namespace eDocument.Fotoware
{
    public class TokenAndExpireTimeRequest : IRequest
    {
        public TokenAndExpireTimeRequest() { }

        public string Grant_type { get; set; }
        public string Client_id { get; set; }
        public string Client_secret { get; set; }

            public JObject ToJson()
            {
                var json = new JObject(
                 new JProperty("grant_type",Grant_type),
                 new JProperty("client_id", Client_id),
                 new JProperty("client_secret", Client_secret));

            return json;
            }
    }
}
