// Plain stand-in for ComponentSpace.SAML2 (see Saml.cs): assertion-side types.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace ComponentSpace.SAML2.Assertions
{
    public class AuthnContextClassRef
    {
        public string URI { get; set; }
    }

    public class Issuer
    {
        public Issuer(string nameIdentifier)
        {
            NameIdentifier = nameIdentifier;
        }

        public string NameIdentifier { get; set; }

        internal void AddTo(XmlElement parent)
        {
            SamlXml.Add(parent, SamlXml.Assertion, "Issuer", NameIdentifier);
        }

        internal static Issuer From(XmlElement message)
        {
            XmlElement issuer = SamlXml.Child(message, SamlXml.Assertion, "Issuer");
            return issuer == null ? null : new Issuer(issuer.InnerText);
        }
    }

    public class NameIDPolicy
    {
        public NameIDPolicy(string format, string spNameQualifier, bool allowCreate)
        {
            Format = format;
            SPNameQualifier = spNameQualifier;
            AllowCreate = allowCreate;
        }

        public string Format { get; set; }
        public string SPNameQualifier { get; set; }
        public bool AllowCreate { get; set; }
    }

    public class NameID
    {
        public NameID(string nameIdentifier) : this(nameIdentifier, null, null, null, null)
        {
        }

        public NameID(string nameIdentifier, string nameQualifier, string spNameQualifier, string format, string spProvidedID)
        {
            NameIdentifier = nameIdentifier;
            NameQualifier = nameQualifier;
            SPNameQualifier = spNameQualifier;
            Format = format;
            SPProvidedID = spProvidedID;
        }

        public string NameIdentifier { get; set; }
        public string NameQualifier { get; set; }
        public string SPNameQualifier { get; set; }
        public string Format { get; set; }
        public string SPProvidedID { get; set; }

        internal void AddTo(XmlElement parent)
        {
            XmlElement nameId = SamlXml.Add(parent, SamlXml.Assertion, "NameID", NameIdentifier);
            SamlXml.SetIfPresent(nameId, "NameQualifier", NameQualifier);
            SamlXml.SetIfPresent(nameId, "SPNameQualifier", SPNameQualifier);
            SamlXml.SetIfPresent(nameId, "Format", Format);
            SamlXml.SetIfPresent(nameId, "SPProvidedID", SPProvidedID);
        }

        internal static NameID From(XmlElement message)
        {
            XmlElement e = SamlXml.Child(message, SamlXml.Assertion, "NameID");
            return e == null ? null : new NameID(e.InnerText, SamlXml.Attribute(e, "NameQualifier"), SamlXml.Attribute(e, "SPNameQualifier"), SamlXml.Attribute(e, "Format"), SamlXml.Attribute(e, "SPProvidedID"));
        }
    }

    public class AuthnStatement
    {
        public string SessionIndex { get; set; }
        public DateTime SessionNotOnOrAfter { get; set; }
    }

    public class SAMLAssertion
    {
        private readonly XmlElement element;

        public SAMLAssertion(XmlElement element)
        {
            this.element = element;
        }

        public XmlElement ToXml()
        {
            return element;
        }

        public IList<AuthnStatement> GetAuthenticationStatements()
        {
            var statements = new List<AuthnStatement>();
            // Each statement gets only SessionIndex and SessionNotOnOrAfter. The ComponentSpace
            // AuthnStatement also carries the authentication instant and context, which this stub
            // has no properties for.
            foreach (XmlElement e in SamlXml.Descendants(element, SamlXml.Assertion, "AuthnStatement"))
                statements.Add(new AuthnStatement
                {
                    SessionIndex = SamlXml.Attribute(e, "SessionIndex"),
                    SessionNotOnOrAfter = SamlXml.Time(SamlXml.Attribute(e, "SessionNotOnOrAfter"))
                });
            return statements;
        }
    }

    /// <summary>An EncryptedAssertion: XML encryption with the session key wrapped for the service provider's RSA key.</summary>
    public class EncryptedAssertion
    {
        private readonly XmlElement element;

        public EncryptedAssertion(XmlElement element)
        {
            this.element = element;
        }

        public XmlElement DecryptToXml(AsymmetricAlgorithm key)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            document.AppendChild(document.ImportNode(element, true));
            var encryptedData = new EncryptedData();
            encryptedData.LoadXml((XmlElement)document.GetElementsByTagName("EncryptedData", EncryptedXml.XmlEncNamespaceUrl)[0]);
            var encryptedKey = new EncryptedKey();
            encryptedKey.LoadXml((XmlElement)document.GetElementsByTagName("EncryptedKey", EncryptedXml.XmlEncNamespaceUrl)[0]);

            bool oaep = encryptedKey.EncryptionMethod != null && encryptedKey.EncryptionMethod.KeyAlgorithm == EncryptedXml.XmlEncRSAOAEPUrl;
            byte[] sessionKey = EncryptedXml.DecryptKey(encryptedKey.CipherData.CipherValue, (RSA)key, oaep);
            using (SymmetricAlgorithm algorithm = encryptedData.EncryptionMethod.KeyAlgorithm == EncryptedXml.XmlEncTripleDESUrl ? (SymmetricAlgorithm)TripleDES.Create() : Aes.Create())
            {
                algorithm.Key = sessionKey;
                byte[] plain = new EncryptedXml().DecryptData(encryptedData, algorithm);
                var assertion = new XmlDocument { PreserveWhitespace = true };
                assertion.LoadXml(Encoding.UTF8.GetString(plain));
                return assertion.DocumentElement;
            }
        }
    }
}
