// Plain stand-in for ComponentSpace.SAML2 (see Saml.cs): the HTTP-Redirect, HTTP-POST,
// HTTP-Artifact and SOAP artifact-resolution bindings, over System.Web and HttpWebRequest.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Xml;
using ComponentSpace.SAML2.Bindings;

namespace ComponentSpace.SAML2.Bindings
{
    public class HTTPArtifact
    {
        private readonly string artifact;

        public HTTPArtifact(string artifact)
        {
            this.artifact = artifact;
        }

        public override string ToString()
        {
            return artifact;
        }
    }

    /// <summary>HTTP-Redirect binding: the message deflated and base64-encoded in the query, signed with RSA-SHA256 when a key is given.</summary>
    internal static class RedirectBinding
    {
        private const string SigAlg = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

        public static void Send(HttpResponse response, string url, string parameter, XmlElement message, string relayState, AsymmetricAlgorithm key)
        {
            byte[] xml = Encoding.UTF8.GetBytes(message.OuterXml);
            var deflated = new MemoryStream();
            using (var deflate = new DeflateStream(deflated, CompressionMode.Compress, true))
                deflate.Write(xml, 0, xml.Length);
            string query = parameter + "=" + HttpUtility.UrlEncode(Convert.ToBase64String(deflated.ToArray()));
            if (!string.IsNullOrEmpty(relayState))
                query += "&RelayState=" + HttpUtility.UrlEncode(relayState);
            if (key != null)
            {
                query += "&SigAlg=" + HttpUtility.UrlEncode(SigAlg);
                byte[] signature = ((RSA)key).SignData(Encoding.UTF8.GetBytes(query), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                query += "&Signature=" + HttpUtility.UrlEncode(Convert.ToBase64String(signature));
            }
            response.Redirect(url + (url.Contains("?") ? "&" : "?") + query, false);
        }

        public static void Receive(HttpRequest request, string parameter, out XmlElement message, out string relayState, out bool signed, X509Certificate2 certificate)
        {
            string encoded = request.QueryString[parameter];
            if (encoded == null)
                throw new SAMLException("The query string holds no " + parameter + ".");
            using (var inflate = new DeflateStream(new MemoryStream(Convert.FromBase64String(encoded)), CompressionMode.Decompress))
            using (var reader = new StreamReader(inflate, Encoding.UTF8))
            {
                var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                document.LoadXml(reader.ReadToEnd());
                message = document.DocumentElement;
            }
            relayState = request.QueryString["RelayState"];
            signed = request.QueryString["Signature"] != null;
            if (signed && certificate != null)
            {
                // The signed text is the query as sent, up to the Signature parameter.
                string raw = request.Url.Query.TrimStart('?');
                string signedPart = raw.Substring(0, raw.IndexOf("&Signature=", StringComparison.Ordinal));
                byte[] signature = Convert.FromBase64String(request.QueryString["Signature"]);
                // The SigAlg parameter is not read back, so the signature is always verified as
                // RSA-SHA256 with PKCS#1 padding. The SAML HTTP-Redirect binding that
                // ComponentSpace implements takes the algorithm from SigAlg instead.
                if (!certificate.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(signedPart), signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    throw new SAMLException("The signature of the " + parameter + " does not verify.");
            }
        }
    }
}

namespace ComponentSpace.SAML2
{
    public class SAMLException : Exception
    {
        public SAMLException(string message) : base(message)
        {
        }
    }
}

namespace ComponentSpace.SAML2.Profiles.SSOBrowser
{
    public static class ServiceProvider
    {
        public static void SendAuthnRequestByHTTPRedirect(HttpResponse response, string url, XmlElement authnRequestXml, string relayState, AsymmetricAlgorithm signingKey)
        {
            RedirectBinding.Send(response, url, "SAMLRequest", authnRequestXml, relayState, signingKey);
        }

        /// <summary>HTTP-POST binding: the base64 SAMLResponse and the RelayState of the posted form.</summary>
        public static void ReceiveSAMLResponseByHTTPPost(HttpRequest request, out XmlElement samlResponseXml, out string relayState)
        {
            string encoded = request.Form["SAMLResponse"];
            if (encoded == null)
                throw new SAMLException("The form holds no SAMLResponse.");
            var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            document.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(encoded)));
            samlResponseXml = document.DocumentElement;
            relayState = request.Form["RelayState"];
        }
    }

    public static class IdentityProvider
    {
        /// <summary>HTTP-Artifact binding: SAMLart and RelayState from the form (post) or the query string.</summary>
        public static void ReceiveArtifactByHTTPArtifact(HttpRequest request, bool post, out HTTPArtifact httpArtifact, out string relayState)
        {
            var values = post ? request.Form : request.QueryString;
            string artifact = values["SAMLart"];
            if (string.IsNullOrEmpty(artifact))
                throw new SAMLException("The request holds no SAMLart.");
            httpArtifact = new HTTPArtifact(artifact);
            relayState = values["RelayState"];
        }
    }
}

namespace ComponentSpace.SAML2.Profiles.ArtifactResolution
{
    public static class ArtifactResolver
    {
        private const string SoapEnvelope = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>SOAP binding: posts the ArtifactResolve and returns the message in the answer's SOAP body.</summary>
        public static XmlElement SendRequestReceiveResponse(string url, XmlElement requestXml)
        {
            byte[] body = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"" + SoapEnvelope + "\"><soap:Body>" + requestXml.OuterXml + "</soap:Body></soap:Envelope>");
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "http://www.oasis-open.org/committees/security";
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            using (var response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                document.Load(stream);
                var soapBody = (XmlElement)document.GetElementsByTagName("Body", SoapEnvelope)[0];
                foreach (XmlNode node in soapBody.ChildNodes)
                    if (node is XmlElement message)
                        return message;
                throw new SAMLException("The SOAP body of the artifact response is empty.");
            }
        }
    }
}

namespace ComponentSpace.SAML2.Profiles.SingleLogout
{
    public static class SingleLogoutService
    {
        public static void SendLogoutRequestByHTTPRedirect(HttpResponse response, string url, XmlElement logoutRequestXml, string relayState, AsymmetricAlgorithm signingKey)
        {
            RedirectBinding.Send(response, url, "SAMLRequest", logoutRequestXml, relayState, signingKey);
        }

        public static void SendLogoutResponseByHTTPRedirect(HttpResponse response, string url, XmlElement logoutResponseXml, string relayState, AsymmetricAlgorithm signingKey)
        {
            RedirectBinding.Send(response, url, "SAMLResponse", logoutResponseXml, relayState, signingKey);
        }

        /// <summary>The signature is checked only when a certificate is given.</summary>
        public static void ReceiveLogoutRequestByHTTPRedirect(HttpRequest request, out XmlElement logoutRequestXml, out string relayState, out bool signed, X509Certificate2 certificate)
        {
            RedirectBinding.Receive(request, "SAMLRequest", out logoutRequestXml, out relayState, out signed, certificate);
        }

        public static void ReceiveLogoutResponseByHTTPRedirect(HttpRequest request, out XmlElement logoutResponseXml, out string relayState, out bool signed, X509Certificate2 certificate)
        {
            RedirectBinding.Receive(request, "SAMLResponse", out logoutResponseXml, out relayState, out signed, certificate);
        }
    }
}
