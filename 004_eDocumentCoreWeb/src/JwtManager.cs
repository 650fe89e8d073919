/*
 * Creates and checks the pieces of a user's token: a consent test on callback arguments, and an
 * HMAC-SHA256 signed JWT whose claims IdPortenUser.FromToken reads back. GenerateToken always
 * writes the hashed id, the id and the security level. Each optional field is added only when it
 * has a value, so an empty field produces no claim.
 */
using eDocument.Core.Web.Filters;
using Microsoft.IdentityModel.Tokens;
using ALDEFEN.MinID.Core;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;

namespace eDocument.Core.Web
{
    public static partial class JwtManager
    {
        /// <summary>
        /// Returns true if the user has permission to distribute PID, eMail etc.
        /// </summary>
        public static bool HasGivenConscent(AuthenticatedArgs args) {
            // Returns true only for one of the two listed status strings, compared
            // case-sensitively. Null, empty or any other status gives false.
            return !String.IsNullOrEmpty(args.digitalContactInfoStatus)
                && (args.digitalContactInfoStatus == "SAMTYKKET_GENERELT" || args.digitalContactInfoStatus == "SAMTYKKET_SPESIFIKT");
        }

        internal static string GenerateToken(IdPortenUser user, DateTime expires, string symmetricKey) {
            // symmetricKey must be Base64 text, and malformed input makes FromBase64String throw
            // FormatException.
            var key = Convert.FromBase64String(symmetricKey);

            JwtSecurityTokenHandler tokenHandler = new JwtSecurityTokenHandler();

            // The Claim constructor throws ArgumentNullException on a null value, so IdHashed and
            // Id must be set before calling. A SecurityLevel of 3 becomes the claim text "3".
            var tokenDescriptor = new SecurityTokenDescriptor {
                Subject = new ClaimsIdentity(new Claim[] {   
                    new Claim(ClaimTypes.Name, user.IdHashed),
                    new Claim("id", user.Id),
                    new Claim(ClaimTypes.AuthenticationMethod, user.SecurityLevel.ToString())
                }),

                Expires = expires,
                SigningCredentials = new SigningCredentials(
                    new SymmetricSecurityKey(key),
                    "http://www.w3.org/2001/04/xmldsig-more#hmac-sha256")
            };

            // Without an idle timeout the claim stays out, and FromToken leaves IdleTimeoutMinutes null.
            if (user.IdleTimeoutMinutes.HasValue) {
                tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Expiration, user.IdleTimeoutMinutes.ToString()));
            }

            if (!String.IsNullOrEmpty(user.DisplayName)) {
                tokenDescriptor.Subject.AddClaim(new Claim("DisplayName", user.DisplayName));
            }

            if (!String.IsNullOrEmpty(user.Culture)) {
                tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Locality, user.Culture));
            }

            if (!String.IsNullOrEmpty(user.EMail)) {
                tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Email, user.EMail));
            }

            if (!String.IsNullOrEmpty(user.MobilePhone)) {
                tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.MobilePhone, user.MobilePhone));
            }

            // The session index goes under the Sid claim type, which FromToken maps back to
            // SessionIndex.
            if (!String.IsNullOrEmpty(user.SessionIndex)) {
                tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Sid, user.SessionIndex));
            }

            if (!String.IsNullOrEmpty(user.SocialSecurityNumber)) {
                tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.NameIdentifier, user.SocialSecurityNumber));
            }

            // CreateToken signs with the descriptor's key and sets its expiry. WriteToken returns
            // the compact JWT string that ToToken gives to its caller.
            var token = tokenHandler.CreateToken(tokenDescriptor);
            var tokenString = tokenHandler.WriteToken(token);

            return tokenString;
        }
    }
}
