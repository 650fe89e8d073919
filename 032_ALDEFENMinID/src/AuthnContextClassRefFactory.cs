/*
 * Maps a numeric security level to the SAML authentication context class sent in a login request:
 * level 3 to password-protected transport and level 4 to smartcard PKI, with any other level
 * rejected.
 */
using System;
using ComponentSpace.SAML2.Assertions;
using ALDEFEN.MinID.Core;

namespace ALDEFEN.MinID
{
    public class AuthnContextClassRefFactory
    {
        /// <summary>
        /// Private constructor, since only the static methods are used.
        /// </summary>
        private AuthnContextClassRefFactory() { }

        /// <summary>
        /// Marked obsolete as an error, so any call fails to compile; it maps UsernamePassword to
        /// level 3 and SmartcardPki to level 4.
        /// </summary>
        [Obsolete("Use FromLevel instead", true)]
        public static AuthnContextClassRef FromLoginMethod(LoginMethod loginMethod)
        {
            switch (loginMethod)
            {
                case LoginMethod.UsernamePassword:
                    return FromLevel(3);
                case LoginMethod.SmartcardPki:
                    return FromLevel(4);
                default:
                    throw new ArgumentException(string.Format("loginMethod unknown: '{0}'", loginMethod), "loginMethod");
            }
        }

        public static AuthnContextClassRef FromLevel(int securityLevel)
        {
            switch (securityLevel)
            {
                case 3:
                    return new AuthnContextClassRef {URI = "urn:oasis:names:tc:SAML:2.0:ac:classes:PasswordProtectedTransport"};
                case 4:
                    return new AuthnContextClassRef {URI = "urn:oasis:names:tc:SAML:2.0:ac:classes:SmartcardPKI"};
                default:
                    throw new ArgumentException(string.Format("securityLevel unknown: '{0}'. Valid values are 3,4", securityLevel), "securityLevel");
            }
        }
    }
}
