using System;
using System.IdentityModel;
using System.IdentityModel.Tokens;
using System.Security.Claims;
using System.Security.Principal;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Collections.Generic;

namespace eDocument.Core.Web
{
    public static class JwtToken
    {
        /// <summary>
        /// Oppretter et signert jwt-token for brukeren, uten visningsnavn, e-post og identitetsleverandør.
        /// </summary>
        public static string CreateUserToken(
            string friendlyUsername,
            // Unik bruker-id. Brukes friendlyUsername om denne er tom.
            string actualUniqueUsername,
            // Brukt for å logge brukeren automatisk ut etter dette antall minutter uten aktivitet.
            int idleTimeoutMinutes,
            // Autentiseringsnivå for brukeren.
            int securityLevel,
            // Symmetrisk nøkkel (base64) for signering av tokenet.
            string key,
            IDictionary<string, string> claims = null)
        {
            // Passes null for display name, e-mail and identity provider.
            return CreateUserToken(friendlyUsername, actualUniqueUsername, null, null, idleTimeoutMinutes, securityLevel, key, null, claims);
        }

        /// <summary>
        /// Token for an administrator signed in with the directory (AD): the user is an AD user,
        /// at the security level the admin tokens carry.
        /// </summary>
        public static string CreateAdminToken(string username, string displayName, string email, int idleTimeoutMinutes, string key)
        {
            if (username == null) throw new ArgumentNullException(nameof(username));
            if (key == null) throw new ArgumentNullException(nameof(key));

            var apiUser = new ApiUser(username)
            {
                Id = username,
                DisplayName = displayName,
                EMail = email,
                SecurityLevel = 1,
                IdleTimeoutMinutes = idleTimeoutMinutes,
                IsAd = true,
                IdentityProvider = "AD"
            };
            return apiUser.ToToken(DateTime.Now.AddMinutes(idleTimeoutMinutes), key);
        }

        /// <summary>
        /// Brukes når brukeren er autentisert med ad, eid eller et annet eksternt system.
        /// </summary>
        public static string CreateUserToken(
            string friendlyUsername,

            // Unik bruker-id. Brukes friendlyUsername om denne er tom.
            string actualUniqueUsername,

            string displayName,
            
            // E-post brukes av svært mange alarmeringsmetoder
            string email,
     
            // Angir hvor lenge en session kan være i en aktiv state.
            int idleTimeoutMinutes,

            int securityLevel,

            // Symmetrisk nøkkel (base64) for signering av tokenet.
            string key,

            string identityProvider,

            // Ekstra claims som legges i PropertyBag.
            IDictionary<string, string> claims = null)
        {
            if (friendlyUsername == null) throw new ArgumentNullException(nameof(friendlyUsername));
            if (key == null) throw new ArgumentNullException(nameof(key));

            // When the unique name is blank, the friendly name is used as is. It is not hashed
            // with GetHashedUserId.
            if (string.IsNullOrWhiteSpace(actualUniqueUsername)) actualUniqueUsername = friendlyUsername;
            var apiUser = new ApiUser(actualUniqueUsername)
            {
                Id = friendlyUsername,
                EMail = email,
                SecurityLevel = securityLevel,
                
                IdleTimeoutMinutes = idleTimeoutMinutes,

                DisplayName = displayName,
                AdminUserId = null,

                IdentityProvider = identityProvider
            };

            if (claims != null)
            {
                // The caller's dictionary is assigned directly, so later changes to it affect this
                // user until ToToken runs.
                apiUser.PropertyBag = claims;
            }

            var now = DateTime.Now;
            
            // The token expiry equals the idle timeout, so each new token extends the session.
            // DateTime.Now is local time despite the variable name.
            var expiresUtc = now.AddMinutes(idleTimeoutMinutes);
            var token = apiUser.ToToken(expiresUtc, key);

            return token;
        }


    }
}
