/*
 * Builds a record of a signed-in user from one of two sources and turns it back into a token, JSON
 * or principal. FromIdPortenAuthenticatedArgs fills it from login callback arguments. It derives a
 * SHA-512 hash of the uid unless the filter's IsAd flag is set, and copies e-mail and phone only
 * when consent was given. ToToken hands the user to JwtManager.GenerateToken, and FromToken reads
 * the claims that method writes into a new instance, so the claim types on both sides must stay in
 * step. HasGivenConscent is not written into the token, so a user rebuilt by FromToken has it
 * false.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using eDocument.Core.Web.Filters;
using ALDEFEN.MinID.Core;

namespace eDocument.Core.Web
{
    public sealed class IdPortenUser
    {
        public bool HasGivenConscent { get; set; }
        /// <summary>
        /// Id porten PID (social security number)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Hashed id porten PID
        /// </summary>
        public string IdHashed { get; set; }
        /// <summary>
        /// Id porten E-mail. Must be authorized "eMail" in order to be available
        /// </summary>
        public string EMail { get; set; }
        /// <summary>
        /// The culture chose at ID porten
        /// </summary>
        public string Culture { get; private set; }
        /// <summary>
        /// The authentication security level
        /// </summary>
        public int SecurityLevel { get; set; }
        /// <summary>
        /// The session idle timeout in minutes
        /// </summary>
        public int? IdleTimeoutMinutes { get; set; }
        /// <summary>
        /// Id porten mobile phone. Must be authorized "mobilePhone" in order to be available
        /// </summary>
        public string MobilePhone { get; private set; }

        /// <summary>
        /// Id porten PID (social security number). Must be authorized "pid" in order to be available
        /// </summary>
        /// <remarks>
        /// Requires authorization!
        /// </remarks>
        public string SocialSecurityNumber { get; set; }

        /// <summary>
        /// The session index
        /// </summary>
        public string SessionIndex { get; private set; }

        /// <summary>
        /// Returns the full name of the user
        /// </summary>
        public string DisplayName { get; set; }


        /// <summary>
        /// Each property takes the value of the first claim of the matching type, and a missing
        /// claim leaves a string property null. A null or blank token throws before GetPrincipal is
        /// called, and symmetricKey is passed on to it unchanged.
        /// </summary>
        public static IdPortenUser FromToken(string token, string symmetricKey) {
            if (string.IsNullOrWhiteSpace(token)) {
                throw new ArgumentNullException("token");
            }

            var principal = JwtManager.GetPrincipal(token, symmetricKey);

            IdPortenUser user = new IdPortenUser();

            user.Id = principal.Claims.FirstOrDefault(c => c.Type == "id")?.Value;
			user.DisplayName = principal.Claims.FirstOrDefault(c => c.Type == "DisplayName")?.Value;
            user.IdHashed = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Name)?.Value;
            user.EMail = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Email)?.Value;
            user.Culture = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Locality)?.Value;
			// This literal claim type is the value of ClaimTypes.AuthenticationMethod, the claim
			// GenerateToken uses for the security level. Convert.ToInt32 turns a missing claim
			// (null) into 0 and throws on non-numeric text.
			user.SecurityLevel = Convert.ToInt32(principal.Claims.FirstOrDefault(c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/authenticationmethod")?.Value);
            user.MobilePhone = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.MobilePhone)?.Value;
            user.SessionIndex = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Sid)?.Value;
            user.SocialSecurityNumber = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.NameIdentifier)?.Value;
            // The claim is checked before conversion so that a missing claim leaves
            // IdleTimeoutMinutes null, since Convert.ToInt32 of null would give 0.
            var idleClaim = principal.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Expiration);

            if (idleClaim != null) {
                user.IdleTimeoutMinutes = Convert.ToInt32(idleClaim.Value);
            }

            return user;
        }

		/// <summary>
		/// Maps the callback arguments onto a new user and throws when args is null.
		/// </summary>
		public static IdPortenUser FromIdPortenAuthenticatedArgs(AuthenticatedArgs args) {
			if (args == null) {
				throw new ArgumentNullException("args");
			}

			IdPortenUser user = new IdPortenUser();

			// Hash id
			if (!String.IsNullOrWhiteSpace(args.uid)) {
			    if (!TokenAuthenticationFilter.IsAd) {
			        // The reversed second half of the uid becomes a prefix. For uid "abcdef",
			        // Substring(3) is "def", reversed "fed", so the hashed text is "[fed]abcdef".
			        // For odd length "abcde", the half starts at index 2 and gives "edc". A
			        // one-character uid is used as is, giving "[a]a".
			        var combined = args.uid.Length <= 1 ? args.uid : new string(args.uid.Substring(args.uid.Length / 2).ToCharArray().Reverse().ToArray());
			        using (var sha = new SHA512CryptoServiceProvider()) {
			            var content = Encoding.UTF8.GetBytes(string.Format("[{0}]{1}", combined, args.uid));
			            // IdHashed is the Base64 form of the 64-byte digest, 88 characters long. A
			            // blank uid skips this block and leaves IdHashed null.
			            user.IdHashed = Convert.ToBase64String(sha.ComputeHash(content));
			        }
			    }
			    else {
			        // With the filter's IsAd flag set, the raw uid is stored as IdHashed without
			        // hashing.
			        user.IdHashed = args.uid;
			    }

			}

			user.Id = args.uid;
			user.SocialSecurityNumber = args.uid;
		    user.Culture = args.culture;
			user.SecurityLevel = args.securitylevel;
		    // Unlike FromToken, this path always assigns a value, so JSON and tokens built from
		    // these users carry idleTimeoutMinutes.
		    user.IdleTimeoutMinutes = Convert.ToInt32(args.RelayState);
		    user.SessionIndex = args.sessionIndex;

			// E-mail and mobile phone are copied only after consent. Otherwise they stay null, and
			// ToJson and GenerateToken leave them out.
			user.HasGivenConscent = JwtManager.HasGivenConscent(args);

			if (user.HasGivenConscent) {
				user.EMail = args.email;
				user.MobilePhone = args.mobilePhone;
			}

			return user;
		}

		/// <summary>
		/// id and securityLevel are always written, with id as a JSON null when unset. The other
		/// fields are written only when non-blank. IdHashed, SocialSecurityNumber and SessionIndex
		/// are never included.
		/// </summary>
		public JObject ToJson() {
            JObject obj = new JObject();
            obj["id"] = Id;

            if (!String.IsNullOrWhiteSpace(DisplayName)) {
                obj["displayName"] = DisplayName;
            }

            if (!String.IsNullOrWhiteSpace(EMail)) {
                obj["eMail"] = EMail;
            }

            if (!String.IsNullOrWhiteSpace(MobilePhone)) {
                obj["mobilePhone"] = MobilePhone;
            }

            obj["securityLevel"] = SecurityLevel;

            if (!String.IsNullOrWhiteSpace(Culture)) {
                obj["culture"] = Culture;
            }

            if (IdleTimeoutMinutes.HasValue) {
                obj["idleTimeoutMinutes"] = IdleTimeoutMinutes;
            }

            return obj;
        }

        public IdPortenPrincipal ToPrincipal() {
            return new IdPortenPrincipal(this);
        }

        public string ToToken(DateTime expires, string symmetricKey)
        {
            return JwtManager.GenerateToken(this, expires, symmetricKey);
        }

        #region Nested type

        public class IdPortenPrincipal : GenericPrincipal
        {
            public IdPortenUser IdPortenUser { get; private set; }

            /// <summary>
            /// The identity name is the hashed id rather than the raw uid, and the principal is
            /// given no roles.
            /// </summary>
            public IdPortenPrincipal(IdPortenUser idPortenUser)
                : base(new GenericIdentity(idPortenUser.IdHashed), null)
            {
                this.IdPortenUser = idPortenUser;
            }
        }

        #endregion
    }
}
