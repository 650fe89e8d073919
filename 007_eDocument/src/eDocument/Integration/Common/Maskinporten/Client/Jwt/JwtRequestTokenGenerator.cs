using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.IdentityModel.Tokens;

namespace eDocument.Integration.Common.Maskinporten.Client.Jwt
{
    /// <summary>
    /// Builds the grant JWT for a Maskinporten token request: signed RS256 with the client's
    /// certificate, which goes along in the x5c header; the consumer organisation is claimed only
    /// when one is set.
    /// </summary>
    public class JwtRequestTokenGenerator : IJwtRequestTokenGenerator
    {
        private const int LifetimeSeconds = 120;

        public string CreateEncodedJwt(string scope, MaskinportenClientConfiguration configuration)
        {
            var credentials = new SigningCredentials(new X509SecurityKey(configuration.Certificate), SecurityAlgorithms.RsaSha256);
            var header = new JwtHeader(credentials);
            header.Remove(JwtHeaderParameterNames.Kid);
            header.Remove(JwtHeaderParameterNames.X5t);
            header[JwtHeaderParameterNames.X5c] = new List<string> { Convert.ToBase64String(configuration.Certificate.RawData) };

            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var payload = new JwtPayload
            {
                { JwtRegisteredClaimNames.Aud, configuration.Audience },
                { JwtRegisteredClaimNames.Iss, configuration.Issuer },
                { "scope", scope },
                { JwtRegisteredClaimNames.Iat, now },
                { JwtRegisteredClaimNames.Exp, now + LifetimeSeconds },
                { JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString() }
            };
            if (!string.IsNullOrEmpty(configuration.ConsumerOrg))
                payload.Add("consumer_org", configuration.ConsumerOrg);

            return new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(header, payload));
        }
    }
}
