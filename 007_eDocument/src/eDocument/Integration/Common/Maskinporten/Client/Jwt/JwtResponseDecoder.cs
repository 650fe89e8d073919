/*
 * Decodes a JWT string into its payload text, using one decoder built in the constructor from a
 * Json.NET serializer, a validator on the UTC clock, a base64url encoder and the HMAC-SHA256
 * algorithm.
 */
using JWT.Algorithms;
using JWT.Serializers;

namespace eDocument.Integration.Common.Maskinporten.Client.Jwt
{
    public class JwtResponseDecoder : IJwtResponseDecoder
    {
        private readonly JWT.JwtDecoder _decoder;

        public JwtResponseDecoder()
        {
            var serializer = new JsonNetSerializer();
            var validator = new JWT.JwtValidator(serializer, new JWT.UtcDateTimeProvider());
            var urlEncoder = new JWT.JwtBase64UrlEncoder();
            _decoder = new JWT.JwtDecoder(serializer, validator, urlEncoder, new HMACSHA256Algorithm());
        }

        public string JwtAsString(string jwt)
        {
            return _decoder.Decode(jwt);
        }
    }
}
