/*
 * Loads the service provider's signing certificate and uses its private key to sign SAML XML
 * elements. GetCertificate caches the certificate in the ASP.NET cache under
 * Config.Instance.EntityID, taking it from the Windows certificate stores by thumbprint or else
 * from a password-protected file. Sign hands the work to ComponentSpace. GetSignature builds an
 * enveloped XML-DSig signature with exclusive canonicalization and returns it without inserting
 * it. RemoveSignature and GetSignatureElement deal with a signature that is a direct child of the
 * element.
 */
using Common.Logging;
using ComponentSpace.SAML2.Assertions;
using ComponentSpace.SAML2.Protocols;
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Web;
using System.Xml;

namespace ALDEFEN.MinID.Core
{
    public class MessageSignature
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private MessageSignature()
        {
        }

        public static X509Certificate2 GetCertificate()
        {
            try
            {
                // The first call per EntityID builds and caches the certificate; a configured
                // thumbprint wins over the file, and the file is loaded with MachineKeySet so its
                // key lands in the machine key store rather than the user profile.
                var certificate = HttpContext.Current.Cache[Config.Instance.EntityID]
                    ?? (HttpContext.Current.Cache[Config.Instance.EntityID] =
                         !string.IsNullOrEmpty(Config.Instance.CertificateThumbprint)
                             ? FindCertificate(Config.Instance.CertificateThumbprint, false)
                             : new X509Certificate2(Config.Instance.CertificateFileName, Config.Instance.CertificatePassword, X509KeyStorageFlags.MachineKeySet));

                if (certificate == null)
                    throw new Exception("Certificate is null");

                return (X509Certificate2)certificate;
            }
            catch (Exception ex)
            {
                // Any failure, a missing certificate included, is rethrown with the thumbprint and
                // file name in the message and the cause kept as the inner exception.
                string msg = "Could not load/create X509Certificate2: " + Config.Instance.CertificateThumbprint + "/" +
                    Config.Instance.CertificateFileName;

                throw new Exception(msg, ex);
            }
        }

        /// <summary>
        /// Searches LocalMachine\My first and CurrentUser\My only when that finds nothing, matching
        /// the thumbprint without regard to case; with allowNull false a miss throws instead of
        /// returning null.
        /// </summary>
        private static X509Certificate2 FindCertificate(string thumbprint, bool allowNull)
        {
            if(string.IsNullOrEmpty(thumbprint)) 
                return null;

            var certificateStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            certificateStore.Open(OpenFlags.ReadOnly);
            var certs = certificateStore.Certificates.Cast<X509Certificate2>();
            var certificate = certs.FirstOrDefault(a => (a.Thumbprint?.Equals(thumbprint, StringComparison.CurrentCultureIgnoreCase)) ?? false);
            certificateStore.Close();

            if (certificate == null)
            {
                certificateStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                certificateStore.Open(OpenFlags.ReadOnly);
                certs = certificateStore.Certificates.Cast<X509Certificate2>();
                certificate = certs.FirstOrDefault(a => (a.Thumbprint?.Equals(thumbprint, StringComparison.CurrentCultureIgnoreCase)) ?? false);
            }

            if (certificate == null && !allowNull)
            {
                throw new Exception("Could not find certificate, thumbprint: " + thumbprint);
            }

            return certificate;
        }

        public static void Sign(XmlElement xmlElement)
        {
            X509Certificate2 certificate = GetCertificate();
            SAMLMessageSignature.Generate(xmlElement, certificate.PrivateKey, certificate);
        }

        public static XmlElement GetSignatureElement(XmlElement xmlElement)
        {
            // Matches only a direct child named Signature in the XML-DSig namespace, whatever its
            // prefix; returns null when there is none.
            return (XmlElement)xmlElement.SelectSingleNode("*[local-name(.) = 'Signature' and namespace-uri(.) = 'http://www.w3.org/2000/09/xmldsig#']");
        }

        public static void RemoveSignature(XmlElement xmlElement)
        {
            XmlElement signatureXmlElement = GetSignatureElement(xmlElement);

            if (signatureXmlElement != null)
            {
                // Only the first matching child is removed.
                xmlElement.RemoveChild(signatureXmlElement);
            }
        }

        public static XmlElement GetSignature(XmlElement xmlElement)
        {
            // The reference below points at this ID attribute, so the element must already carry
            // the ID it is to be signed under.
            string id = xmlElement.GetAttribute("ID");
            AsymmetricAlgorithm signingKey = GetCertificate().PrivateKey;
            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(GetCertificate()));

            SignedXml signedXml = new SignedXml(xmlElement);
            // Namespaces with these prefixes are handled inclusively by the exclusive
            // canonicalization, so they are rendered into the canonical form even where not
            // visibly used.
            const string inclusiveNamespacesPrefixList = "#default samlp saml ds xs xsi";
            XmlElement retVal;

            try
            {
                //make sure we remove all signatures before we create a new one
                RemoveSignature(xmlElement);

                signedXml.SigningKey = signingKey;

                // Specify a canonicalization method. 
                signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;

                // Retrieve the value of the "ID" attribute on the root assertion element.
                Reference reference = new Reference { Uri = "#" + id };

                // The enveloped transform keeps the signature itself out of the digest, so it can
                // later be placed inside the signed element.
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());

                var c14 = new XmlDsigExcC14NTransform();
                if (!string.IsNullOrEmpty(inclusiveNamespacesPrefixList))
                {
                    c14.InclusiveNamespacesPrefixList = inclusiveNamespacesPrefixList;
                }

                reference.AddTransform(c14);
                signedXml.AddReference(reference);
                signedXml.KeyInfo = keyInfo;
                signedXml.ComputeSignature();

                // Only the Signature element is returned and the caller must insert it; the
                // earlier RemoveSignature has already changed the element even if signing then
                // fails.
                retVal = signedXml.GetXml();
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to generate XML signature.", ex);
            }

            return retVal;
        }

        public static void Verify(XmlElement xmlElement)
        {
        }
    }
}
