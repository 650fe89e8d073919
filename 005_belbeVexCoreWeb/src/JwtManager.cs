/*
 * Issues and reads JWTs signed with HMAC-SHA256, using a symmetric key passed in as base64 text.
 * CreateSessionToken puts a session Guid into an "id" claim. ReadSessionToken checks the token
 * through GetPrincipal and turns that claim back into a Guid. ApiUser.FromToken also uses
 * GetPrincipal to read user tokens.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;

namespace eDocument.Core.Web
{
    public static partial class JwtManager
    {
        public static string CreateSessionToken(Guid sessionId, DateTime expires, string symmetricKey)
        {
            // Despite its name, this holds the decoded key bytes; a key that is not valid base64
            // throws FormatException here.
            var symmetricKeyAsBase64 = Convert.FromBase64String(symmetricKey);
            
            var handler = new JwtSecurityTokenHandler();
            var subject = new ClaimsIdentity(new[] { new Claim("id", sessionId.ToString()) });
            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = subject,
                Expires = expires,
                SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(symmetricKeyAsBase64), "http://www.w3.org/2001/04/xmldsig-more#hmac-sha256")
            };

            var plainToken = handler.CreateToken(tokenDescriptor);
            var signedAndEncodedToken = handler.WriteToken(plainToken);

            return signedAndEncodedToken;
        }

        public static Guid? ReadSessionToken(string token, string symmetricKey)
        {
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentNullException(nameof(token));

            ClaimsPrincipal claimpr;
            try
            {
                claimpr = GetPrincipal(token, symmetricKey);
            }
            catch (SecurityTokenExpiredException)
            {
                // An expired session becomes null, while any other validation failure propagates
                // to the caller.
                return null;
            }

            var id = claimpr.Claims.FirstOrDefault(c => c.Type == "id")?.Value;
            if (id != null)
            {
                // Throws FormatException when the claim is not in Guid form.
                return new Guid(id);
            }

            throw new Exception("No id found in JWT.");
        }

        internal static ClaimsPrincipal GetPrincipal(string token, string symmetricKey)
        {
            var handler = new JwtSecurityTokenHandler();
            // Returns null when the parsed token is not a JwtSecurityToken. ApiUser.FromToken
            // checks for that null.
            if (!(handler.ReadToken(token) is JwtSecurityToken jwt)) return null;

            var symmetricKeyAsBase64 = Convert.FromBase64String(symmetricKey);

            // Issuer and audience are not checked, so only the signature and lifetime decide
            // validity, and a token without an expiry is rejected.
            var validationParameters = new TokenValidationParameters
            {
                RequireExpirationTime = true,
                ValidateIssuer = false,
                ValidateAudience = false,
                IssuerSigningKey = new SymmetricSecurityKey(symmetricKeyAsBase64)
            };

            var principal = handler.ValidateToken(token, validationParameters, out var _);
            return principal;
        }
    }
}
