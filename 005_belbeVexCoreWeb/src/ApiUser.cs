using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Claims;
using System.Security.Principal;
using System.Text;
using eDocument.Core.Web;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Web;
using System.Globalization;
using Common.Logging;
using Newtonsoft.Json.Linq;

namespace eDocument.Core.Web
{
    /// <summary>
    /// Dette er ikke proper brukerinformasjon, men brukes til å utstede jwt-tokenet.
    /// </summary>
    [Serializable]
    public sealed class ApiUser
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ApiUser).FullName);
        private const string CustomClaimTypePrefix = "custom:";

        public string InnerToken { get; set; }
        
        public bool HasGivenConscent { get; set; }
        
        /// <summary>
        /// Brukerens id, som er "brukernavnet".
        /// </summary>
        public string Id { get; set; }
        
        /// <summary>
        /// Hashet bruker-id. Sendes som name-claim i jwt-tokenet.
        /// </summary>
        public string IdHashed { get; set; }

        /// <summary>
        /// Epost brukt til varsling og evt kommunikasjon.
        /// </summary>
        public string EMail { get; set; }

        /// <summary>
        /// Hvilken språkkultur brukeren skal få.
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// Autentiseringsnivå.
        /// </summary>
        public int SecurityLevel { get; set; }

        /// <summary>
        /// After certain minutes, the user will be automatically logged out and redirected back to start page,
        /// if the user is not showing any activity in the web browser.
        ///
        /// Stored as a separate claim in the JWT (Json Web Token).
        /// 
        /// <remarks>
        /// This value is measured from when the last jwt is issued. Thus to extend the time, send a request
        /// for a new jwt.
        /// </remarks>
        /// </summary>
        public int? IdleTimeoutMinutes { get; set; }

        /// <summary>
        /// Varslingstelefonnummer
        /// </summary>
        public string MobilePhone { get; set; }

        /// <summary>
        /// Bilde, dersom bruker har et slikt.
        /// </summary>
        public string ProfileUrl { get; set; }

        /// <summary>
        /// True om det er innlogget med Microsoft Active Directory, noe som fritar fra 
        /// krav til andre autentiseringsnivåer.
        /// </summary>
        public bool IsAd { get; set; }

        /// <summary>
        /// Må sendes fra ID-provideren.
        /// </summary>
        public string SocialSecurityNumber { get; set; }

        public string SessionIndex { get; set; }

        /// <summary>
        /// Sendes videre fra jwt-tokenet, så både server og client kan bruke samme informasjon.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Hvis dette er en bruker som med rediger grensesnittet endrer en annen brukers konto, 
        /// lagres id'n til admin brukeren her.
        /// </summary>
        public string AdminUserId { get; set; }

        /// <summary>
        /// Sendes videre fra jwt-tokenet, så både server og client kan bruke samme informasjon.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Sendes videre fra jwt-tokenet, så både server og client kan bruke samme informasjon.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Som settes av identity provideren.
        /// </summary>
        public string IdentityProvider { get; set; }

        /// <summary>
        /// Et sted å plassere verdier som må leses mellom ulike systemer.
        /// Verdiene som blir satt her MÅ være string.
        /// </summary>
        public IDictionary<string, string> PropertyBag { get; set; }


        /// <summary>
        /// IssuedAt leses kun fra tokenet i FromToken-metoden.
        /// </summary>
        public DateTime? IssuedAt { get; set; }

        public ApiUser(string idHashed)
        {
            // IdHashed is the only required value; a null here throws, which is why FromToken and
            // FromJson can fail when no name or id reaches them.
            IdHashed = idHashed ?? throw new ArgumentNullException(nameof(idHashed));
            PropertyBag = new Dictionary<string, string>();
        }

        /// <summary>
        /// Leser brukeren fra et signert jwt-token. Returnerer null om tokenet er ugyldig eller utløpt.
        /// </summary>
        public static ApiUser FromToken(string token, string symmetricKey)
        {
            // Blank input throws instead of returning null, so callers must check before calling;
            // only errors from validation are turned into null below.
            if (string.IsNullOrWhiteSpace(token)) throw new ArgumentNullException(nameof(token));

            ClaimsPrincipal claimpr;
            try
            {
                // GetPrincipal returns null when the text is not a JWT at all, and that null is
                // checked before the claims are read below.
                claimpr = JwtManager.GetPrincipal(token, symmetricKey);
            }
            catch (SecurityTokenExpiredException expiredEx)
            {
                Log.Debug($"ApiUser FromToken exception. Token expired. Expires: {expiredEx.Expires}.");
                
                // Needs a live HTTP request; outside one, HttpContext.Current is null and this
                // throws from inside the catch block.
                HttpContext.Current.Response.Headers.Add("x-priroro-authexpired","true");
                
                return null;
            }
            catch (SecurityTokenException tokenEx)
            {
                Log.Debug("ApiUser FromToken exception. Invalid token. Error: " + tokenEx.Message);

                return null;
            }
            catch (Exception excp)
            {
                Log.Error("ApiUser FromToken exception. Error: " + excp.Message, excp);

                return null;
            }

            if (claimpr == null)
                return null;

            // The name claim carries the hashed id, not the plain id; if it is missing the
            // constructor throws.
            var hashedUserId = claimpr.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Name)?.Value;
            var user = new ApiUser(hashedUserId)
            {
                // Brukes av compose-server, for å plukke tilgjengelig bruker-info.
                Id = claimpr.Claims.FirstOrDefault(c => c.Type == "id")?.Value,

                IsAd = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(IsAd))?.Value is string isAd ? bool.Parse(isAd) : false,
                ProfileUrl = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(ProfileUrl))?.Value,
                DisplayName = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(DisplayName))?.Value,
                AdminUserId = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(AdminUserId))?.Value,
                IssuedAt = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(IssuedAt))?.Value is string issuedAt && DateTime.TryParse(issuedAt, CultureInfo.InvariantCulture, DateTimeStyles.None, out var issuedAtUtc) ? issuedAtUtc : (DateTime?)null,
                FirstName = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(FirstName))?.Value,
                LastName = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(LastName))?.Value,
                IdentityProvider = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(IdentityProvider))?.Value,
                InnerToken = claimpr.Claims.FirstOrDefault(c => c.Type == nameof(InnerToken))?.Value,

                // Stateless sesjon
                EMail = claimpr.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Email)?.Value,

                Culture = claimpr.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Locality)?.Value,

                SecurityLevel = Convert.ToInt32(claimpr.Claims.FirstOrDefault(c => c.Type == ClaimTypes.AuthenticationMethod)?.Value),

                // Brukes for å styre varslinger på telefon og sms.
                MobilePhone = claimpr.Claims.FirstOrDefault(c => c.Type == ClaimTypes.MobilePhone)?.Value,

                SessionIndex = claimpr.Claims.FirstOrDefault(c => c.Type == ClaimTypes.Sid)?.Value,

                SocialSecurityNumber = claimpr.Claims.FirstOrDefault(c => c.Type == ClaimTypes.NameIdentifier)?.Value
            };

            // Autologout ved idle timeout.
            var idleExpirationClaim = claimpr.Claims.FirstOrDefault(c => c.Type == IdleTimeoutClaimType);
            // The claim stays absent when ToToken had no timeout, so IdleTimeoutMinutes stays null
            // rather than becoming 0.
            if (idleExpirationClaim != null)
                user.IdleTimeoutMinutes = Convert.ToInt32(idleExpirationClaim.Value);

            foreach (var c in claimpr.Claims)
            {
                // Only claims written by ToToken with the "custom:" prefix go back into
                // PropertyBag, with the prefix removed. Add throws if two claims have the same
                // key.
                if (c.Type.StartsWith(CustomClaimTypePrefix))
                {
                    if (user.PropertyBag == null) user.PropertyBag = new Dictionary<string, string>();
                    user.PropertyBag.Add(c.Type.Remove(0, CustomClaimTypePrefix.Length), c.Value);
                }
            }

            return user;
        }

        /// <summary>
        /// Hashes "[" + reversed second half + "]" + the id with SHA-512 and returns Base64 text.
        /// For "abcd" the second half "cd" reversed is "dc", so "[dc]abcd" is hashed. With an odd
        /// length the middle character falls in the second half. A single character is used as is.
        /// A null id throws and an empty id hashes "[]". FromSsno and FromJson depend on this exact
        /// form.
        /// </summary>
        public static string GetHashedUserId(string userId)
        {
            string halfReverseUserId;
            if (userId.Length > 1)
            {
                var chars = userId.Substring(userId.Length / 2).ToCharArray();
                Array.Reverse(chars);

                halfReverseUserId = new string(chars);
            }
            else
            {
                halfReverseUserId = userId;
            }

            var arrayToBeHashed = Encoding.UTF8.GetBytes("[" + halfReverseUserId + "]" + userId);

            using (var sha512 = new SHA512CryptoServiceProvider())
            {
                return Convert.ToBase64String(sha512.ComputeHash(arrayToBeHashed));
            }
        }

        /// <summary>
        /// A standard claim URI is used here for the idle timeout in minutes, so its value is a
        /// minute count and not a date.
        /// </summary>
        private const string IdleTimeoutClaimType = "http://schemas.microsoft.com/ws/2008/06/identity/claims/expiration";
        
        /// <summary>
        /// The now argument is passed in rather than read from the clock, so callers control the
        /// generatedOnUtc stamp.
        /// </summary>
        public JObject ToJson(DateTime now, bool includeIdHashed = false)
        {
            var json = new JObject();
            json["id"] = Id;
            json["securityLevel"] = SecurityLevel;

            if (includeIdHashed)
                json["idHashed"] = IdHashed;
            if (!string.IsNullOrWhiteSpace(DisplayName))
                json["displayName"] = DisplayName;
            if (!string.IsNullOrWhiteSpace(FirstName))
                json["firstName"] = FirstName;
            if (!string.IsNullOrWhiteSpace(LastName))
                json["lastName"] = LastName;
            if (!string.IsNullOrWhiteSpace(EMail))
                json["eMail"] = EMail;
            if (!string.IsNullOrWhiteSpace(MobilePhone))
                json["mobilePhone"] = MobilePhone;
            if (!string.IsNullOrWhiteSpace(Culture))
                json["culture"] = Culture;            
            if (IdleTimeoutMinutes != null)
                json["idleTimeoutMinutes"] = IdleTimeoutMinutes;
            // Unlike the fields above, an empty or whitespace provider is still written; only null
            // is left out.
            if (IdentityProvider != null) 
                json["identityProvider"] = IdentityProvider;

            // isAd and profileUrl are always present, and profileUrl may be null.
            json["isAd"] = IsAd;
            json["profileUrl"] = ProfileUrl;

            // adminUserId
            if (!string.IsNullOrWhiteSpace(AdminUserId))
                json["adminUserId"] = AdminUserId;

            // Used to find authentication token issued time goes out of synch.
            json["generatedOnUtc"] = now.ToUniversalTime();

            if (IssuedAt.HasValue)
                json["issuedAt"] = IssuedAt.Value.ToUniversalTime();
            
            if (PropertyBag != null && PropertyBag.Count > 0)
            {
                var jb = new JObject();
                foreach (var p in PropertyBag)
                    jb[p.Key] = p.Value;

                json["propertyBag"] = jb;
            }

            return json;
        }

        /// <summary>
        /// The same as ToJson(DateTime.Now, includeIdHashed). An ApiUser carries no roles (its
        /// principal has none), so includeRoles adds nothing.
        /// </summary>
        public JObject ToJson(bool includeIdHashed = false, bool includeRoles = false)
        {
            return ToJson(DateTime.Now, includeIdHashed);
        }

        public static ApiUser FromJson(JObject json)
        {
            string idHashed = null;
            // A stored idHashed takes precedence. Otherwise it is derived from id. With neither
            // present, the constructor throws.
            if (json["idHashed"] != null)
                idHashed = json["idHashed"].Value<string>();
            else
            {
                var id1 = json["id"]?.Value<string>();
                if (!string.IsNullOrWhiteSpace(id1))
                    idHashed = GetHashedUserId(id1);
            }

            var user = new ApiUser(idHashed);

            if (json["securityLevel"] != null)
                user.SecurityLevel = json["securityLevel"].Value<int>();

            var id = json["id"];
            user.Id = id?.Value<string>();
            user.DisplayName = json["displayName"]?.Value<string>();
            user.FirstName = json["firstName"]?.Value<string>();
            user.LastName = json["lastName"]?.Value<string>();
            user.EMail = json["eMail"]?.Value<string>();
            user.MobilePhone = json["mobilePhone"]?.Value<string>();
            user.Culture = json["culture"]?.Value<string>();
            user.IdleTimeoutMinutes = json["idleTimeoutMinutes"]?.Value<int>();
            user.IdentityProvider = json["identityProvider"]?.Value<string>();
            user.AdminUserId = json["adminUserId"]?.Value<string>();

            if (json["isAd"] != null)
                user.IsAd = json["isAd"].Value<bool>();

            user.ProfileUrl = json["profileUrl"]?.Value<string>();

            // This replaces the bag created by the constructor. Duplicate names overwrite each
            // other instead of throwing.
            if (json["propertyBag"] is JObject j)
            {
                user.PropertyBag = new Dictionary<string, string>();
                foreach (var p in j.Properties())
                    user.PropertyBag[p.Name] = p.Value?.Value<string>();
            }

            return user;
        }

        public ApiUserPrincipal ToPrincipal()
        {
            return new ApiUserPrincipal(this);
        }

        /// <summary>
        /// expires is the JWT expiry. The key must be Base64 text; a malformed key surfaces as
        /// InvalidOperationException with the FormatException inside it.
        /// </summary>
        public string ToToken(DateTime expires, string symmetricKey)
        {
            try
            {
                var symmetricKeyAsBase64 = Convert.FromBase64String(symmetricKey);

                var handler = new JwtSecurityTokenHandler();
                var tokenDescriptor = new SecurityTokenDescriptor
                {
                    Subject = new ClaimsIdentity(new[]
                    {
                        new Claim(ClaimTypes.Name, IdHashed),
                        
                        new Claim(ClaimTypes.AuthenticationMethod, SecurityLevel.ToString())
                    }),
                    Expires = expires,
                    SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(symmetricKeyAsBase64), "http://www.w3.org/2001/04/xmldsig-more#hmac-sha256")
                };

                // Data usually read in the id-provider before given to this class.
                if (!string.IsNullOrWhiteSpace(Id)) tokenDescriptor.Subject.AddClaim(new Claim("id", Id));
                // Invariant culture keeps the number readable by Convert.ToInt32 in FromToken.
                if (IdleTimeoutMinutes != null)
                    tokenDescriptor.Subject.AddClaim(new Claim(IdleTimeoutClaimType, IdleTimeoutMinutes.Value.ToString(CultureInfo.InvariantCulture)));

                // FromToken parses this claim with the invariant culture, so the two formats must
                // stay matched.
                if (IssuedAt != null)
                    tokenDescriptor.Subject.AddClaim(new Claim(nameof(IssuedAt), IssuedAt.Value.ToString(CultureInfo.InvariantCulture)));

                if (!string.IsNullOrEmpty(InnerToken))
                    tokenDescriptor.Subject.AddClaim(new Claim(nameof(InnerToken), InnerToken));

                if (!string.IsNullOrEmpty(DisplayName)) tokenDescriptor.Subject.AddClaim(new Claim(nameof(DisplayName), DisplayName));
                if (!string.IsNullOrEmpty(AdminUserId)) tokenDescriptor.Subject.AddClaim(new Claim(nameof(AdminUserId), AdminUserId));
                if (!string.IsNullOrEmpty(FirstName)) tokenDescriptor.Subject.AddClaim(new Claim(nameof(FirstName), FirstName));
                if (!string.IsNullOrEmpty(LastName)) tokenDescriptor.Subject.AddClaim(new Claim(nameof(LastName), LastName));
                if (!string.IsNullOrEmpty(IdentityProvider)) tokenDescriptor.Subject.AddClaim(new Claim(nameof(IdentityProvider), IdentityProvider));
                if (!string.IsNullOrEmpty(Culture)) tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Locality, Culture));
                if (!string.IsNullOrEmpty(EMail)) tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Email, EMail));
                if (!string.IsNullOrEmpty(MobilePhone)) tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.MobilePhone, MobilePhone));
                if (!string.IsNullOrEmpty(SessionIndex)) tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.Sid, SessionIndex));
                if (!string.IsNullOrEmpty(SocialSecurityNumber)) tokenDescriptor.Subject.AddClaim(new Claim(ClaimTypes.NameIdentifier, SocialSecurityNumber));

                // Always written, so FromToken's bool.Parse always sees "True" or "False".
                tokenDescriptor.Subject.AddClaim(new Claim(nameof(IsAd), IsAd.ToString()));
                if (!string.IsNullOrEmpty(ProfileUrl)) tokenDescriptor.Subject.AddClaim(new Claim(nameof(ProfileUrl), ProfileUrl));

                if (PropertyBag != null)
                {
                    foreach (var propBagKey in PropertyBag.Keys)
                    {
                        var value = PropertyBag[propBagKey];
                        // Empty values are dropped, so after a round trip those keys are missing
                        // rather than empty.
                        if (!string.IsNullOrWhiteSpace(value))
                            tokenDescriptor.Subject.AddClaim(new Claim(CustomClaimTypePrefix + propBagKey, value));
                    }
                }

                var plainToken = handler.CreateToken(tokenDescriptor);
                var signedAndEncodedToken = handler.WriteToken(plainToken);

                return signedAndEncodedToken;
            }
            catch (FormatException fe)
            {
                throw new InvalidOperationException("Feil i tokenformatet. Kontroller symmetrisk nøkkel.", fe);
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("En uventet feil oppstod ved oppretting av tokenet.", e);
            }

        }

        public static ApiUser FromPrincipal(IPrincipal principal)
        {
            if (principal == null)
                return null;
            var apiPrincipal = principal as ApiUserPrincipal;
            return apiPrincipal?.ApiUser;
        }

        /// <summary>
        /// Brukes når vi mangler vår interne brukerinformasjon, men har et ssn.
        /// Ssn blir hashet med samme metode som brukes for bruker-id.
        /// </summary>
        public static ApiUser FromSsno(string ssno)
        {
            // The ssn serves as both Id and the hash input, the same way an ordinary user id does.
            var apiUser = new ApiUser(GetHashedUserId(ssno)) {Id = ssno};

            return apiUser;
        }

        /// <summary>
        /// Reads a different claim layout from the one ToToken writes. Missing values become empty
        /// strings and the security level becomes 0; none of them are null.
        /// </summary>
        public static ApiUser ConvertToApiUser(ClaimsPrincipal principal)
        {
            if (principal == null) throw new ArgumentNullException(nameof(principal));

            return new ApiUser(principal.FindFirst(nameof(IdHashed))?.Value ?? string.Empty)
            {
                Id = principal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name")?.Value ?? string.Empty,
                EMail = principal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/emailaddress")?.Value ?? string.Empty,
                DisplayName = principal.FindFirst(nameof(DisplayName))?.Value ?? string.Empty,
                FirstName = principal.FindFirst(nameof(FirstName))?.Value ?? string.Empty,
                LastName = principal.FindFirst(nameof(LastName))?.Value ?? string.Empty,
                Culture = principal.FindFirst("Culture")?.Value ?? string.Empty,
                SecurityLevel = int.TryParse(principal.FindFirst("SecurityLevel")?.Value, out var level) ? level : 0
            };
        }

        public class ApiUserPrincipal : GenericPrincipal
        {
            public ApiUser ApiUser { get; private set; }

            /// <summary>
            /// AD users are named by their plain Id, all others by the hashed id. Roles are null,
            /// so IsInRole is always false.
            /// </summary>
            public ApiUserPrincipal(ApiUser apiUser)
                : base(new GenericIdentity(apiUser.IsAd ? apiUser.Id : apiUser.IdHashed), null)
            {
                ApiUser = apiUser;
            }
        }

    }
}
