/*
 * Drives a SAML sign-in round trip through the MinID library in a separate application domain. The
 * test gives that domain web application data and runs LoginFlow there. LoginFlow writes the
 * service provider's certificate to a temporary file, configures the library and runs an
 * HttpListener on a free loopback port as the artifact resolver. Authenticate yields a redirect
 * whose RelayState must not reveal the return URL. The assertion consumer then gets the artifact
 * and that RelayState, resolves the artifact against the listener, which answers with the
 * encrypted assertion, and must restore the user attributes, the return URL and the application
 * state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using ALDEFEN.MinID;
using ALDEFEN.MinID.Core;
using Xunit;

namespace eDocument.Tests.Integrations
{
    public class MinIdTests
    {
        // A self-signed test certificate (CN=minid-test-sp, password "test") for the service provider.
        private const string SpPfx = "MIIJUQIBAzCCCRcGCSqGSIb3DQEHAaCCCQgEggkEMIIJADCCA7cGCSqGSIb3DQEHBqCCA6gwggOkAgEAMIIDnQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQI1aCd5I+cKRQCAggAgIIDcBbvpI/pllYfztFaZVdCPPcPrsxecoXzADxt56cIfOWYcjM3bhYXhNIeW9RbBC+aKWm2U4ZadDXU1Sedr78ohOwMF+OUtZTYd+4G/1r7WOCZrO/AsUnR5m3g/oUWVFzPCINLkaSn2FjOefdmNz7NPafWXpOmpKgXRVstokeA1G/Ozxgste3l2oAev5RaAlk/RP1kYbJbB/dX9OjHk3FIUE/rw9QszSeOrrTQDN0tD6Wmyi/UShlii5Qc+Tf1VtiJfpjYEke0CrYcwcuNaKK+DCi4sY2vUyjrGiHwWlw9RKMzoi3oTcy4TAa/DYc8cWgteDlYwQGtD1ajVCu3LXnAob/Hhttg4EpIhW6IIDVikRLJGSBY2QCHBpUDpQ2dHmG0bS5/UVE/YppcZR0T/nFqrQyx9pTb8wVv1sKY4vgFDIC/hCn+vUJkTQ7OkMFtm4EpYC0ZvngTLjxLvN9Y1iVU0JcOWm2Ev9MZpo+hEXb2BX/QeOUen+2GKezOh2855aU6xlbSoPCCxuLKY5WvgaTKvtUBn73wMKNYEt0RNQx4c/gKJOJ4gczZbnWgDgUQRht4lEvxwzTAwfyYSrUcri4pTZ8q+5+uPuo1+wqVY7v4jJZT7q+foCx92npDsDXqHaiuWK/H5LkDv84HrY56trTUPkwH2H4S7uUwUZcAbyVJjHCHbAXLaD6amsR9UuKtrdFHEDp42fMIM5Ijlmigc+48LS2Eqwx3jLuWK1AiXoc7vr3orZRVlgGsUWmkkhiRrQ7jOvStL1Vqe3yzzBsgPtyzGbBYPeN0ESRxIBcn9vN3JfgGEfh0l52YPm1EF9JedS953buza/nSyzn0FQ3Q0PrX5N1LTjmXzAK+Lb6c6qifIZwC6l3JDogHRunSxZjAagnV8PPIvuLuWFu8xDSabw1immnR+j3zBQ4XTrxXTatwHX0OepEIy013oczcj3Yh9fDzd7TPLQtxiTD+FgjF6bRpFfDfCFTU5jzDnHkBQLbiQBCuVzJRGirmOtyhZZ/mjAY7rvuNdp/cIF1ExLFL9OUW7BinmW2nK+bGVtFd1vnBCbU6kAL7jJ+qYpNqVDFVZRZ9k0UO2A4ryzB6oxjF2NiF/XOaP4kfLv3yaey2mth6RO2cTmujkWTLMvK79BnFZPcl4M4qvx7k6iqXQo7mLpQjhR8wggVBBgkqhkiG9w0BBwGgggUyBIIFLjCCBSowggUmBgsqhkiG9w0BDAoBAqCCBO4wggTqMBwGCiqGSIb3DQEMAQMwDgQIIDY1kfzR0zYCAggABIIEyFzoOiSv+McevZ+5m5iPuYimSOZwYH/45WL4wWYP8i55F3aHl25f4xkvIL4xO4uEMkVHg7CqEr9S2cYc7sR8bh82yUZRP99d1aD3odRVxx9yTCvuFagWh1+TQCCKQf2YKL7fnnv48KswLfsoK3B4HSEFpf7Pe6jEUvQl1ERtTntv+GHAKkuI4TXBccX5PvESHUvwsny3a9vQU+Q/j+tkkOuLBKGLF4TfC4p85yd8Kw1Ra6zoKk9Z+bkllYY7LarS8wdzVhmHUP+CP/W8ntvDsGt9leo+NSZMwuGieYBsFu1bNfc9f3aMWpMl3/JNX6B9CCf6T+APuNrNV8HbgtBhhQ/mft3LSREmQvJYt6VcfCdL2kYxhEXsxCUtsfUXBQZ41dPGT5SWZWLulg8vETw143Zno3SFEedteasUq2IhkVtSMCdYZorapZt0alp+tc0+sAuqpy4bxO7y4WHgyd2zvW0Y2KsmMYP9Gt+4q88W6CmpJaWE0Qrb2oe9hIOPz1/DOEuMNJ/k69jr/XTvoIxFJoGYLl5sFouSp2GjuJoLZy72kUzktvg8HAKqoUiWojkRT2bBrJd8kT2bc5jFR9CVlgx1N+Qrjsk8hGRqFnkdMkN+HjOgt9tzVNWQpG0apbtmewHy78PugB31/h2jY3fwc/b7WkpvYrv+gftGiy2UZgwR6DAnCpfutWd2LDprvV7l7hKWlV8Xi4kr15tUhMCLsUFSDWk+5w215fGtZLBTOCRs50KSNX4NvFLcb5v4lONuLnZSPWIIfzipdAqnaeNVi1+q54RQEGbU+tPm1dMXVgNhessHifI52TRChkcpDeRMpddHKxh/NKGObNUziggG73cv+Yc8lMgYCt4LLKRv0MgF1s58xyyEHbEQLP+HbDV390NlG9zMbirywgC0cjJIrxQxhXyTTCpSqnhNQDZX1NR81RPozYGiZVLQaLv8iYfLUyiOTVI4qcGn3vQkIEaV4yEN8t/BBsdPdQ8UbWiIh+wPWDhiVfb+Pr8+tR2iWiB+hu4znpjvXJl0HF6lKZPt/jb+s7Uz11/j8qOqhNEz0ypBnyQttwLClXsF1ZYEM92tRteLwPIWN8ARW941SAh343h0/3QbxjSh4FUwF/epa14WXcQQvM21yTiYEnREWfX/bbz9yjSsX6IaoVmi7xvyZv0GywVEdsnLc6pyedfQ/2E1+iI7r63JkhjqQUyVpoQbKvsS0Nm1m7zeZKO+eFRes5dyX5J21f782Q873DLthpS6s1cX1VEJrqPuOzJ8qLQ0swcFxrEz+bW4Qz7TI2vOT9mrAy5CfHFGSFRAVObKzCyPsWzvt+RK+4pZVY9iiiX5uqBZnyqy8uxZqvHi6u6DWSvjJVzEMrAZjR4CUBt6DqmxLiJTjtMkYwrOuYJU1d5Nx9Mf0Sn8Bvb7ychIgKiVNPf89vDQb9e1YTAmUG5MI3ukpjf07bDlVK39aAds0cOkrRzuHMIL+Pz4jI7w/C9dyvFADn9Bvc7jTH094HSSZrJUHCEfsNGJutnW6KAtv9b0mPKIAyA8uy+wtgZ9lTYeT/WhP/bnL8gRpw7qwMRwzZhV4PIVUlhXs95bYfc4CjbVHg+9Ik2E8901auNZwqLd6TBWWO81iRuOEjElMCMGCSqGSIb3DQEJFTEWBBTJgY7jXX6ybIiZKBSI0g3DmeUUEzAxMCEwCQYFKw4DAhoFAAQUpJ/noivgGWJBfUY9nemxEXZLKrIECBBnvKbql3HyAgIIAA==";

        /// <summary>
        /// Binds port 0, reads the port the system chose and releases it, so the HttpListener below
        /// can take it.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Replaces HttpContext.Current with one for the given URL and query string. The response
        /// writes into a throwaway StringWriter, and its RedirectLocation shows where the library
        /// redirected.
        /// </summary>
        private static void Use(string url, string query)
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", url, query), new HttpResponse(new StringWriter()));
        }

        // The identity provider's answer: a successful Response whose assertion is encrypted for the SP's key.
        private static string ArtifactResponse(X509Certificate2 sp)
        {
            // The assertion carries the uid and SecurityLevel attributes and the SessionIndex that
            // the test checks after sign-in.
            var assertion = new XmlDocument();
            assertion.LoadXml(
                "<saml:Assertion xmlns:saml='urn:oasis:names:tc:SAML:2.0:assertion' ID='_a1' Version='2.0' IssueInstant='2024-01-01T10:00:00Z'>" +
                "<saml:Issuer>idporten</saml:Issuer><saml:AuthnStatement SessionIndex='s-77' AuthnInstant='2024-01-01T10:00:00Z'/>" +
                "<saml:AttributeStatement><saml:Attribute Name='uid'><saml:AttributeValue>24078812345</saml:AttributeValue></saml:Attribute>" +
                "<saml:Attribute Name='SecurityLevel'><saml:AttributeValue>4</saml:AttributeValue></saml:Attribute></saml:AttributeStatement></saml:Assertion>");
            // A fresh AES key encrypts the whole Assertion element; passing false encrypts the
            // element itself, not only its content.
            using (var aes = Aes.Create())
            {
                var data = new EncryptedData
                {
                    Type = EncryptedXml.XmlEncElementUrl,
                    EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncAES256Url),
                    CipherData = new CipherData(new EncryptedXml().EncryptData(assertion.DocumentElement, aes, false))
                };
                // The AES key travels in KeyInfo, wrapped with the SP certificate's public key
                // using RSA-OAEP, so only the private key in the SP's PFX can open the assertion.
                data.KeyInfo.AddClause(new KeyInfoEncryptedKey(new EncryptedKey
                {
                    EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncRSAOAEPUrl),
                    CipherData = new CipherData(EncryptedXml.EncryptKey(aes.Key, (RSA)sp.PublicKey.Key, true))
                }));
                // Both the ArtifactResponse and its inner Response report Success. The
                // EncryptedAssertion sits inside the Response, in a SOAP 1.1 envelope, as the
                // answer to the artifact resolve call.
                return "<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" +
                       "<samlp:ArtifactResponse xmlns:samlp='urn:oasis:names:tc:SAML:2.0:protocol' ID='_ar' Version='2.0' IssueInstant='2024-01-01T10:00:00Z'>" +
                       "<samlp:Status><samlp:StatusCode Value='urn:oasis:names:tc:SAML:2.0:status:Success'/></samlp:Status>" +
                       "<samlp:Response ID='_r' Version='2.0' IssueInstant='2024-01-01T10:00:00Z'>" +
                       "<samlp:Status><samlp:StatusCode Value='urn:oasis:names:tc:SAML:2.0:status:Success'/></samlp:Status>" +
                       "<saml:EncryptedAssertion xmlns:saml='urn:oasis:names:tc:SAML:2.0:assertion'>" + data.GetXml().OuterXml + "</saml:EncryptedAssertion>" +
                       "</samlp:Response></samlp:ArtifactResponse></soap:Body></soap:Envelope>";
            }
        }

        // Sign-in through ID-porten: the return URL leaves encrypted in the RelayState and comes back to
        // the assertion consumer, which resolves the artifact, decrypts the assertion and the RelayState.
        [Fact]
        public void Login_carries_the_return_url_encrypted_through_the_relay_state()
        {
            // HttpContext and its cache read the web configuration, which needs an application path:
            // the flow runs in an application domain of its own that has one, as a web host gives.
            AppDomain domain = AppDomain.CreateDomain("minid", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // These entries are set before DoCallBack so the web configuration code running
                // inside finds a base directory, a root virtual path and an application id.
                domain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
                domain.SetData(".appVPath", "/");
                domain.SetData(".appId", "minid-test");
                // Runs the static LoginFlow inside the new domain; results come back only through
                // domain data.
                domain.DoCallBack(LoginFlow);
                var failure = (string)domain.GetData("failure");
                // A null failure means the flow ran through; otherwise the remote exception text
                // becomes the assertion message.
                Assert.True(failure == null, failure);
            }
            finally
            {
                // Unloading discards the domain together with its HttpContext and static state, so
                // later tests do not inherit them.
                AppDomain.Unload(domain);
            }
        }

        private static void LoginFlow()
        {
            // Failures travel back as text: assertion exceptions do not cross application domains.
            try
            {
                // A unique temporary file, since Config takes the certificate as a file name and
                // password; the finally block deletes it.
                string pfxPath = Path.Combine(Path.GetTempPath(), "minid-sp-" + Guid.NewGuid() + ".pfx");
                File.WriteAllBytes(pfxPath, Convert.FromBase64String(SpPfx));
                int port = FreePort();
                var idp = new HttpListener();
                idp.Prefixes.Add("http://127.0.0.1:" + port + "/");
                // Started before any library call, so the resolve request always finds a listener.
                idp.Start();
                try
                {
                    var sp = new X509Certificate2(pfxPath, "test");
                    string resolveRequest = null;
                    // Serves exactly one request, the artifact resolve POST. It keeps the request
                    // body for the checks and answers with the assertion encrypted for sp.
                    var server = Task.Run(() =>
                    {
                        var ctx = idp.GetContext();
                        resolveRequest = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        byte[] answer = Encoding.UTF8.GetBytes(ArtifactResponse(sp));
                        ctx.Response.ContentType = "text/xml";
                        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                        ctx.Response.Close();
                    });

                    // The first request context is the form page the sign-in starts from; the
                    // redirect from Authenticate lands in its response.
                    Use("http://sp.test/skjema", "");
                    // All identity provider endpoints point at the local listener, but the test
                    // expects only the artifact resolver to be called; the SSO URL only shapes the
                    // redirect. SymAlgKey and SymAlgIV are base64 of 32 and 16 bytes.
                    Config.Init(c =>
                    {
                        c.EventLogFileName = "minid.log";
                        c.EntityID = "sp-test";
                        c.AssertionConsumerService = "http://sp.test/minid/acs";
                        c.CertificateFileName = pfxPath;
                        c.CertificatePassword = "test";
                        c.ArtifactResolverUrl = "http://127.0.0.1:" + port + "/ar";
                        c.SSORedirectUrl = "http://127.0.0.1:" + port + "/sso";
                        c.SLRedirectUrl = "http://127.0.0.1:" + port + "/slo";
                        c.SSORedirectUrlFeide = "http://127.0.0.1:" + port + "/feide/sso";
                        c.SLRedirectUrlFeide = "http://127.0.0.1:" + port + "/feide/slo";
                        c.SymAlgKey = Convert.ToBase64String(Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef"));
                        c.SymAlgIV = Convert.ToBase64String(Encoding.ASCII.GetBytes("fedcba9876543210"));
                    });
                    AuthenticatedArgs authenticated = null;
                    // Captures the event args so the test can check the same object is raised and
                    // returned.
                    Manager.Instance.Authenticated += (s, e) => authenticated = e;
                    Manager.Instance.SignedOut += (s, e) => { };

                    var returnUrl = new Uri("https://skjema.test/form?id=7&step=2");
                    Manager.Instance.Authenticate(returnUrl, 3, null, "app-state");
                    // The library answers with a redirect; its RelayState parameter is what comes
                    // back to the assertion consumer later.
                    string location = HttpContext.Current.Response.RedirectLocation;
                    string relayState = HttpUtility.ParseQueryString(new Uri(location).Query)["RelayState"];
                    Assert.StartsWith("http://127.0.0.1:" + port + "/sso?SAMLRequest=", location);
                    // Checking both the raw and the URL-decoded RelayState shows the return URL's
                    // host does not appear in readable form, not merely that it is URL-encoded.
                    Assert.DoesNotContain("skjema.test", relayState);
                    Assert.DoesNotContain("skjema.test", HttpUtility.UrlDecode(relayState));

                    // Second request: the assertion consumer URL with an artifact, and the
                    // RelayState encoded again for the query string.
                    Use("http://sp.test/minid/acs", "SAMLart=AAQAAart&RelayState=" + HttpUtility.UrlEncode(relayState));
                    // Resolves the artifact against the listener, decrypts the assertion with the
                    // SP key and the RelayState, and has raised Authenticated by the time it
                    // returns.
                    AuthenticatedArgs result = ALDEFEN.MinID.AssertionConsumer.Instance.PerformLoginByHTTPArtifact(HttpContext.Current.Request);
                    // Waiting on the listener task ensures resolveRequest has been written before
                    // it is read.
                    Assert.True(server.Wait(5000));

                    // The artifact value from the query string must reach the resolver in the
                    // request body.
                    Assert.Contains("AAQAAart", resolveRequest);
                    Assert.True(result.Success);
                    Assert.Same(result, authenticated);
                    Assert.Equal("24078812345", result.uid);
                    Assert.Equal(4, result.securitylevel);
                    Assert.Equal("s-77", result.sessionIndex);
                    // The return URL comes back whole, query included, and the application state
                    // is returned separately as RelayState.
                    Assert.Equal(returnUrl.ToString(), result.returnUrl);
                    Assert.Equal("app-state", result.RelayState);
                }
                finally
                {
                    // Closes the listener, removes the temporary PFX and clears the request
                    // context even when a check fails.
                    idp.Close();
                    File.Delete(pfxPath);
                    HttpContext.Current = null;
                }
            }
            catch (Exception ex)
            {
                // Stored on the domain this code runs in, which is where the test reads it back
                // after DoCallBack.
                AppDomain.CurrentDomain.SetData("failure", ex.ToString());
            }
        }
    }
}
