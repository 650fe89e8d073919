// Plain stand-in for ComponentSpace.SAML2 (see Saml.cs): protocol messages.
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using ComponentSpace.SAML2.Assertions;

namespace ComponentSpace.SAML2.Protocols
{
    public class Extensions
    {
        private readonly XmlElement element;

        public Extensions(XmlElement element)
        {
            this.element = element;
        }

        internal void AddTo(XmlElement parent)
        {
            parent.AppendChild(parent.OwnerDocument.ImportNode(element, true));
        }
    }

    public class RequestedAuthnContext
    {
        public List<AuthnContextClassRef> AuthenticationContexts { get; set; }
        public string Comparison { get; set; }
    }

    public class AuthnRequest
    {
        public string ID { get; set; } = SamlXml.NewId();
        public string Destination { get; set; }
        public Issuer Issuer { get; set; }
        public bool IsPassive { get; set; }
        public bool ForceAuthn { get; set; }
        public NameIDPolicy NameIDPolicy { get; set; }
        public string ProtocolBinding { get; set; }
        public string AssertionConsumerServiceURL { get; set; }
        public RequestedAuthnContext RequestedAuthnContext { get; set; }
        public Extensions Extensions { get; set; }

        public XmlElement ToXml()
        {
            XmlElement root = SamlXml.NewMessage("AuthnRequest", ID, Destination);
            if (ForceAuthn) root.SetAttribute("ForceAuthn", "true");
            if (IsPassive) root.SetAttribute("IsPassive", "true");
            SamlXml.SetIfPresent(root, "ProtocolBinding", ProtocolBinding);
            SamlXml.SetIfPresent(root, "AssertionConsumerServiceURL", AssertionConsumerServiceURL);
            Issuer?.AddTo(root);
            Extensions?.AddTo(root);
            if (NameIDPolicy != null)
            {
                XmlElement policy = SamlXml.Add(root, SamlXml.Protocol, "NameIDPolicy");
                SamlXml.SetIfPresent(policy, "Format", NameIDPolicy.Format);
                SamlXml.SetIfPresent(policy, "SPNameQualifier", NameIDPolicy.SPNameQualifier);
                policy.SetAttribute("AllowCreate", NameIDPolicy.AllowCreate ? "true" : "false");
            }
            if (RequestedAuthnContext != null)
            {
                XmlElement context = SamlXml.Add(root, SamlXml.Protocol, "RequestedAuthnContext");
                SamlXml.SetIfPresent(context, "Comparison", RequestedAuthnContext.Comparison);
                foreach (AuthnContextClassRef classRef in RequestedAuthnContext.AuthenticationContexts ?? new List<AuthnContextClassRef>())
                    SamlXml.Add(context, SamlXml.Assertion, "AuthnContextClassRef", classRef?.URI);
            }
            return root;
        }
    }

