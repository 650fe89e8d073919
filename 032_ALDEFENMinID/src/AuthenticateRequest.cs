/*
 * Builds and sends the SAML authentication request that starts a login, choosing the binding and
 * NameID format by provider. Feide gets an HTTP-POST response with a persistent identifier; every
 * other provider gets the HTTP-Artifact binding, a transient identifier and a requested
 * authentication context. The return URL and the caller's relay state are packed into a small XML
 * document and encoded by Manager. They travel as RelayState so AssertionConsumer can recover
 * them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using Common.Logging;
using ComponentSpace.SAML2.Assertions;
using ComponentSpace.SAML2.Profiles.SSOBrowser;
using ComponentSpace.SAML2.Protocols;
using ALDEFEN.MinID.Core;

namespace ALDEFEN.MinID
{
    public static class AuthenticateRequest
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Redirects the browser to the identity provider by writing to response.
        /// authnContextClassRef is used only for non-Feide providers, so callers may pass null for
        /// Feide.
        /// </summary>
        public static void RequestLogin(string provider, HttpResponse response, Uri returnUrl, AuthnContextClassRef authnContextClassRef, string onBehalfOf = null, string relayState = null)
        {
 
            // A relative return URL is rejected before anything is sent, because it is stored in
            // the relay state and handed back as returnUrl after login.
            if (!returnUrl.IsAbsoluteUri) throw new ArgumentException(string.Format("Url must be absolute. Value is : {0}", returnUrl), "returnUrl");
            
            AuthnRequest authnRequest = new AuthnRequest();
            string idpUrl = Config.Instance.SSORedirectUrl;

            if (provider == "Feide")
            {
                idpUrl = Config.Instance.SSORedirectUrlFeide;

                var entityIdFeide = Config.Instance.EntityIDFeide;
                // Feide needs its own entity ID from configuration; without one, no request is
                // built and an exception is thrown.
                if (!string.IsNullOrEmpty(entityIdFeide))
                {
                    authnRequest = new AuthnRequest
                    {
                        Destination = idpUrl,
                        Issuer = new Issuer(entityIdFeide),
                        NameIDPolicy = new NameIDPolicy("urn:oasis:names:tc:SAML:2.0:nameid-format:persistent", entityIdFeide, true),
                        ProtocolBinding = "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST",
                        AssertionConsumerServiceURL = Config.Instance.AssertionConsumerServiceFeide
                    };
                }
                else
                {
                    throw new Exception(string.Format("Could not find EntityId."));
                }
            }
            else
            {
                // Comparison "minimum" asks the identity provider for the given context class or a
                // stronger one.
                authnRequest = new AuthnRequest
                {
                    Destination = idpUrl,
                    Issuer = new Issuer(Config.Instance.EntityID),
                    IsPassive = false,
                    ForceAuthn = false,
                    NameIDPolicy = new NameIDPolicy("urn:oasis:names:tc:SAML:2.0:nameid-format:transient", Config.Instance.EntityID, true),
                    ProtocolBinding = "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-Artifact",
                    AssertionConsumerServiceURL = Config.Instance.AssertionConsumerService,
                    RequestedAuthnContext = new RequestedAuthnContext
                    {
                        AuthenticationContexts = new List<AuthnContextClassRef> { authnContextClassRef },
                        Comparison = "minimum"
                    }
                };

                if (!string.IsNullOrEmpty(onBehalfOf))
                {
                    // The extension element is created in the request's own XmlDocument and placed
                    // under an Extensions element in the protocol namespace, which is then handed
                    // to the request's Extensions property.
                    var xmlDocument = authnRequest.ToXml().OwnerDocument;
                    var onBehalfOfExtensions = xmlDocument.CreateElement("Extensions", "urn:oasis:names:tc:SAML:2.0:protocol");
                    var onBehalfOfElement = xmlDocument.CreateElement("idpe", "OnBehalfOf", "https://idporten.difi.no/idporten-extensions");
                    onBehalfOfElement.InnerText = onBehalfOf;
                    onBehalfOfExtensions.AppendChild(onBehalfOfElement);
                    Log.Info("Extensions:" + onBehalfOfExtensions.OuterXmlFormatted());
                    Log.Info("LocalName:" + onBehalfOfExtensions.LocalName);
                    Log.Info("NamespaceURI:" + onBehalfOfExtensions.NamespaceURI);
                
                    authnRequest.Extensions = new ComponentSpace.SAML2.Protocols.Extensions(onBehalfOfExtensions);
                }
            }
            
            // Send the authentication request using the HTTP Redirect binding.
            var x = authnRequest.ToXml();
            // With relayState null, UrlEncode returns null and string.Format writes nothing,
            // giving <x><r>…</r><_></_></x>. The URL is encoded so that its characters cannot
            // alter the XML structure.
            var xmlString = string.Format("<x><r>{0}</r><_>{1}</_></x>", HttpUtility.UrlEncode(returnUrl.ToString()), HttpUtility.UrlEncode(relayState));
            var encodedXmlString = Manager.Instance.EncodeRelayState(xmlString);

            Log.Debug(string.Format("Sending authentication request to idpUrl={0}\nAuthenticationRequest:\n{1}\nRelayState (unencoded):\n{2}", idpUrl, x.OuterXmlFormatted(), xmlString));
            EventLogger.Log(EventLogger.Action.SSORequestInited, EventLogger.Result.Success, null, string.Empty);
            // The request XML is sent by redirect together with the encoded relay state, signed
            // with the certificate's private key.
            ServiceProvider.SendAuthnRequestByHTTPRedirect(response, idpUrl, x, encodedXmlString, MessageSignature.GetCertificate().PrivateKey);
        }
    }
}
