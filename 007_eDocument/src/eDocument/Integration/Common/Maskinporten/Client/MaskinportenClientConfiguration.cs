/*
 * Holds the settings for a Maskinporten token client: audience, token endpoint, issuer, a
 * seconds-before-expiry margin and the signing certificate. The constructor sets all of them and
 * leaves ConsumerOrg as an empty string unless one is given.
 */
using System.Security.Cryptography.X509Certificates;
namespace eDocument.Integration.Common.Maskinporten.Client
{
    public class MaskinportenClientConfiguration
    {
        public MaskinportenClientConfiguration(
            string audience,
            string tokenEndpoint,
            string issuer,
            int numberOfSecondsLeftBeforeExpire,
            X509Certificate2 signingKey,
            string consumerOrg = "")
        {
            Audience = audience;
            TokenEndpoint = tokenEndpoint;
            Issuer = issuer;
            NumberOfSecondsLeftBeforeExpire = numberOfSecondsLeftBeforeExpire;
            Certificate = signingKey;
            ConsumerOrg = consumerOrg;
        }
        /// <summary>
        /// This is the only property that can change after construction; the others are get-only.
        /// </summary>
        public string ConsumerOrg { get; set; }

        public string Audience { get; }

        public string TokenEndpoint { get; }

        public string Issuer { get; }

        public int NumberOfSecondsLeftBeforeExpire { get; }

        public X509Certificate2 Certificate { get; }
    }
}