    public class Artifact
    {
        public Artifact(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    public class ArtifactResolve
    {
        public string ID { get; set; } = SamlXml.NewId();
        public Issuer Issuer { get; set; }
        public Artifact Artifact { get; set; }

        public XmlElement ToXml()
        {
            XmlElement root = SamlXml.NewMessage("ArtifactResolve", ID, null);
            Issuer?.AddTo(root);
            SamlXml.Add(root, SamlXml.Protocol, "Artifact", Artifact?.Value);
            return root;
        }
    }

    public class ArtifactResponse
    {
        public ArtifactResponse(XmlElement element)
        {
            if (element == null || element.LocalName != "ArtifactResponse" || element.NamespaceURI != SamlXml.Protocol)
                throw new XmlException("Not a SAML ArtifactResponse: " + element?.Name);
            Status = Status.From(element);
            foreach (XmlNode node in element.ChildNodes)
                if (node is XmlElement e && e.NamespaceURI == SamlXml.Protocol && e.LocalName != "Status" && e.LocalName != "Extensions")
                    SAMLMessage = e;
        }

        /// <summary>The message the artifact stood for (a Response).</summary>
        public XmlElement SAMLMessage { get; private set; }
        public Status Status { get; private set; }
    }

    public class SAMLResponse
    {
        private readonly XmlElement element;

        public SAMLResponse(XmlElement element)
        {
            this.element = element;
            Status = Status.From(element);
        }

        public Status Status { get; private set; }

        public bool IsSuccess()
        {
            return Status != null && Status.IsSuccess;
        }

        public IList<EncryptedAssertion> GetEncryptedAssertions()
        {
            var assertions = new List<EncryptedAssertion>();
            foreach (XmlElement e in SamlXml.Descendants(element, SamlXml.Assertion, "EncryptedAssertion"))
                assertions.Add(new EncryptedAssertion(e));
            return assertions;
        }

        public SAMLAssertion GetAssertion()
        {
            List<XmlElement> assertions = SamlXml.Descendants(element, SamlXml.Assertion, "Assertion");
            return assertions.Count == 0 ? null : new SAMLAssertion(assertions[0]);
        }

        public XmlElement ToXml()
        {
            return element;
        }
    }

    public class SessionIndex
    {
        public SessionIndex(string index)
        {
            Index = index;
        }

        public string Index { get; set; }
    }

    public class LogoutRequest
    {
        public LogoutRequest()
        {
            ID = SamlXml.NewId();
            SessionIndexes = new List<SessionIndex>();
        }

        public LogoutRequest(XmlElement element)
        {
            ID = SamlXml.Attribute(element, "ID");
            Destination = SamlXml.Attribute(element, "Destination");
            Reason = SamlXml.Attribute(element, "Reason");
            Issuer = Issuer.From(element);
            NameID = NameID.From(element);
            SessionIndexes = new List<SessionIndex>();
            foreach (XmlNode node in element.ChildNodes)
                if (node is XmlElement e && e.LocalName == "SessionIndex" && e.NamespaceURI == SamlXml.Protocol)
                    SessionIndexes.Add(new SessionIndex(e.InnerText));
        }

        public string ID { get; set; }
        public string Destination { get; set; }
        public string Reason { get; set; }
        public Issuer Issuer { get; set; }
        public NameID NameID { get; set; }
        public List<SessionIndex> SessionIndexes { get; set; }

        public XmlElement ToXml()
        {
            XmlElement root = SamlXml.NewMessage("LogoutRequest", ID, Destination);
            SamlXml.SetIfPresent(root, "Reason", Reason);
            Issuer?.AddTo(root);
            NameID?.AddTo(root);
            foreach (SessionIndex index in SessionIndexes)
                SamlXml.Add(root, SamlXml.Protocol, "SessionIndex", index.Index);
            return root;
        }
    }

    public class LogoutResponse
    {
        public LogoutResponse()
        {
            ID = SamlXml.NewId();
        }

        public LogoutResponse(XmlElement element)
        {
            ID = SamlXml.Attribute(element, "ID");
            InResponseTo = SamlXml.Attribute(element, "InResponseTo");
            Destination = SamlXml.Attribute(element, "Destination");
            Issuer = Issuer.From(element);
            Status = Status.From(element);
        }

        public string ID { get; set; }
        public string InResponseTo { get; set; }
        public string Destination { get; set; }
        public Issuer Issuer { get; set; }
        public Status Status { get; set; }

        public bool IsSuccess()
        {
            return Status != null && Status.IsSuccess;
        }

        public XmlElement ToXml()
        {
            XmlElement root = SamlXml.NewMessage("LogoutResponse", ID, Destination);
            SamlXml.SetIfPresent(root, "InResponseTo", InResponseTo);
            Issuer?.AddTo(root);
            Status?.AddTo(root);
            return root;
        }
    }

    public class StatusCode
    {
        public string Code { get; set; }

        public override string ToString()
        {
            return Code;
        }
    }

    public class StatusMessage
    {
        public StatusMessage(string message)
        {
            Message = message;
        }

        public string Message { get; set; }

        public override string ToString()
        {
            return Message;
        }
    }

    public class StatusDetail
    {
        public IList<XmlNode> Details { get; set; }
    }

    public class Status
    {
        public const string Success = "urn:oasis:names:tc:SAML:2.0:status:Success";

        public StatusCode StatusCode { get; set; }
        public StatusMessage StatusMessage { get; set; }
        public StatusDetail StatusDetail { get; set; }

        internal bool IsSuccess
        {
            get { return StatusCode != null && StatusCode.Code == Success; }
        }

        internal void AddTo(XmlElement parent)
        {
            XmlElement status = SamlXml.Add(parent, SamlXml.Protocol, "Status");
            if (StatusCode != null)
                SamlXml.Add(status, SamlXml.Protocol, "StatusCode").SetAttribute("Value", StatusCode.Code);
            if (StatusMessage != null)
                SamlXml.Add(status, SamlXml.Protocol, "StatusMessage", StatusMessage.Message);
        }

        internal static Status From(XmlElement message)
        {
            XmlElement status = SamlXml.Child(message, SamlXml.Protocol, "Status");
            if (status == null)
                return null;
            // Only the top-level StatusCode value is read. A nested second-level StatusCode, which
            // SAML allows and the ComponentSpace StatusCode class carries, is dropped here, so
            // IsSuccess looks at the outer code alone.
            XmlElement code = SamlXml.Child(status, SamlXml.Protocol, "StatusCode");
            XmlElement text = SamlXml.Child(status, SamlXml.Protocol, "StatusMessage");
            XmlElement detail = SamlXml.Child(status, SamlXml.Protocol, "StatusDetail");
            var result = new Status
            {
                StatusCode = code == null ? null : new StatusCode { Code = code.GetAttribute("Value") },
                StatusMessage = text == null ? null : new StatusMessage(text.InnerText)
            };
            if (detail != null)
            {
                var details = new List<XmlNode>();
                foreach (XmlNode node in detail.ChildNodes)
                    details.Add(node);
                result.StatusDetail = new StatusDetail { Details = details };
            }
            return result;
        }
    }

    public static class SAMLMessageSignature
    {
        /// <summary>An enveloped XML signature over the message (by its ID), placed after its Issuer.</summary>
        public static void Generate(XmlElement xmlElement, AsymmetricAlgorithm signingKey, X509Certificate2 certificate)
        {
            var signedXml = new SignedXml(xmlElement) { SigningKey = signingKey };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            var reference = new Reference { Uri = "#" + xmlElement.GetAttribute("ID") };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(reference);
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificate));
            signedXml.KeyInfo = keyInfo;
            signedXml.ComputeSignature();
            XmlElement signature = (XmlElement)xmlElement.OwnerDocument.ImportNode(signedXml.GetXml(), true);
            XmlElement issuer = SamlXml.Child(xmlElement, SamlXml.Assertion, "Issuer");
            if (issuer != null)
                xmlElement.InsertAfter(signature, issuer);
            else
                xmlElement.PrependChild(signature);
        }
    }
}
