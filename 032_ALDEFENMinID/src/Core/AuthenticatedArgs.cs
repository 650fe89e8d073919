/*
 * Serializable event data carrying the outcome of a SAML login: a Success flag, the user's
 * identity and contact attributes, the session index and expiry, the return URL and the raw
 * response XML.
 */
using System;

namespace ALDEFEN.MinID.Core
{
    [Serializable()]
    public class AuthenticatedArgs : EventArgs
    {
        public bool Success { get; set; }
        public string uid { get; set; }
        public string culture { get; set; }
        public int securitylevel { get; set; }
        public string returnUrl { get; set; }
        public string onBehalfOf { get; set; }
        public string IdentityProvider { get; set; }
        public string authMethod { get; set; }
        public string email { get; set; }
        public string mobilePhone { get; set; }
        public string digitalContactInfoStatus { get; set; }
        public string reservasjon { get; set; }
        /// <summary>
        /// The assertion consumer handler puts this text into its exception message when Success is
        /// false.
        /// </summary>
        public string Xml { get; set; }
        public string sessionIndex { get; set; }
        public string RelayState { get; set; }
        public string signature { get; set; }
        public DateTime SessionNotOnOrAfter { get; set; }
        public string AuthnContextClassRef { get; set; }
        public string displayName { get; set; }
    }
}
