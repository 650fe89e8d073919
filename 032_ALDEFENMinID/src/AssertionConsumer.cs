/*
 * Completes a SAML login on the service-provider side for two identity providers. The artifact
 * path resolves an HTTP-Artifact over a back channel, then verifies and decrypts the returned
 * assertion; the HTTP-POST path verifies a posted response and reads its plain assertion. Both
 * paths fill one AuthenticatedArgs from assertion values using the XPath helpers at the bottom,
 * and unpack the relay-state XML that AuthenticateRequest.RequestLogin built and Manager encoded.
 * They then set Session.SessionIndex, or null it on failure, and finally raise
 * Manager.Instance.OnAuthenticated before returning. Each helper reloads the assertion into a
 * fresh XmlDocument and searches it by name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Xml;
using Common.Logging;
using ComponentSpace.SAML2.Assertions;
using ComponentSpace.SAML2.Bindings;
using ComponentSpace.SAML2.Profiles.ArtifactResolution;
using ComponentSpace.SAML2.Profiles.SSOBrowser;
using ComponentSpace.SAML2.Protocols;
using ALDEFEN.MinID.Core;

namespace ALDEFEN.MinID
{
    public class AssertionConsumer
    {
        private static AssertionConsumer _instance;
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private AssertionConsumer()
        {
        }

        public static AssertionConsumer Instance
        {
            get
            {
                // Created on first access and reused afterwards; the instance holds only its
                // logger.
                return _instance ?? (_instance = new AssertionConsumer());
            }
        }

        /// <summary>
        /// Handles the browser's return from the identity provider when the artifact binding was
        /// requested. Any exception from receiving, resolving, verifying or decrypting propagates
        /// to the caller, so handlers are notified only once a result, successful or not, has been
        /// built.
        /// </summary>
        public AuthenticatedArgs PerformLoginByHTTPArtifact(HttpRequest request)
        {
            // Receive the artifact.
            HTTPArtifact httpArtifact;
            string relayStateString;
            IdentityProvider.ReceiveArtifactByHTTPArtifact(request, false, out httpArtifact, out relayStateString);
            
            // Send Artifact Resolve.
            ArtifactResolve artifactResolve = new ArtifactResolve
                                              {
                                                  Issuer = new Issuer(Config.Instance.EntityID),
                                                  Artifact = new Artifact(httpArtifact.ToString())
                                              };

            var artifactResolveXml = artifactResolve.ToXml();
            // MessageSignature.Sign is given the same element that is sent next, and its return
            // value is not used.
            MessageSignature.Sign(artifactResolveXml);

            XmlElement artifactResponseXml;
            // Back-channel call to the configured resolver URL; it returns the ArtifactResponse
            // XML that wraps the actual SAML response.
            artifactResponseXml = ArtifactResolver.SendRequestReceiveResponse(Config.Instance.ArtifactResolverUrl, artifactResolveXml);

            ArtifactResponse artifactResponse;
            try
            {
                artifactResponse = new ArtifactResponse(artifactResponseXml);
            }
            catch (Exception e)
            {
                // A parse failure is rethrown with both the sent request and the received XML in
                // the message, keeping the original exception as inner, so the whole exchange can
                // be inspected from the log.
                throw new Exception(artifactResolveXml.OuterXmlFormatted() + "\n\n" + artifactResponseXml.OuterXmlFormatted(), e);
            }
            
            // Verify artifact response signature
            var samlResponseXml = artifactResponse.SAMLMessage;
            // Only the SAML response carried inside the ArtifactResponse is verified, and this
            // happens before any of its content is read.
            MessageSignature.Verify(samlResponseXml);
    
            // Process the response.
            var response = new SAMLResponse(samlResponseXml);
            AuthenticatedArgs result = new AuthenticatedArgs();

            if (response.IsSuccess())
            {
                var key = MessageSignature.GetCertificate().PrivateKey;

                // The first encrypted assertion is decrypted with the private key of the same
                // certificate used for signing; the response is expected to carry at least one.
                var assertion = response.GetEncryptedAssertions().FirstOrDefault();
                XmlElement decryptedAssertionXml = assertion.DecryptToXml(key);
                SAMLAssertion decryptedAssertion = new SAMLAssertion(decryptedAssertionXml);              
                
                // Store the user details.
                result.Success = true;
                // Each value is looked up by the Attribute's Name; a missing string attribute
                // yields an empty string rather than null.
                result.uid = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "uid");
                result.culture = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "Culture");
                // SecurityLevel goes through Convert.ChangeType, so "4" becomes 4, while a missing
                // attribute gives an empty string that throws FormatException.
                result.securitylevel = GetFirstChildValueOfAttributeWithName<int>(decryptedAssertion, "SecurityLevel");
                result.onBehalfOf = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "OnBehalfOf");
                result.authMethod = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "AuthMethod");
                // Names are tried in order: if no Email attribute has a value, epostadresse is
                // used; if neither has one, the result is empty.
                result.email = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "Email", "epostadresse");
                result.mobilePhone = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "MobilePhone", "mobiltelefonnummer");
                result.digitalContactInfoStatus = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "DigitalContactInfoStatus");
                result.reservasjon = GetFirstChildValueOfAttributeWithName<string>(decryptedAssertion, "reservasjon");
                result.Xml = decryptedAssertion.ToXml().OuterXmlFormatted();
                // The session index comes from the first authentication statement, which the
                // assertion is expected to have, and it is what later marks the user as signed in.
                result.sessionIndex = decryptedAssertion.GetAuthenticationStatements()[0].SessionIndex;
                result.IdentityProvider = "MinID";
                
                var relayState = relayStateString;
                // Manager decrypts or URL-decodes the returned relay state, yielding the
                // <x><r>…</r><_>…</_></x> XML built when the login was requested.
                var decryptedRelayState = Manager.Instance.DecodeRelayState(relayState);

                XmlDocument conf = new XmlDocument();
                conf.LoadXml(decryptedRelayState);
                var r = conf.SelectSingleNode("//r");

                // The return URL was URL-encoded inside the XML, so it is decoded here; if no <r>
                // element exists, null passes through and returnUrl ends up null.
                result.returnUrl = HttpUtility.UrlDecode(r?.InnerText);

                // The caller's own relay state sits in <_>. When none was given at request time
                // the element is empty, so RelayState becomes an empty string and no decoding is
                // attempted.
                var relayStateApp = conf.SelectSingleNode("//_")?.InnerText;
                if (!string.IsNullOrWhiteSpace(relayStateApp))
                    relayStateApp = HttpUtility.UrlDecode(relayStateApp);
                result.RelayState = relayStateApp;

                // Manager.IsAuthenticated checks this value, so the user counts as signed in from
                // here on.
                Session.SessionIndex = result.sessionIndex;
                log.Debug(string.Format("Authentication Success. ReturnUrl: {0} - SessionIndex: {1}", result.returnUrl, Session.SessionIndex));
            }
            else
            {
                // A failed status clears the session index so IsAuthenticated reports false, and
                // the whole response XML is kept in the result for diagnosis.
                Session.SessionIndex = null;
                log.Info(string.Format("Authentication failed. Complete SAMLResponse:\n{0}", response.ToXml().OuterXmlFormatted()));
                result.Success = false;
                result.Xml = response.ToXml().OuterXmlFormatted();
            }

            // Log
            EventLogger.Log(EventLogger.Action.SSOResponse, response.IsSuccess() ? EventLogger.Result.Success : EventLogger.Result.Failed, Session.SessionIndex, response.Status);


            // The result XML is also copied into the ASP.NET session under a fixed key, on failure
            // as well as on success, but only when a current context with session state exists.
            HttpContext ctx = HttpContext.Current;
            if (ctx != null)
            {
                if (ctx.Session != null)
                {
                    ctx.Session["ALDEFEN.MinID_Assertion"] = result.Xml;
                }
            }

            // Handlers run after the session state is set; OnAuthenticated logs and rethrows a
            // handler exception, and in that case this method does not return.
            Manager.Instance.OnAuthenticated(result);
            return result;
        }

        /// <summary>
        /// Handles a Feide response posted to the assertion consumer service. The assertion is read
        /// without decryption, and this path makes no event-log entry and no session copy of the
        /// XML.
        /// </summary>
        public AuthenticatedArgs PerformLoginByHTTPPost(HttpRequest request)
        {
            // Receive the Authentication Response.
            XmlElement samlResponseXml;
            string relayStateString;
            ServiceProvider.ReceiveSAMLResponseByHTTPPost(request, out samlResponseXml, out relayStateString);
            MessageSignature.Verify(samlResponseXml);
            var response = new SAMLResponse(samlResponseXml);
            
            // Process the response.
            AuthenticatedArgs result = new AuthenticatedArgs();
            
            if (response.IsSuccess())
            {
                var key = MessageSignature.GetCertificate().PrivateKey;

                SAMLAssertion assertion = response.GetAssertion();
                
                log.Debug("Feide login success.");
                var norEduPersonNIN = GetFirstChildValueOfAttributeWithName<string>(assertion, "norEduPersonNIN");

                // A Feide assertion without norEduPersonNIN is rejected with an exception because
                // that value becomes uid; handlers are not notified in that case.
                if (string.IsNullOrEmpty(norEduPersonNIN))
                {
                    var message = "Feide: norEduPersonNIN (fødselsnummer), er null i xml. Det må søkes om tilgang til fødselsnummer hos Feide.";
                    log.Error(message);
                    throw new Exception(message);
                }

                // Store the user details.
                result.Success = true;
                result.uid = norEduPersonNIN;
                // Feide logins are always given security level 1, whatever the assertion contains.
                result.securitylevel = 1;
                // Reads the first SignatureValue element anywhere in the assertion XML, matched by
                // local name only.
                result.signature = GetSignature<string>(assertion, "SignatureValue");
                result.email = GetFirstChildValueOfAttributeWithName<string>(assertion, "mail");
                result.SessionNotOnOrAfter = assertion.GetAuthenticationStatements()[0].SessionNotOnOrAfter;
                // Unlike the attribute lookups, this finds the saml:AuthnContext element itself;
                // its first child is the class reference whose text is returned.
                result.AuthnContextClassRef = FeideGetFirstChildValueOfAttributeWithName<string>(assertion, "AuthnContext");
                result.Xml = assertion.ToXml().OuterXmlFormatted();
                result.sessionIndex = assertion.GetAuthenticationStatements()[0].SessionIndex;
                result.IdentityProvider = "Feide";
                result.displayName = GetFirstChildValueOfAttributeWithName<string>(assertion, "displayName");

                var relayState = relayStateString;
                var decryptedRelayState = Manager.Instance.DecodeRelayState(relayState);

                XmlDocument conf = new XmlDocument();
                conf.LoadXml(decryptedRelayState);
                var r = conf.SelectSingleNode("//r");

                result.returnUrl = HttpUtility.UrlDecode(r?.InnerText);

                
                var relayStateApp = conf.SelectSingleNode("//_")?.InnerText;
                if (!string.IsNullOrWhiteSpace(relayStateApp))
                    relayStateApp = HttpUtility.UrlDecode(relayStateApp);
                result.RelayState = relayStateApp;

                Session.SessionIndex = result.sessionIndex;
                log.Debug(string.Format("Authentication Success. User: {0} - ReturnUrl: {1} - SessionIndex: {2}", result.uid, result.returnUrl, Session.SessionIndex));
            }
            else
            {
                Session.SessionIndex = null;
                log.Info(string.Format("Authentication failed. Complete SAMLResponse:\n{0}", response.ToXml().OuterXmlFormatted()));
                result.Success = false;
                result.Xml = response.ToXml().OuterXmlFormatted();
            }

            Manager.Instance.OnAuthenticated(result);
            return result;
        }

        /// <summary>
        /// Get value in first child of the first signature node found with one of the given names
        /// </summary>
        internal static T GetSignature<T>(SAMLAssertion assertion, params string[] names)
        {
            string val = null;
            foreach (string name in names)
            {
                XmlNode node = GetSignaturNode(assertion.ToXml(), name);
                // Tries each name in order and stops at the first node with non-empty text; if
                // none matches, val is the empty string, which converts to "" for string.
                val = node != null ? node.FirstChild.InnerText : string.Empty;
                if (!string.IsNullOrEmpty(val))
                {
                    break;
                }
            }
            return (T)Convert.ChangeType(val, typeof(T));
        }

        internal static XmlNode GetSignaturNode(XmlElement assertion, string nodeName)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(assertion.OuterXml);
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(document.NameTable);
            namespaceManager.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig");
            // local-name() ignores namespace prefixes, so the prefix registered above plays no
            // part in this query; copying into a new document limits '//' to the given element.
            XmlNode node = document.SelectSingleNode(string.Format("//*[local-name()='{0}']", nodeName));
            return node;
        }

        /// <summary>
        /// Get value in first child of attribute with a given name
        /// </summary>
        internal static T GetFirstChildValueOfAttributeWithName<T>(SAMLAssertion assertion, params string[] names)
        {
            string val = null;
            foreach (string name in names)
            {
                // Finds the first saml:Attribute whose Name matches and reads the text of its
                // first child, the first AttributeValue; later values of a multi-valued attribute
                // are ignored.
                XmlNode node = GetNode(assertion.ToXml(), string.Format("Attribute[@Name='{0}']", name));
                val = node != null ? node.FirstChild.InnerText : string.Empty;
                if (!string.IsNullOrEmpty(val))
                {
                    break;
                }
            }
            return (T)Convert.ChangeType(val, typeof(T));
        }

        /// <summary>
        /// Get value in first child of element with a given name
        /// </summary>
        internal static T FeideGetFirstChildValueOfAttributeWithName<T>(SAMLAssertion assertion, params string[] names)
        {
            string val = null;
            foreach (string name in names)
            {
                // Here name is an element name rather than an Attribute Name, so the query becomes
                // //saml:AuthnContext for the AuthnContext lookup.
                XmlNode node = GetNode(assertion.ToXml(), name);
                val = node != null ? node.FirstChild.InnerText : string.Empty;
                if (!string.IsNullOrEmpty(val))
                {
                    break;
                }
            }
            return (T)Convert.ChangeType(val, typeof(T));
        }

        internal static XmlNode GetNode(XmlElement assertion, string nodeName)
        {
            XmlDocument document = new XmlDocument();
            // Reloading OuterXml into a new document makes '//' search only within the assertion,
            // not the whole document that owns the element.
            document.LoadXml(assertion.OuterXml);
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(document.NameTable);
            namespaceManager.AddNamespace("saml", "urn:oasis:names:tc:SAML:2.0:assertion");
            // The saml prefix is bound above so the query matches the SAML assertion namespace;
            // nodeName is inserted into the expression exactly as given.
            XmlNode node = document.SelectSingleNode(string.Format("//saml:{0}", nodeName), namespaceManager);
            return node;
        }
    }
}
